/*
 * Finds likely duplicate documents by comparing a JPK item's rows with the client's JPK files from
 * earlier months. For each of p.MiesiaceWstecz months before the item's period, it queries the
 * stored files for the client; when a month has several, it takes the one with the newest creation
 * date. That file is reimported from disk, and its sales and purchase rows are compared separately
 * with the current item. A pair of rows with the same contractor tax number is flagged for an
 * identical number (case ignored), for a number that matches after one look-alike character swap,
 * or for equal net amounts with Ratcliff-Obershelp similarity above 0.9. Init must have set the
 * session and Klient first.
 */
using Common.Analizer.Items;
using Common.Enums;
using Common.Functions;
using F23.StringSimilarity;
using Meltalix.Business.JPKV7;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Analizer
{
    public class DuplicateAnalizer : CoreAnalizer, IAnalizer
    {
        /// <summary>
        /// Look-alike pairs for CompareWords, each listed in both directions. B pairs with both S
        /// and 8.
        /// </summary>
        List<ChangeCharItem> changeCharItems;

        public string AnalizerName => Common.Functions.Tools.DescriptionAttr(AnalizeType.Duplikaty);
        public AnalizeType AnalizeType => AnalizeType.Duplikaty;

        public DuplicateAnalizer():base()
        {
            this.changeCharItems = new List<ChangeCharItem>()
            {
                new ChangeCharItem("0", "O"),
                new ChangeCharItem("O", "0"),
                new ChangeCharItem("S", "B"),
                new ChangeCharItem("B", "S"),
                new ChangeCharItem("1", "l"),
                new ChangeCharItem("l", "1"),
                new ChangeCharItem("B", "8"),
                new ChangeCharItem("8", "B")
            };
        }

        public void DoAnalize(AnalizParams p, JpkItem jpkItem)
        {
            // Starts on the first day of the declaration month. The loop steps back before
            // querying, so the declaration's own month is never compared. For example, 2024-01
            // with MiesiaceWstecz 2 checks 2023-12 and then 2023-11.
            var newDate = new DateTime(jpkItem.Rok, jpkItem.Miesiac, 1);
            for (int i=0;i<p.MiesiaceWstecz; i++)
            {
                newDate = newDate.AddMonths(-1);
                var oldJpks = this.session.Query<JpkFile>()
                                          .Where(z => z.Miesiac == newDate.Month && 
                                                      z.Rok == newDate.Year &&
                                                      z.Klient.ID == this.Klient.ID)
                                          .ToList();
                // A month with no stored file is skipped.
                if (oldJpks.Count == 1)
                {
                    AnalizeFile(oldJpks[0], jpkItem);
                }
                else if (oldJpks.Count > 1)
                {
                    AnalizeFile(this.GetJpkFile(oldJpks), jpkItem);
                }
            }
        }

        private void AnalizeFile(JpkFile jpkFileklient, JpkItem analizJpk)
        {
            // One comparer instance serves both register passes.
            var ro = new RatcliffObershelp();
            this.CheckByType(jpkFileklient, analizJpk, ro, TypRejestru.Sprzedaz);
            this.CheckByType(jpkFileklient, analizJpk, ro, TypRejestru.Zakup);
        }

        private void CheckByType(JpkFile jpkFileklient, JpkItem analizJpk, RatcliffObershelp ro,
            TypRejestru typRejestru)
        {
            // The older file is reimported from its stored path on each pass, so it is parsed
            // twice per month, once per register.
            var jpkImport = new JpkImport();
            var jpk = jpkImport.ImportJpk(jpkFileklient.FilePath);
            foreach (var x in analizJpk.Items.Where(x => x.TypRejestru == typRejestru))
            {
                // The second condition keeps older rows to the same register, so both the tax
                // number and the register narrow this loop.
                foreach (var item in jpk.Items.Where(a => a.NipKontrahenta == x.NipKontrahenta && a.TypRejestru == typRejestru))
                {
                    // An exact match (case ignored) records one result and stops comparing the
                    // current row with the remaining older rows.
                    if (item.NumerDokumentu.ToUpper() == x.NumerDokumentu.ToUpper())
                    {
                        ResultsItems.Add(new JpkAnalizeResult
                        {
                            KlientName = item.NazwaKontahenta,
                            KlientNip = item.NipKontrahenta,
                            NrFaktury = item.NumerDokumentu,
                            Message = string.Format("Dokument o tym samym numerze w JPK za {0}-{1} [{2}]", jpkFileklient.Miesiac, jpkFileklient.Rok, Common.Functions.Tools.DescriptionAttr(typRejestru))
                        });
                        break;
                    }
                    else
                    {
                        // Each look-alike pair is tried on its own. The first pair that makes the
                        // numbers equal records a result and leaves only this pair loop, so the
                        // net-amount check below still runs for the same older row and can add
                        // another result.
                        foreach (var changeChar in changeCharItems)
                        {
                            if (this.CompareWords(changeChar,
                                                x.NumerDokumentu, item.NumerDokumentu))
                            {
                                this.ResultsItems.Add(new JpkAnalizeResult
                                {
                                    KlientName = item.NazwaKontahenta,
                                    KlientNip = item.NipKontrahenta,
                                    NrFaktury = item.NumerDokumentu,
                                    Message = string.Format("Dokument o podobnym numerze {0}  w JPK za {1}-{2} [{3}]", 
                                                            item.NumerDokumentu,
                                                            jpkFileklient.Miesiac, 
                                                            jpkFileklient.Rok, 
                                                            Common.Functions.Tools.DescriptionAttr(typRejestru))
                                });
                                break;
                            }
                        }

                        // Similarity counts only when the net amounts are equal. For example,
                        // FV/12/2024 and FV/13/2024 share FV/1 and /2024, which is 9 of 10
                        // characters each, giving 2·9/20 = 0.9. That is not above 0.9, so the pair
                        // is not flagged.
                        if (item.Netto == x.Netto)
                        {
                            if (ro.Similarity(item.NumerDokumentu, x.NumerDokumentu) > 0.9)
                            {
                                this.ResultsItems.Add(new JpkAnalizeResult
                                {
                                    KlientName = item.NazwaKontahenta,
                                    KlientNip = item.NipKontrahenta,
                                    NrFaktury = item.NumerDokumentu,
                                    Message = string.Format("Dokument o podobnym numerze {0}  w JPK za {1}-{2} [{3}]",
                                                            item.NumerDokumentu,
                                                            jpkFileklient.Miesiac,
                                                            jpkFileklient.Rok,
                                                            Common.Functions.Tools.DescriptionAttr(typRejestru))
                                });
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each side in turn has the pair's character replaced by its look-alike and is compared
        /// after upper-casing, with the other word taken as written, so lower-case numbers will
        /// not match here.
        /// </summary>
        private bool CompareWords(ChangeCharItem c, string w1, string w2)
        {
            // Replace swaps every occurrence. With the pair 0→O, FV10 becomes FV1O and matches
            // FV1O, but FV100 becomes FV1OO and does not match FV10O.
            var timeWord = w1.ToUpper().Replace(c.SourceWord.ToUpper(), c.DestWord).ToUpper();
            if (timeWord == w2)
                return true;

            var timeWord2 = w2.ToUpper().Replace(c.SourceWord.ToUpper(), c.DestWord).ToUpper();
            if (w1 == timeWord2)
                return true;

            return false;
        }

        /// <summary>
        /// Returns the file with the newest DataUtworzeniaPliku. DoAnalize calls this only with two
        /// or more files, so the list is never empty here.
        /// </summary>
        private JpkFile GetJpkFile(List<JpkFile> files)
        {
            files = files.OrderByDescending(z => z.DataUtworzeniaPliku).ToList();

            return files[0];
        }

    }
}
