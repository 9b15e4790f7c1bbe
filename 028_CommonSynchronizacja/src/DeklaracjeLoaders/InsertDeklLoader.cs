/*
 * Builds the list of Podatek objects for one month from an Insert database. After switching the
 * program to the firm's company, it opens an Entities context on the InsertClass connection string
 * and turns each dekl__Ewid declaration whose period ends in that month into a PIT or VAT Podatek.
 * It then adds one ZUS_DRA Podatek for each dekz__Naliczenie of the month that has a declaration
 * with dzd_Rodzaj 4. AddItemToList fills the fields shared by the dekl__Ewid entries, and
 * GetCurrencyVat reads amounts from the stored DRA XML. The Typ, TypFormularza and Zmienne values
 * set here are what the Document classes' Send methods read.
 */
using Common.Enums;
using Common.Insert;
using Common.Insert.DB.V173;
using Common.Synchronizacja.Classes;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Logic.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace Common.Synchronizacja.DeklaracjeLoaders
{
    /// <summary>
    /// MainLoader picks this loader when ContextApp.PROGRAM_TYP is Insert. The program it receives
    /// has to be an InsertClass, because LoadPodatnikData casts it.
    /// </summary>
    public class InsertDeklLoader : DeklLoaderCore
    {
        public InsertDeklLoader(IProgramFKClass program, ContextApp contextApp) : base(program, contextApp) { }
        /// <summary>
        /// Only the year and month of okres are used. The result is empty when the company switch
        /// fails; otherwise it holds the PIT and VAT entries first, in query order, followed by the
        /// ZUS entries.
        /// </summary>
        public override List<Podatek> LoadPodatnikData(DaneDeklaracji dane_dekl, DateTime okres)
        {
            // A false result returns before GetFirmaDane or any database access, so the caller
            // sees no entries rather than an error.
            if (!this.program.ZmienFirme(dane_dekl.Firma.OptimaLogin, false))
                return new List<Podatek>();

            // A program of any other type throws InvalidCastException here; only ConnectionString
            // is taken from the cast object.
            InsertClass insertClass = (InsertClass)this.program;

            // Runs after the company switch and before this.program.Firma is read for NIP and
            // NazwaProgramFK in AddItemToList and in the ZUS loop.
            this.program.GetFirmaDane(true);

            // data_od is the first day of okres's month and data_do its last: for any day of
            // February in a leap year this gives the 1st to the 29th, because adding one month to
            // the 1st and stepping back a day lands on the month's end.
            var data_od = new DateTime(okres.Year, okres.Month, 1);
            var data_do = data_od.AddMonths(1).AddDays(-1);

            // Every database read, including item.dekl_Pole and d.dekz_Deklaracja, happens inside
            // this block; the context is disposed when the method returns or throws.
            using (Entities dbContext = new Entities(insertClass.ConnectionString))
            {
                // Declarations whose period ends inside the month are selected, so a quarter such
                // as Jan–Mar is loaded with March.
                List<dekl__Ewid> dekl_lst = dbContext.dekl__Ewid
                    .Where(t => t.de_OkresDo >= data_od && t.de_OkresDo <= data_do)
                    .ToList();

                // One DeklaracjaDaneInsert instance is reused to build Elementy for every
                // declaration.
                DeklaracjaDaneInsert temp_d = new DeklaracjaDaneInsert();
                List<Podatek> ls = new List<Podatek>();
                foreach (dekl__Ewid item in dekl_lst)
                {
                    // Uses the template version with the item's de_idWzorca; an item without one
                    // is skipped.
                    dekl_WersjaLatest versionDek = dbContext.dekl_WersjaLatest
                        .FirstOrDefault(x => x.dw_Id == item.de_idWzorca);
                    if (versionDek == null)
                        continue;
                    // Created before the name is checked; for a name with no matching case the
                    // default branch drops it.
                    Podatek podatek = new Podatek(dane_dekl);
                    // The match is exact and case-sensitive on the template name. Each case sets
                    // Typ, RodzajSzablonu, TypFormularza, Elementy and UrzadSkarbowy itself and
                    // leaves the shared fields to AddItemToList.
                    switch (versionDek.dw_DeklNazwa)
                    {
                        case "PIT-36":
                            {
                                podatek.RodzajSzablonu = RodzajSzablonu.PIT;
                                // PIT-36 and PIT-36L share TypDeklaracji.PIT36_L; Pit36Document
                                // tells them apart by testing TypFormularza == "36L".
                                podatek.TypFormularza = "36";
                                podatek.Typ = TypDeklaracji.PIT36_L;
                                podatek.Elementy = temp_d.GetPit36Dane(item, versionDek.dw_WersjaOryg);
                                var P1 = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 1);
                                // Stores the text value of field 1.
                                podatek.AddZmienna("ident_wlasciciela", P1);
                                // UrzadSkarbowy comes from field 9 for PIT-36, while PIT-36L,
                                // PIT-5 and PIT-5L use field 5 and both VAT forms use field 6.
                                podatek.UrzadSkarbowy = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 9);
                                AddItemToList(item, versionDek.dw_DeklNazwa, versionDek.dw_WersjaOryg, podatek);
                                ls.Add(podatek);
                            }
                            break;
                        case "PIT-36L":
                            {
                                podatek.TypFormularza = "36L";
                                podatek.RodzajSzablonu = RodzajSzablonu.PIT;
                                podatek.Typ = TypDeklaracji.PIT36_L;
                                podatek.Elementy = temp_d.GetPit36LDane(item, versionDek.dw_WersjaOryg);
                                var P1 = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 1);
                                podatek.AddZmienna("ident_wlasciciela", P1);
                                podatek.UrzadSkarbowy = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 5);
                                AddItemToList(item, versionDek.dw_DeklNazwa, versionDek.dw_WersjaOryg, podatek);
                                ls.Add(podatek);
                            }
                            break;
                        case "PIT-5":
                            {
                                // Pit5Document flags the L variant with TypFormularza == "5L",
                                // since both forms map to TypDeklaracji.PIT5_L.
                                podatek.TypFormularza = "5";
                                podatek.RodzajSzablonu = RodzajSzablonu.PIT;
                                podatek.Typ = TypDeklaracji.PIT5_L;
                                podatek.Elementy = temp_d.GetPit5Dane(item, versionDek.dw_WersjaOryg);
                                var P1 = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 1);
                                // Pit5Document strips dashes from this value before sending it.
                                podatek.AddZmienna("ident_wlasciciela", P1);
                                podatek.UrzadSkarbowy = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 5);
                                AddItemToList(item, versionDek.dw_DeklNazwa, versionDek.dw_WersjaOryg, podatek);
                                ls.Add(podatek);
                            }
                            break;
                        case "PIT-5L":
                            {
                                podatek.TypFormularza = "5L";
                                podatek.RodzajSzablonu = RodzajSzablonu.PIT;
                                podatek.Typ = TypDeklaracji.PIT5_L;
                                podatek.Elementy = temp_d.GetPit5LDane(item, versionDek.dw_WersjaOryg);
                                var P1 = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 1);
                                podatek.AddZmienna("ident_wlasciciela", P1);
                                podatek.UrzadSkarbowy = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 5);
                                AddItemToList(item, versionDek.dw_DeklNazwa, versionDek.dw_WersjaOryg, podatek);
                                ls.Add(podatek);
                            }
                            break;
                        case "VAT-7":
                            {
                                podatek.Typ = TypDeklaracji.VAT7;
                                podatek.RodzajSzablonu = RodzajSzablonu.VAT;

                                // The declared period's length in days. A one-month period from
                                // the 1st to the 31st gives 30, and a three-month period gives 89
                                // to 91, which is over 31 and selects "7K" below.
                                int okres_dni = (item.de_OkresDo - item.de_OkresOd).Days;
                                podatek.Elementy = temp_d.GetVat7Dane(item, versionDek.dw_WersjaOryg);
                                podatek.Typ = TypDeklaracji.VAT7;
                                podatek.UrzadSkarbowy = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 6);
                                AddItemToList(item, versionDek.dw_DeklNazwa, versionDek.dw_WersjaOryg, podatek);
                                // Assigned after AddItemToList, which leaves TypFormularza alone.
                                // Vat7Document passes TypFormularza == "7K" to SendVat.
                                podatek.TypFormularza = okres_dni > 31 ? "7K" : "7";
                                ls.Add(podatek);
                            }
                            break;
                        case "VAT-7D":
                            {
                                podatek.Typ = TypDeklaracji.VAT7;
                                podatek.RodzajSzablonu = RodzajSzablonu.VAT;
                                // This is never "7K", so Vat7Document's "7K" test is false for
                                // this form.
                                podatek.TypFormularza = "7D";

                                podatek.Elementy = temp_d.GetVat7Dane(item, versionDek.dw_WersjaOryg);
                                podatek.UrzadSkarbowy = DeklaracjaDaneInsert.GetWartoscPolaStr(item.dekl_Pole, 6);
                                podatek.Typ = TypDeklaracji.VAT7;
                                AddItemToList(item, versionDek.dw_DeklNazwa, versionDek.dw_WersjaOryg, podatek);
                                ls.Add(podatek);
                            }
                            break;
                        // Any other template name adds nothing; continue moves straight to the
                        // next declaration.
                        default:
                            continue;
                    }
                }

                // Rows whose dzn_Miesiac is null fail this range test, so dzn_Miesiac.Value below
                // is read only for rows that have a month.
                List<dekz__Naliczenie> deklaracje_lst = dbContext.dekz__Naliczenie
                    .Where(r => r.dzn_Miesiac >= data_od && r.dzn_Miesiac <= data_do)
                    .ToList();

                foreach (dekz__Naliczenie d in deklaracje_lst)
                {
                    // Only the first linked declaration with dzd_Rodzaj 4 is used; a calculation
                    // that has none produces no entry.
                    dekz_Deklaracja zusDra = d.dekz_Deklaracja.FirstOrDefault(g => g.dzd_Rodzaj == 4);
                    if (zusDra != null)
                    {
                        Podatek podatek = new Podatek(dane_dekl);
                        // With wspolnik false, DraDocument takes the SendDRA branch and sends the
                        // empty numer.
                        podatek.AddZmienna("wspolnik", false);
                        podatek.AddZmienna("numer", "");
                        // The month and the year both come from dzn_Miesiac.
                        podatek.AddZmienna("deklaracja", d.dzn_Miesiac.Value.Month.ToString() + "/" + d.dzn_Miesiac.Value.Year);
                        //ustawianie danych dla deklaracji
                        podatek.Typ = TypDeklaracji.ZUS_DRA;
                        podatek.RodzajSzablonu = RodzajSzablonu.Dowolny;
                        podatek.Wersjaformularza = 0;
                        podatek.NIP = this.program.Firma.NIP;
                        podatek.Status = "Zatwierdzony";
                        podatek.Rok = d.dzn_Miesiac.Value.Year.ToString();
                        podatek.Miesiac = d.dzn_Miesiac.Value.Month.ToString();
                        // Formatted with the fixed "dd-MM-yyyy" pattern, not with
                        // ContextApp.DATE_FORMAT as in AddItemToList.
                        podatek.DataRealizacji = d.dzn_Miesiac.Value.ToString("dd-MM-yyyy");
                        // The month is not zero-padded, so March gives the year followed by
                        // "-3-01".
                        podatek.DataDeklaracji = String.Format("{0}-{1}-01", podatek.Rok, podatek.Miesiac);
                        podatek.NazwaBazy = this.program.Firma.NazwaProgramFK;
                        // The 25th of the month after dzn_Miesiac; AddMonths rolls December into
                        // January of the next year. ToShortDateString follows the current
                        // culture's pattern.
                        podatek.DataZaplaty = new DateTime(d.dzn_Miesiac.Value.AddMonths(1).Year, d.dzn_Miesiac.Value.AddMonths(1).Month, 25).ToShortDateString();
                        XmlDocument xml_doc = new XmlDocument();
                        // dzd_Tresc must be well-formed XML. LoadXml throws otherwise, and the
                        // exception leaves LoadPodatnikData without returning a list.
                        xml_doc.LoadXml(zusDra.dzd_Tresc);
                        // Each element reads its own total of the form: IV.37 social insurance,
                        // VI.07 health insurance, VII.03 Labour Fund and FGŚP.
                        podatek.AddElement("spoleczne", GetCurrencyVat(xml_doc, "/ZUSDRA/IV/p37"));
                        podatek.AddElement("zdrowotne", GetCurrencyVat(xml_doc, "/ZUSDRA/VI/p7"));
                        podatek.AddElement("fp_fgps", GetCurrencyVat(xml_doc, "/ZUSDRA/VII/p3"));
                        ls.Add(podatek);
                    }
                }

                return ls;

            }
        }

        /// <summary>
        /// Fills the fields that every dekl__Ewid entry shares: the form name, an empty number, the
        /// template version, the company's NIP and NazwaProgramFK, a fixed status, Kwota, the year
        /// and month parsed from de_Okres, and the derived dates.
        /// </summary>
        private void AddItemToList(dekl__Ewid d, string nazwa, int wersja, Podatek p)
        {
            p.Deklaracja = nazwa;
            p.NumerDeklaracji = "";
            p.Wersjaformularza = wersja;
            p.NIP = this.program.Firma.NIP;
            p.Status = "Zatwierdzony";
            // Kwota is set only when de_DoZaplaty has a value; otherwise it keeps what the Podatek
            // already held, while the "Kwota" element below gets 0.
            if (d.de_DoZaplaty.HasValue)
                p.Kwota = d.de_DoZaplaty.Value;

            // de_Okres is read as a month name and a year separated by one space. For example,
            // "marzec", a space and the year give Miesiac "3" and Rok the year text. Any other
            // number of parts leaves Rok and Miesiac as they were.
            String[] period = d.de_Okres.Split(' ');
            if (period.Length == 2)
            {
                p.Rok = period[1];
                // ToLower uses the current culture. Names must match including their Polish
                // letters, and an unlisted name leaves Miesiac unchanged while Rok is already set.
                switch (period[0].ToLower())
                {
                    case "styczeń":
                        p.Miesiac = "1";
                        break;
                    case "luty":
                        p.Miesiac = "2";
                        break;
                    case "marzec":
                        p.Miesiac = "3";
                        break;
                    case "kwiecień":
                        p.Miesiac = "4";
                        break;
                    case "maj":
                        p.Miesiac = "5";
                        break;
                    case "czerwiec":
                        p.Miesiac = "6";
                        break;
                    case "lipiec":
                        p.Miesiac = "7";
                        break;
                    case "sierpień":
                        p.Miesiac = "8";
                        break;
                    case "wrzesień":
                        p.Miesiac = "9";
                        break;
                    case "październik":
                        p.Miesiac = "10";
                        break;
                    case "listopad":
                        p.Miesiac = "11";
                        break;
                    case "grudzień":
                        p.Miesiac = "12";
                        break;
                }
            }
            p.DataRealizacji = d.de_DataAktualizacji.ToString(Meltalix.Business.ContextApp.DATE_FORMAT);
            // Built from whatever Rok and Miesiac hold, unpadded, so month "3" gives the year
            // followed by "-3-01".
            p.DataDeklaracji = String.Format("{0}-{1}-01", p.Rok, p.Miesiac);
            p.NazwaBazy = this.program.Firma.NazwaProgramFK;
            // The due date is the 25th of the month after de_OkresDo; a period ending in December
            // falls due on the 25th of January of the next year.
            p.DataZaplaty = new DateTime(d.de_OkresDo.AddMonths(1).Year, d.de_OkresDo.AddMonths(1).Month, 25).ToString(Meltalix.Business.ContextApp.DATE_FORMAT);
            // The element is always added, holding 0 when no amount is stored.
            if (d.de_DoZaplaty.HasValue)
                p.AddElement("Kwota", d.de_DoZaplaty.Value);
            else
                p.AddElement("Kwota", 0m);
        }
        /// <summary>
        /// Converts a comma in the node's value to a dot before parsing with the invariant culture;
        /// a failed parse returns 0, and a missing node throws.
        /// </summary>
        private decimal GetCurrencyVat(XmlDocument xml, string pole)
        {
            decimal amount;
            // For example, "1234,56" becomes "1234.56" and parses to 1234.56.
            decimal.TryParse(xml.SelectSingleNode(pole).InnerText.Replace(",", "."), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out amount);
            return amount;
        }
    }
}
