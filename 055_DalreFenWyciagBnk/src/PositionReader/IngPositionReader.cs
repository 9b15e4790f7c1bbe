/*
 * Adjusts the base position reader for the bank type set by the attribute. It sets the page-end
 * marker text and finds the operation type by scanning groups from last to first. It then reads
 * the counterparty and transaction number from the first two groups and blanks them afterwards.
 */
using Common.Enums;
using System.Collections.Generic;
using System.Linq;
using DalreFen.Core;
using DalreFen.WyciagBnk.Attributes;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.ElementsFinders;
using DalreFen.WyciagBnk.Helpers;

namespace DalreFen.WyciagBnk.PositionReader
{
    [BankType(BankEnum.ING)]
    public class IngPositionReader : PositionReader, IPositionReader
    {
        public override void Init(string waluta, Languages lang)
        {
            base.Init(waluta, lang);
            // Replaces the end-of-page words with this heading text.
            EndPageWords = new[]{"Wyciąg z rachunku "};
        }

        protected override void GetTypeByGroup(Pozycja pozycja, List<string> group)
        {
            for (var i = group.Count - 1; i >= 0; i--)
            {
                var text = group[i];
                if (string.IsNullOrEmpty(text)) continue;
                // typ and orgTyp are inherited fields; the lookup runs only while typ is empty, so
                // the last group holding a type decides it.
                if (string.IsNullOrEmpty(typ)) typ = WyciagToolsItems.GetTypeOperation(ref text, out orgTyp);

                if (!string.IsNullOrEmpty(typ))
                {
                    // Once the type is known, its original wording becomes '#' in each group where
                    // it appears, and other operation-type text is stripped through the ref call
                    // with its result discarded.
                    if (text.IndexOf(orgTyp) > -1)
                        text = text.Replace(orgTyp, "#");
                    else if (WyciagToolsItems.IsTypeOperation(text))
                    {
                        string typ2;
                        WyciagToolsItems.GetTypeOperation(ref text, out typ2);
                    }
                }
                group[i] = text;
            }
            pozycja.TypOperacji = typ;
        }

        protected override void ReadKontrahentaByGroup(ref Pozycja newPozycja, ref List<string> groups)
        {
            if (groups == null || groups.Count == 0) return;
            string desc = groups[1];
            var opisy = WyciagToolsItems.GetNameAddressByText(ref desc);
            if (opisy.Count > 0)
            {
                newPozycja.NazwaKontrahenta = opisy[0].Replace("\n", " ");
                opisy.RemoveAt(0);
                newPozycja.AdresKontrahenta = string.Join(" ", opisy);
            }
            else
            {
                // Fallback when no name/address is recognised: first non-empty line is the name,
                // the rest the address. Empty desc leaves the name unset.
                opisy = desc.Split(new[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries).ToList();
                if (opisy.Count > 0)
                {
                    newPozycja.NazwaKontrahenta = opisy[0];
                    opisy.RemoveAt(0);
                }
                newPozycja.AdresKontrahenta = string.Join(" ", opisy);
            }

            // The first group holds the transaction number; both groups are then blanked so later
            // steps do not read them again.
            newPozycja.NrTransakcji = groups[0];
            groups[0] = "";
            groups[1] = "";
        }
    }
}
