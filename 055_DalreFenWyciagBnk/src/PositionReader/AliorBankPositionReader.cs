/*
 * Reads counterparty name and address for Alior Bank entries and marks the bank's end-of-page
 * text.
 */
using Common.Enums;
using DalreFen.Core;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.Helpers;
using DalreFen.WyciagBnk.Items;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.AliorBank)]
    public class AliorBankPositionReader : PositionReader, IPositionReader
    {
        public override void Init(string waluta, Languages lang)
        {
            base.Init(waluta, lang);
            // Replaces any end-of-page markers set by the base Init with this one phrase.
            EndPageWords = new string[] { "Infolinia Alior Banku" };
        }

        protected override void ReadKontrahentaByGroup(ref Pozycja newPozycja, ref List<string> groups)
        {
            // Needs at least two groups, so that one group is still left after the first is
            // consumed.
            if (groups == null || groups.Count < 2) return;
           
            string typeOper = groups.First();
            // The first group is parsed; if no parts are found, its whole text becomes the name.
            // It is then removed so later readers do not see it again.
            List<string> list = WyciagToolsItems.GetNameAddressByText(ref typeOper);
            if (list.Count > 0)
            {
                newPozycja.NazwaKontrahenta = list[0].Replace("\n", " ");
                list.RemoveAt(0);
                newPozycja.AdresKontrahenta = string.Join(" ", list);
            }
            else newPozycja.NazwaKontrahenta = typeOper.Replace("\n", " ");
            groups.RemoveAt(0);
        }
    }
}
