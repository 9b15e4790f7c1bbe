/*
 * Imports an EPP text file into VAT register entries. Load splits the file into blocks, each
 * starting at a [NAGLOWEK] line, and checks the comma-separated text of the [INFO] section. It
 * then turns each block into an EppFileContent and builds the contractor list and the JPK code map
 * from the KONTRAHENCI and DOKUMENTYZNACZNIKIJPKVAT blocks. ToRejestr reads each block's header as
 * one CSV record and keeps only purchase and sale documents. For each of those it fills a
 * RejestrVatItem with its positions, contractor and JPK codes, using both lookups, which is why
 * Load calls it last.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Common.Migrations.Classes;
using Common.Migrations.Helpers;
using Common.Migrations.Insert;
using Common.Migrations.Interfaces;
using Common.UI;
using Common.Functions;
using Common.Enums;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Common.Migrations.RvatConverters.Insert2Optima
{
    public class RvatInsertMain : MainRejestrVatConverterCore, IRejestrVatMigration
    {
        /// <summary>
        /// Contractors read from the KONTRAHENCI block; the list starts empty, so ToRejestr's
        /// acronym lookup finds nothing when the file has no such block.
        /// </summary>
        private List<KontrahentItem> kontrahenci;
        /// <summary>
        /// Maps the document code, a space and the document number, for example "FS 12/A", to the
        /// JPK VAT code names of that document; it stays null when the file has no
        /// DOKUMENTYZNACZNIKIJPKVAT block, which ToRejestr checks.
        /// </summary>
        private Dictionary<string, List<string>> jpkEpps;
        /// <summary>
        /// Blocks of the last loaded file, one per [NAGLOWEK] section, in file order.
        /// </summary>
        private List<EppFileContent> rows;

        public RvatInsertMain(IProgramFKClass program)
            : base(program)
        {
            kontrahenci = new List<KontrahentItem>();
        }

        /// <summary>
        /// Reads the lines and validates the [INFO] text. Only when that passes does it build rows,
        /// the contractor list and the JPK map before calling ToRejestr; on a failed check it shows
        /// an error box and returns without building rows.
        /// </summary>
        public void Load(string file)
        {
            var lines = Helper.GetFileLines(file, 1250);
            var naglowekStart = "[NAGLOWEK]";
            List<string[]> arrays = new List<string[]>();
            var firstOccur = false;
            var list = new List<string>();
            var l = 0;

            // Every non-empty line after an [INFO] marker, up to the next [NAGLOWEK], is appended
            // here with no separator, so fields split across lines join back into one comma list.
            var fileinfo = string.Empty;

            var fileinfoStart = false;

            foreach (var line in lines)
            {
                // The marker is found case-insensitively here, but the marker line is kept out of
                // fileinfo only when it is exactly "[INFO]".
                if(line.ToUpper().IndexOf("[INFO]") > -1)
                {
                    fileinfoStart = true;
                }

                // A [NAGLOWEK] line ends the info section and starts a new block. The block
                // collected so far is stored first, except at the first marker, when there is
                // nothing before it; lines before the first marker never enter a block.
                if (line.IndexOf(naglowekStart) > -1)
                {
                    fileinfoStart = false;
                    if (firstOccur == false)
                    {
                        AddToList(list, line);
                        firstOccur = true;
                    }
                    else
                    {
                        arrays.Add(list.ToArray());
                        list = new List<string>();
                        AddToList(list, line);
                    }
                }
                else if (firstOccur)
                {
                    AddToList(list, line);
                }

                // After the last line the open block is stored as well, since no later [NAGLOWEK]
                // will close it.
                l++;
                if (l == lines.Length && list.Count > 0)
                {
                    arrays.Add(list.ToArray());
                }

                if (fileinfoStart && !string.IsNullOrEmpty(line) && line != "[INFO]")
                {
                    fileinfo += line;
                }
            }

            // Example: info text "a,0,b" splits into three fields and passes, "a,1,b" fails the
            // second-field check, and "a,0" has too few fields.
            var fileinfos = fileinfo.Split(',');
            try
            {
                if (fileinfos.Length < 3)
                {
                    throw new Exception(MainLang.error_file_epp);
                }

                if (fileinfos[1] != "0") // musi być 0
                {
                    throw new Exception(MainLang.error_file_epp_export);
                }

            }
            catch (Exception e)
            {
                CommonDialogs.MessageBoxError(e.Message);
                return;
            }

            rows = new List<EppFileContent>();
            foreach (var item in arrays)
            {
                rows.Add(ArrayToDictionary(item));
            }

            // Header text keeps its CSV quotes, so the block name is compared with the quotes
            // included.
            var knt_epp = rows.FirstOrDefault(q => q.Naglowek == "\"KONTRAHENCI\"");

            if (knt_epp != null)
            {
                var kca = new KontrahentEppConverter(knt_epp.Zawartosc);
                kca.Convert();
                kontrahenci = kca.Kontrahenci;
            }

            var jpk_epp = rows.FirstOrDefault(q => q.Naglowek == "\"DOKUMENTYZNACZNIKIJPKVAT\"");
            if (jpk_epp != null)
            {
                var jcv = new JpkEppConverter(jpk_epp.Zawartosc);
                jcv.Convert();
                jpkEpps = jcv.JpkList;
            }

            // Runs last because it reads the kontrahenci and jpkEpps built above.
            ToRejestr();
        }

        /// <summary>
        /// Drops null and empty lines so blank lines never reach a block.
        /// </summary>
        private void AddToList(List<string> list, string v)
        {
            if (!string.IsNullOrEmpty(v))
            {
                list.Add(v);
            }
        }

        /// <summary>
        /// Lines after [NAGLOWEK] are joined with no separator into Naglowek, and each line after
        /// [ZAWARTOSC] is passed to AddZawartosc on its own. Lines before either marker are
        /// ignored.
        /// </summary>
        private EppFileContent ArrayToDictionary(string[] a)
        {
            var r = new EppFileContent();
            int which = -1;
            foreach (var item in a)
            {
                if (item.IndexOf("[NAGLOWEK]") > -1)
                {
                    which = 0;
                    continue;
                }
                if (item.IndexOf("[ZAWARTOSC]") > -1)
                {
                    which = 1;
                    continue;
                }

                if (which == 0)
                {
                    r.Naglowek += item;
                    continue;
                }

                if (which == 1)
                {
                    r.AddZawartosc(item);
                    continue;
                }
            }

            return r;
        }

        /// <summary>
        /// Each block becomes at most one register entry, appended to the inherited rejestry list.
        /// </summary>
        public void ToRejestr()
        {
            // The document code in field 0 decides the register: these three give a purchase entry
            // and the next two a sale entry. Any other block, such as the contractor block, is
            // skipped.
            var zakupKody = new string[] { "FZ", "FR", "KFZ" };
            var sprzedazKody = new string[] { "FS", "KFS" };

            // Comma-delimited, double-quoted and without a header row, so fields are read by
            // position.
            var cc = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = ",",
                Quote = '\"',
                HasHeaderRecord = false
            };

            foreach (var item in rows)
            {
                using (TextReader nagReader = new StringReader(item.Naglowek))
                {
                    var csvNag = new CsvReader(nagReader, cc);

                    var rejestrEnum = -1; // 0 - Zakup, 1 - Sprzedaż

                    csvNag.Read();
                    // Upper-cased before matching, so "fs" counts as a sale code too.
                    var kod_dok = csvNag.GetField<string>(0).ToUpper();

                    if (zakupKody.Count(q => q == kod_dok) > 0)
                    {
                        rejestrEnum = 0;
                    }
                    else if (sprzedazKody.Count(q => q == kod_dok) > 0)
                    {
                        rejestrEnum = 1;
                    }
                    else
                    {
                        continue;
                    }

                    // Field 6 is the document number and field 7 the number of the corrected
                    // document; a non-empty field 7 marks the entry as a correction.
                    var rejestr = new RejestrVatItem
                    {
                        NumerDokumentu = csvNag.GetField<string>(6),
                        KorektaNumer = csvNag.GetField<string>(7)
                    };
                    if (!string.IsNullOrEmpty(rejestr.KorektaNumer))
                    {
                        rejestr.Korekta = true;
                    }

                    if (rejestrEnum == 0)
                    {
                        rejestr.TypRejestru = TypRejestru.Zakup;
                    }
                    else
                    {
                        rejestr.TypRejestru = TypRejestru.Sprzedaz;
                    }

                    // Field 11 is matched by acronym against the contractors from the KONTRAHENCI
                    // block; with no match, Kontrahent keeps whatever value the new item had.
                    var kod_knt = csvNag.GetField<string>(11);

                    var knt = kontrahenci.FirstOrDefault(a => a.Akronim == kod_knt);

                    if (knt != null)
                    {
                        rejestr.Kontrahent = knt;
                    }

                    // Field 21 gives the payment date and field 33 the payment form.
                    rejestr.DataZaplaty = InsertTools.StringToDatetime(csvNag.GetField<string>(21));

                    rejestr.FormaPlatnosci = csvNag.GetField<string>(33);

                    // Each [ZAWARTOSC] line becomes one position.
                    foreach (var acc in item.Zawartosc)
                    {
                        var p = GetPozycja(acc, cc);
                        if (p != null)
                        {
                            rejestr.Pozycje.Add(p);
                        }
                    }

                    List<string> jpk_epp_val;
                    // The key joins the upper-cased code and the number with one space. Each JPK
                    // code is kept only if the program defines a code with that Kod; the rest are
                    // dropped.
                    if (jpkEpps != null && jpkEpps.TryGetValue(kod_dok + " " + rejestr.NumerDokumentu, out jpk_epp_val) && jpk_epp_val != null && jpk_epp_val.Count > 0)
                    {
                        var kody = new List<KodJPKVatItem>();
                        foreach (var kod in jpk_epp_val)
                        {
                            var acc2 = program.KodyJpkVat.FirstOrDefault(x => x.Kod == kod);

                            if (acc2 != null)
                            {
                                kody.Add(acc2);
                            }
                        }
                        rejestr.KodyJpkVat = kody;
                    }
                    rejestry.Add(rejestr);
                }
            }
        }

        /// <summary>
        /// Reads one content line as a CSV record: field 0 is the rate, 2 the net, 3 the VAT and 4
        /// the gross. The rate text is mapped to the rate-name format, for example "8" to "8.00"
        /// and "nieop." to "ZW", then compared with the program's rate names after trailing percent
        /// signs and spaces are trimmed, so "8.00 %" matches. Any other rate text maps to an empty
        /// string, and without a match IDStawkaVat is left unset.
        /// </summary>
        private PozycjaRejestruItem GetPozycja(string txt, CsvConfiguration conf)
        {
            using (TextReader accReader = new StringReader(txt))
            {
                var p = new PozycjaRejestruItem();
                var csvAcc = new CsvReader(accReader, conf);
                csvAcc.Read();
                p.Netto = Converters.StringToDecimal(csvAcc.GetField<string>(2));
                p.VAT = Converters.StringToDecimal(csvAcc.GetField<string>(3));
                var stawka_vat = csvAcc.GetField<string>(0);
                var stawka_vat_optima = string.Empty;
                switch (stawka_vat)
                {
                    case "23":
                        stawka_vat_optima = "23.00";
                        break;
                    case "8":
                        stawka_vat_optima = "8.00";
                        break;
                    case "5":
                        stawka_vat_optima = "5.00";
                        break;
                    case "0":
                        stawka_vat_optima = "0.00";
                        break;
                    case "nieop.":
                        stawka_vat_optima = "ZW";
                        break;
                }

                var sv = program.NazwyStawekVat.FirstOrDefault(a => a.Nazwa.TrimEnd('%', ' ') == stawka_vat_optima);
                if (sv != null)
                {
                    p.IDStawkaVat = Convert.ToInt32(sv.ID);
                }

                p.Brutto = Converters.StringToDecimal(csvAcc.GetField<string>(4));

                return p;
            }
        }
    }
}
