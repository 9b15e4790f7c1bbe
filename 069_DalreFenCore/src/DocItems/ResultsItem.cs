using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace DalreFen.Core.DocItems
{
    /// <summary>
    /// What one engine read from one document: its lines (pages in order), the mean quality
    /// (0 to 1), or an error.
    /// </summary>
    public class ResultsItem
    {
        public OcrEngine Engine { get; set; }
        public List<LineItem> Lines { get; set; } = new List<LineItem>();
        public decimal Quality { get; set; }
        /// <summary>Languages the document was read in, as the pages were given.</summary>
        public Languages[] Lang { get; set; } = new Languages[0];
        [XmlIgnore]
        public Languages DocumentLang { get => Lang.Length > 0 ? Lang[0] : Languages.Polish; }
        public string Error { get; set; } = string.Empty;

        /// <summary>
        /// Adds one page's words as lines, numbered on from the lines already held, PozY moved down
        /// by the heights of the pages before.
        /// </summary>
        internal void AddPage(List<WordItem> words, double pageHeight)
        {
            foreach (LineItem l in LineItem.FromWords(words))
            {
                l.LineNumer = Lines.Count;
                l.PozY += (int)pagesHeight;
                Lines.Add(l);
            }
            pagesHeight += pageHeight;
        }

        private double pagesHeight;

        [XmlIgnore]
        public bool IsError { get => !string.IsNullOrEmpty(Error); }

        /// <summary>Whole text, one line of text a line.</summary>
        [XmlIgnore]
        public string TxtRazem { get => string.Join(Environment.NewLine, Lines.Select(l => l.Text)); }

        /// <summary>This result (lines and words with positions) as XML.</summary>
        [XmlIgnore]
        public string XmlResult
        {
            get
            {
                using (StringWriter sw = new StringWriter())
                {
                    new XmlSerializer(typeof(ResultsItem)).Serialize(sw, this);
                    return sw.ToString();
                }
            }
        }
    }
}
