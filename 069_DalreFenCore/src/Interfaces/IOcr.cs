using DalreFen.Core.DocItems;
using DalreFen.Core.Events;
using DalreFen.Core.Items;
using System.Collections.Generic;
using System.Drawing;

namespace DalreFen.Core.Interfaces
{
    /// <summary>
    /// A recognition engine: reads pages into lines and words with their positions.
    /// </summary>
    public interface IOcr
    {
        event OcrEventHandler OcrEvent;

        int ThreadCount { get; set; }

        string TmpDir { get; set; }

        ResultsItem RecognizeImage(List<InvoiceItem> items, OcrParamFlag flag);

        string GetTextResult(Image img);

        string GetTextResult(string file);
    }
}
