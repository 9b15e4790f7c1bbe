/*
 * Keeps the base position reader's behaviour for the bank type set by the attribute, except where
 * the list starts and how a row is recognised.
 */
using Common.Enums;
using DalreFen.Core;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.ElementsFinders;
using DalreFen.WyciagBnk.Items;
using Common.Functions;

using DocItems = DalreFen.Core.DocItems;

namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.CrediAgricole)]
    public class CreditAgricolePositionReader : PositionReader, IPositionReader
    {
        public override void Init(string waluta, Languages lang)
        {
            base.Init(waluta, lang);

        }
        public override void FindStartList(string text, int i)
        {
            var finder = new StartPositionsFinder();
            // The matching line itself, not the next one, is the first list line.
            if (finder.Find(text)) WyciagBankowy.PozStartListaPozycji = i;
        }

        public override bool RowStart(string txt)
        {
            // Only a line starting with "Data operacji:" after trimming begins a row; null or
            // empty text never does.
            if (string.IsNullOrEmpty(txt)) return false;
            return txt.Trim().StartsWith("Data operacji:");
        }
    }
}
