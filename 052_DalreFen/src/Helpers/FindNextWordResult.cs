/*
 * Holds a run of consecutive words, gives their texts joined with no separator, and turns them
 * into a single PositionItem that spans the run.
 */
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury.HelperItems;
using System.Collections.Generic;
using System.Linq;

namespace DalreFen.Helpers
{
    public class FindNextWordResult
    {
        public List<WordItem> Words { get; set; }
        public string Result => string.Join("", Words.Select(a => a.Text));

        public PositionItem GetPosition()
        {
            if (Words == null)
                return null;

            if (Words.Count == 0)
                return null;

            PositionItem item = new PositionItem();
            // With several words, the width is the last word's X minus the first word's X, e.g. X
            // values 100 and 250 give 150; page size, position, height, page number and rotation
            // come from the first word.
            var width = Words[0].Width;
            if (Words.Count > 1)
                width = Words[Words.Count - 1].X - Words[0].X;

            item.Init(Words[0].PageWidth, Words[0].PageHeight, Words[0].X, Words[0].Y, width, Words[0].Height, Words[0].PageNumber, Words[0].PageRotate);
            return item;
        }

        public FindNextWordResult()
        {
            Words = new List<WordItem>();
        }
    }
}
