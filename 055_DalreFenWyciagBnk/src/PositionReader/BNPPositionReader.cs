/*
 * Reads counterparty data for the BNP bank variants and strips a leading entry number from each
 * group.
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
using System.Text.RegularExpressions;

namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.BNPParibas, BankEnum.BNP_Raiffeisen, BankEnum.BNP_BGZ)]
    public class BNPPositionReader : PositionReader, IPositionReader
    {
        protected override void ReadKontrahentaByGroup(ref Pozycja newPozycja, ref List<string> groups)
        {
            // Requires at least two groups, because the first is consumed here.
            if (groups == null || groups.Count <= 1) return;
            string typeOper = groups[0];
            List<string> list = WyciagToolsItems.GetNameAddressByText(ref typeOper);
            if (list.Count > 0)
            {
                // GetNameAddressByText may shorten typeOper by ref. If what remains is non-empty
                // and starts the original group, it is the name and every parsed part becomes the
                // address; otherwise the first parsed part is the name.
                if (!string.IsNullOrEmpty(typeOper) && groups[0].StartsWith(typeOper)) newPozycja.NazwaKontrahenta = typeOper;
                else
                {
                    newPozycja.NazwaKontrahenta = list[0].Replace("\n", " ");
                    list.RemoveAt(0);
                }
                newPozycja.AdresKontrahenta = string.Join(" ", list);
            }
            else
            {
                // With no parsed parts, the first non-empty line becomes the name and the
                // remaining lines the address.
                list = typeOper.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                newPozycja.NazwaKontrahenta = list[0].Replace("\n", " ");
                list.RemoveAt(0);
                newPozycja.AdresKontrahenta = string.Join(" ", list);
            }
            groups.RemoveAt(0);

        }

        protected override string ClearGroup(string value)
        {
            value = base.ClearGroup(value);
            string[] stopWords = new string[]
            {
                @"^\d{1,3} [.]"
            };
            // The pattern removes a leading one to three digits, a space and a dot; for example
            // "12 .Przelew" becomes " Przelew".
            for (int i = 0; i < stopWords.Length; i++) value = Regex.Replace(value, stopWords[i], " ");
            return value;
        }
    }
}
