/*
 * Builds a sales VAT register entry for the Nexo program from an online invoice. The invoice
 * number and dates are copied into the header. The register and the transaction are looked up by
 * the ids in the import parameters. JPK codes are added from the invoice's GTU and VAT procedure
 * strings, and each invoice VAT position becomes one register line.
 */
#region

using System;
using System.Linq;
using Common.Core.Items;
using Common.Enums;
using Common.InsertNexo.Classes;
using Common.InsertNexo.Items;
using Meltalix.DB.Model;
using Meltalix.Data.Items;
using Meltalix.Data.Interfaces;

#endregion

namespace Common.InsertNexo
{
    public static class Extensions
    {
        public static IAddedObject CreateRvatNexo(this FakturyOnline f, IProgramFKClass program, KontrahentItem k, ImportParams importParam)
        {
            // The cast requires the passed program to be an InsertNexoClass; any other
            // implementation throws InvalidCastException.
            var context = (InsertNexoClass)program;

            // The dates are read with .Value, so a missing sale or issue date throws before any
            // lookup runs.
            var insoItem = new RejestrVatInsertNexoItem
            {
                DataOtrzymania = f.DataSprzedazy.Value,
                DataWystawienia = f.DataWystawienia.Value,
                DataZakDost = f.DataSprzedazy.Value,
                Edit = false,
                WplywNaRozliczenieVat = true,
                NumerDokumentu = f.Numer,
                Typ = TypRejestru.Sprzedaz,
                Podmiot = k
            };

            if (importParam.RejestrId.HasValue)
            {
                // FirstOrDefault leaves Rejestr null when no register has the given id; the same
                // applies to Transakcja below.
                insoItem.Rejestr = context.RejestryVatSprzedazy.FirstOrDefault(a => a.ID == importParam.RejestrId);
            }

            if (importParam.KategoriaId.HasValue)
            {
                insoItem.Transakcja = context.TransakcjeSprzedazy.FirstOrDefault(a => a.ID == importParam.KategoriaId);
            }

            if (f.DataWystawienia.HasValue)
            {
                insoItem.MiesiacOdliczenia = f.DataWystawienia;
            }

            // Both strings go into the params array and are handled the same way.
            AddKodJpk(insoItem, program, f.KodyGTU, f.ProceduryVat);

            foreach (var pV in f.PozycjeVatOnline)
            {
                var item = new PozycjaVatInsertNexo(context, TypRejestru.Sprzedaz, context.NazwyStawekVat)
                {
                    KwotaBrutto = pV.WartoscBrutto.Value,
                    IdStawka = context.StawkaVatBySymbol(pV.StawkaVat.Value).ID,
                    KwotaNetto = pV.WartoscNetto.Value,
                    KwotaVat = pV.WartoscVat.Value
                };
                insoItem.Pozycje.Add(item);
            }

            return insoItem;
        }

        /// <summary>
        /// Splits every non-empty string on '|' and adds each code that the program resolves to the
        /// register's JPK code list.
        /// </summary>
        private static void AddKodJpk(IRejestrVat rvat, IProgramFKClass program, params string[] list)
        {
            foreach (var s in list)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    // For example, "A|B" yields two lookups, and a code with no match is skipped
                    // silently.
                    foreach (var kod in s.Split('|'))
                    {
                        var kodJpk = program.GetKodJpkPanelOnline(kod);
                        if (kodJpk != null)
                        {
                            rvat.KodyJpkVat.Add(kodJpk);
                        }
                    }
                }
            }
        }
    }
}
