using DalreFen.Core.DocItems;
using DalreFen.Core.Events;
using DalreFen.Core.Interfaces;
using DalreFen.Core.Items;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace DalreFen.Core.OcrEngines
{
    /// <summary>
    /// What the engines share: events, thread count and temp directory.
    /// </summary>
    public abstract class OcrEngineBase : IOcr
    {
        public event OcrEventHandler OcrEvent;

        public int ThreadCount { get; set; } = 1;

        public string TmpDir { get; set; } = string.Empty;

        public abstract ResultsItem RecognizeImage(List<InvoiceItem> items, OcrParamFlag flag);

        public abstract string GetTextResult(Image img);

        public abstract string GetTextResult(string file);

        protected void AddEvent(string msg, bool isError)
        {
            OcrEvent?.Invoke(this, new OcrEvent(msg, isError));
        }

        /// <summary>TmpDir, or the system temp folder when none is set; created if missing.</summary>
        protected string WorkDir()
        {
            string dir = string.IsNullOrEmpty(TmpDir) ? Path.GetTempPath() : TmpDir;
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Languages of the first page: the document's languages.</summary>
        protected static Languages[] DocLangs(List<InvoiceItem> items)
        {
            return items.Count > 0 ? items[0].Languages : new[] { Languages.Polish };
        }
    }
}
