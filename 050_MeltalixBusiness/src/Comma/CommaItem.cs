/*
 * Writes VAT register entries as comma-separated lines, one per entry, each ending in \n. ToString
 * builds each line from constant columns, quoted entry and contractor fields, the summed ZW net
 * amount, a payment method code, the due date and the gross total, followed by one group of four
 * values per VAT rate present among the entry's items. SaveToFile passes that text through
 * ChangeEncoding, writes it with the code page 1250 encoder and can then open the file.
 */
namespace Meltalix.Business.Comma {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using Common.Enums;
    using Meltalix.Data.ProgramFkItems;

    public class CommaItem {
        
        /// <summary>
        /// Holds the caller's list by reference, so entries added to it after construction still
        /// appear in ToString.
        /// </summary>
        private readonly List<RejestrVatItem> rejestry_vat;

        public CommaItem(List<RejestrVatItem> rejestry_vat) {
            this.rejestry_vat = rejestry_vat;
        }

        public override string ToString() {
            string result = string.Empty;
            Dictionary<StawkiVAT, decimal> dictionary = new Dictionary<StawkiVAT, decimal>();
            foreach (RejestrVatItem item in rejestry_vat) {
                // One dictionary serves every entry; clearing it keeps one entry's rate totals out
                // of the next line.
                dictionary.Clear();
                // The payment date fills two consecutive quoted columns; a missing date becomes ""
                // in both.
                string line = string.Format("{0},\"{1}\",\"{2}\",\"{3}\",\"{4}\",", "", Cudzyslowy(item.Rejestr), ConvertDate(item.DataZaplaty), ConvertDate(item.DataZaplaty), "");
                line = (line + string.Format("\"{0}\",\"{1}\",{2},{3},{4},", Cudzyslowy(((RejestrVatBase)item).NumerDokumentu), "", "2", "0", "0"));
                line = (line + string.Format("{0},{1},\"{2}\",\"{3}\",\"{4}\",", "1", "0", item.Kontrahent.NIP, Cudzyslowy(item.Kontrahent.Nazwa1), Cudzyslowy(item.Kontrahent.Nazwa2)));
                line = (line + string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",", Cudzyslowy(item.Kontrahent.Ulica), "", Cudzyslowy(item.Kontrahent.Miejscowosc), item.Kontrahent.NIP, ""));
                line = (line + string.Format("{0},{1},{2},\"{3}\",\"{4}\",", 1, 0, 0, "", ""));
                // Net amounts are summed per rate symbol: items of 100.00 and 50.00 at Stawka23
                // plus 20.00 at ZW give Stawka23 150.00 and ZW 20.00.
                foreach (PozycjaRejestruItem p in item.Pozycje) {
                    if (dictionary.ContainsKey(p.StawkaVatSymbol)) {
                        dictionary[p.StawkaVatSymbol] = (dictionary[p.StawkaVatSymbol] + p.Netto);
                    }
                    else {
                        dictionary.Add(p.StawkaVatSymbol, p.Netto);
                    }
                }
                // The ZW total appears here as its own column and again later in the ZW rate
                // group; without ZW items this column is 0.
                if (dictionary.ContainsKey(StawkiVAT.ZW)) {
                    // decimal.ToString() follows the current culture, so a decimal comma can
                    // appear as in 150,50; Replace turns it into 150.50, leaving commas only as
                    // field separators.
                    line = (line + string.Format("{0},", dictionary[StawkiVAT.ZW].ToString().Replace(",", ".")));
                }
                else {
                    line = (line + string.Format("{0},", "0"));
                }
                line = (line + string.Format("{0},{1},{2},{3},", 0, 0, 0, 0));
                line = (line + string.Format("{0},{1},{2},\"{3}\",{4},", 0, 0, 0, "", 0));
                line = (line + string.Format("{0},{1},", 0, 0));
                line = (line + string.Format("{0},\"{1}\",{2},", MetodaPlatnosci(item.FormaPlatnosci), ConvertDate(item.Termin), item.BruttoRazem.ToString().Replace(",", ".")));
                line = (line + string.Format("{0},{1},{2},{3},{4},", 0, 0, 0, 0, 0));
                line = (line + string.Format("{0},{1},\"{2}\",{3},{4},", 0, 0, "", 0, 0));
                line = (line + string.Format("{0},{1},{2},{3},{4},", 0, 0, 0, 0, 0));
                line = (line + string.Format("{0},{1},{2},{3},{4},", 0, 0, 0, 0, 0));
                // Groups follow the dictionary's enumeration order, each holding a flag (1 only
                // for ZW), the rate, the net sum and the tax; symbols without a case here add no
                // group.
                foreach (KeyValuePair<StawkiVAT, decimal> pair in dictionary) {
                    switch (pair.Key) {
                        case StawkiVAT.ZW:
                            line = (line + string.Format("1,{0},{1},{2},", "0.00", pair.Value.ToString().Replace(",", "."), "0"));
                            break;
                        case StawkiVAT.NP:
                            line = (line + string.Format("0,{0},{1},{2},", "0.00", pair.Value.ToString().Replace(",", "."), "0"));
                            break;
                        case StawkiVAT.Stawka8:
                            line = (line + string.Format("0,{0},{1},{2},", "8.00", pair.Value.ToString().Replace(",", "."), Math.Round((pair.Value * 0.08m), 2).ToString().Replace(",", ".")));
                            break;
                        case StawkiVAT.Stawka5:
                            // Tax is rounded to two places by Math.Round's default to-even rule: a
                            // net of 12.50 at 5% gives 0.625, which becomes 0.62, not 0.63.
                            line = (line + string.Format("0,{0},{1},{2},", "5.00", pair.Value.ToString().Replace(",", "."), Math.Round((pair.Value * 0.05m), 2).ToString().Replace(",", ".")));
                            break;
                        case StawkiVAT.Stawka23:
                            line = (line + string.Format("0,{0},{1},{2},", "23.00", pair.Value.ToString().Replace(",", "."), Math.Round((pair.Value * 0.23m), 2).ToString().Replace(",", ".")));
                            break;
                    }
                }
                // Every fragment ends with a comma, so TrimEnd drops the one after the last value
                // before \n is added.
                result = (result 
                            + (line.TrimEnd(new char[] {
                                    ','}) 
                            + ("\n" + string.Empty)));
            }
            return result;
        }

