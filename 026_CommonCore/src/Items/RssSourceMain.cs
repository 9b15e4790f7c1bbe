/*
 * XML-serializable list of feed sources written under a Sources element; the constructor creates
 * an empty list, so it starts non-null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common.Core.Items
{
    [Serializable]
    public class RssSourceMain
    {
        public RssSourceMain()
        {
            this.RssSources = new List<RssSourceItem>();
        }

        [XmlArray("Sources")]
        public List<RssSourceItem> RssSources { get; set; }
    }
}