        public void SaveToFile(string @file, bool open_after_save) {
            string text = ToString();
            // The file is overwritten rather than appended, and the code page 1250 encoder
            // receives the characters substituted by ChangeEncoding, not the original letters.
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(@file, false, System.Text.Encoding.GetEncoding(1250));
            streamWriter.Write(ChangeEncoding(text));
            streamWriter.Close();
            if (open_after_save) {
                Process.Start(@file);
            }
        }

        /// <summary>
        /// The replacements run in order, and some outputs are inputs of later steps. For example
        /// "Ń" becomes "Ą", so the "Ą" rule runs before it. Reordering these lines changes
        /// the output.
        /// </summary>
        private string ChangeEncoding(string text) {
            text = text.Replace("ś", "ž");
            text = text.Replace("Ć", "•");
            text = text.Replace("Ę", "\x90");
            // This runs after the "ś" rule, so an "ś" made here from "Ł" stays "ś"; placed above
            // that rule, "Ł" would end as "ž". The next line works the same way: "Ó" becomes "Ł"
            // only because the "Ł" rule has already run.
            text = text.Replace("Ł", "ś");
            text = text.Replace("Ó", "Ł");
            text = text.Replace("Ś", "\x98");
            text = text.Replace("Ź", "\xA0");
            text = text.Replace("Ą", "Ź");
            text = text.Replace("Ń", "Ą");
            text = text.Replace("Ż", "ˇ");
            text = text.Replace("ą", "†");
            text = text.Replace("ć", "Ť");
            text = text.Replace("ę", "‘");
            text = text.Replace("ł", "’");
            text = text.Replace("ń", "¤");
            text = text.Replace("ó", "˘");
            text = text.Replace("ź", "¦");
            text = text.Replace("ż", "§");
            return text;
        }

        /// <summary>
        /// Matching uses the ToUpper form, so "Karta" gives "6"; unknown names fall back to "1",
        /// the same as GOTOWKA, and a null value throws NullReferenceException at ToUpper.
        /// </summary>
        private string MetodaPlatnosci(string forma_paltnosci) {
            string result = "1";
            switch (forma_paltnosci.ToUpper()) {
                case "GOTOWKA":
                    result = "1";
                    break;
                case "PRZELEWBANKOWY":
                    result = "3";
                    break;
                case "KARTA":
                    result = "6";
                    break;
                case "BON":
                case "PLATNOSCONLINE":
                case "POBRANIE":
                case "PRZEDPLATA":
                    result = "5";
                    break;
            }
            return result;
        }

        // A quote inside a quoted field is doubled, e.g. PHU "Kowalski" becomes PHU ""Kowalski"",
        // so the field does not end early.
        private string Cudzyslowy(string tekst) {
            // A null text returns null, which string.Format writes as an empty field.
            return tekst?.Replace("\"", "\"\"");
        }

        /// <summary>
        /// The format gives a two-digit year, month and day; InvariantCulture keeps '/' as the
        /// separator instead of the current culture's date separator.
        /// </summary>
        private string ConvertDate(DateTime? data) {
            if (!data.HasValue) {
                return string.Empty;
            }
            return data.Value.ToString("yy/MM/dd", CultureInfo.InvariantCulture);
        }
    }
}
