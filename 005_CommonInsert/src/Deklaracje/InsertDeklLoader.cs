/*
 * Collects, for one company and one month, the approved tax returns and partner contributions as a
 * list of Podatek items. LoadPodatnikData first switches the program to the company, then opens an
 * Entities context and reads every dekl__Ewid row whose period ends in that month. The template
 * name of each row picks a branch that fills the item through the DeklaracjeExt readers, and the
 * shared fields come from AddItemToList. A second pass over pd_WspolnikSkladka rows for the same
 * year and month adds one ZUS item per row. Every item goes through GrafikInit before it is added
 * to the result.
 */
using Common.Enums;
using Common.Insert.DB.V173;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Logic.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Insert.Deklaracje
{
    /// <summary>
    /// Casts the program it receives to InsertClass inside LoadPodatnikData, so it needs an
    /// InsertClass instance or that cast throws.
    /// </summary>
    public class InsertDeklLoader : DeklLoaderCore
    {
        #region Konstruktor

        public InsertDeklLoader(IProgramFKClass program, ContextApp contextApp)
            : base(program, contextApp)
        {
        }

        #endregion
        #region Metody

        /// <summary>
        /// Metoda zwraca obiekt zawierajacy dane deklaracji dla działu podatnika
        /// </summary>
        /// <param name="dane_dekl"></param>
        /// <param name="okres"></param>
        /// <returns></returns>
        public override List<Podatek> LoadPodatnikData(DaneDeklaracji dane_dekl, DateTime okres)
        {
            #region Przygotowanie do realizacji

            // When the switch to the company named by OptimaLogin fails, the method returns an
            // empty list rather than null, so callers can iterate the result without checking.
            if (!program.ZmienFirme(dane_dekl.Firma.OptimaLogin, false))
                return new List<Podatek>();

            // Each return resets this flag. A return whose template name matches no case leaves it
            // false, and the return is not added to the result.
            bool bGenerujDeklaracje = false;
            InsertClass fp = (InsertClass)program;
            // Runs before every read of program.Firma below, in AddItemToList and in the partner
            // loop, so it must stay ahead of both.
            program.GetFirmaDane(true);

            // Gives the first and last day of the month that holds okres. For a date in February
            // of a leap year these are the 1st and the 29th. Both ends count in the filter below.
            DateTime data_od = new DateTime(okres.Year, okres.Month, 1);
            DateTime data_do = data_od.AddMonths(1).AddDays(-1);
            // Gives a year followed by a two-digit month, for example "03" for March. Every item
            // receives the same value through GrafikInit.
            string grafik_okres = okres.ToString("yyyyMM");

            #endregion
            #region Deklaracje podatkowe

            // Holds the object found for field 1, or null. It is set only in the PIT branches, and
            // the VAT branches never add it as a variable.
            object ident_wlasciciela = null;
            List<Podatek> wynik = new List<Podatek>();
            // The context stays open until the return statement, so the dekl_Pole and pd_Wspolnik
            // navigation reads all happen before disposal.
            using (var ctx = new Entities(fp.ConnectionString))
            {
                // Only returns whose period ends inside the month are picked up. A quarterly
                // return spanning three months is matched in the month its range ends.
                List<dekl__Ewid> oZatwPodatkiDane = ctx.dekl__Ewid.Where(t => t.de_OkresDo >= data_od && t.de_OkresDo <= data_do).ToList();
                foreach (dekl__Ewid oDeklaracja in oZatwPodatkiDane)
                {// Przechodze na dekalrajce ktore sa zatwierdzone
                    bGenerujDeklaracje = false;
                    // dw_DeklNazwa selects the branch. dw_WersjaOryg then selects which field
                    // numbers the DeklaracjeExt readers use, and an unknown version gives an item
                    // with all amounts zero.
                    var dekl_typ =  ctx.dekl_WersjaLatest.FirstOrDefault(x => x.dw_Id == oDeklaracja.de_idWzorca);
                    // Built for every return, but added to the result only when a branch sets the
                    // flag.
                    Podatek oPod = new Podatek(dane_dekl);
                    switch (dekl_typ.dw_DeklNazwa)
                    {
                        // PIT-36 and PIT-36L share the type PIT36_L. They differ only in
                        // TypFormularza, the reader used and the field read as the tax office (9
                        // here, 5 in PIT-36L).
                        case "PIT-36":
                            #region PIT-36

                            oPod.RodzajSzablonu = RodzajSzablonu.PIT;
                            oPod.TypFormularza = "36";

                            // Ustawiam typ deklaracji
                            oPod.Typ = TypDeklaracji.PIT36_L;

                            // Dane deklaracji
                            oPod.DeklaracjaItem = oDeklaracja.GetPit36Dane(dekl_typ.dw_WersjaOryg);

                            // Zmienne
                            ident_wlasciciela = oDeklaracja.dekl_Pole.FirstOrDefault(c => c.dp_NrPola == 1);
                            // Stores the dekl_Pole object itself, not its text value. When field 1
                            // is missing, the variable is null.
                            oPod.AddZmienna("ident_wlasciciela", ident_wlasciciela);
                            oPod.UrzadSkarbowy = oDeklaracja.dekl_Pole.GetWartoscPolaStr(9); //Urząd Skarbowy

                            // Called after DeklaracjaItem is set. AddItemToList overwrites the
                            // name, version, NIP, status, period and dates, and it does not touch
                            // TypFormularza.
                            AddItemToList(oDeklaracja, dekl_typ.dw_DeklNazwa, dekl_typ.dw_WersjaOryg, oPod);

                            bGenerujDeklaracje = true;

                            #endregion
                            break;
                        case "PIT-36L":
                            #region PIT-36L

                            oPod.TypFormularza = "36L";
                            oPod.RodzajSzablonu = RodzajSzablonu.PIT;

                            // Ustawiam typ deklaracji
                            oPod.Typ = TypDeklaracji.PIT36_L;

                            // Dane deklaracji
                            oPod.DeklaracjaItem = oDeklaracja.GetPit36LDane(dekl_typ.dw_WersjaOryg);

                            // Zmienne
                            ident_wlasciciela = oDeklaracja.dekl_Pole.FirstOrDefault(c => c.dp_NrPola == 1);
                            oPod.AddZmienna("ident_wlasciciela", ident_wlasciciela);
                            oPod.UrzadSkarbowy = oDeklaracja.dekl_Pole.GetWartoscPolaStr(5); //Urząd Skarbowy

                            AddItemToList(oDeklaracja, dekl_typ.dw_DeklNazwa, dekl_typ.dw_WersjaOryg, oPod);

                            bGenerujDeklaracje = true;

                            #endregion
                            break;
                        // PIT-5 and PIT-5L share the type PIT5_L. Their readers fill amounts only
                        // for version 15 and version 3 respectively, and any other version gives
                        // zeros.
                        case "PIT-5":
                            #region PIT-5

                            oPod.TypFormularza = "5";
                            oPod.RodzajSzablonu = RodzajSzablonu.PIT;

                            // Ustawiam typ deklaracji
                            oPod.Typ = TypDeklaracji.PIT5_L;

                            // Dane deklaracji
                            oPod.DeklaracjaItem = oDeklaracja.GetPit5Dane(dekl_typ.dw_WersjaOryg);

                            // Zmienne
                            ident_wlasciciela = oDeklaracja.dekl_Pole.FirstOrDefault(c => c.dp_NrPola == 1);
                            oPod.AddZmienna("ident_wlasciciela", ident_wlasciciela);
                            oPod.UrzadSkarbowy = oDeklaracja.dekl_Pole.GetWartoscPolaStr(5); //Urząd Skarbowy

                            AddItemToList(oDeklaracja, dekl_typ.dw_DeklNazwa, dekl_typ.dw_WersjaOryg, oPod);
                            bGenerujDeklaracje = true;

                            #endregion
                            break;
                        case "PIT-5L":
                            #region PIT-5L

                            oPod.TypFormularza = "5L";
                            oPod.RodzajSzablonu = RodzajSzablonu.PIT;

                            // Ustawiam typ deklaracji
                            oPod.Typ = TypDeklaracji.PIT5_L;

                            // Dane deklaracji
                            oPod.DeklaracjaItem = oDeklaracja.GetPit5LDane(dekl_typ.dw_WersjaOryg);

                            // Zmienne
                            ident_wlasciciela = oDeklaracja.dekl_Pole.FirstOrDefault(c => c.dp_NrPola == 1);
                            oPod.AddZmienna("ident_wlasciciela", ident_wlasciciela);
                            oPod.UrzadSkarbowy = oDeklaracja.dekl_Pole.GetWartoscPolaStr(5); //Urząd Skarbowy

                            AddItemToList(oDeklaracja, dekl_typ.dw_DeklNazwa, dekl_typ.dw_WersjaOryg, oPod);
                            bGenerujDeklaracje = true;

                            #endregion
                            break;
                        // The day count between de_OkresOd and de_OkresDo decides monthly or
                        // quarterly. A quarter from 1 January to 31 March gives 89 days, which is
                        // above 31, so "7K". A single month gives at most 30, so "7".
                        case "VAT-7":
                            #region VAT-7

                            oPod.Typ = TypDeklaracji.VAT7;
                            oPod.RodzajSzablonu = RodzajSzablonu.VAT;

                            // Ustawiam typ deklaracji
                            int dzial_data_length = (oDeklaracja.de_OkresDo - oDeklaracja.de_OkresOd).Days;

                            // Dane deklaracji
                            oPod.DeklaracjaItem = oDeklaracja.GetVat7Dane(dekl_typ.dw_WersjaOryg);

                            oPod.UrzadSkarbowy = oDeklaracja.dekl_Pole.GetWartoscPolaStr(6); //Urząd Skarbowy

                            AddItemToList(oDeklaracja, dekl_typ.dw_DeklNazwa, dekl_typ.dw_WersjaOryg, oPod);

                            if (dzial_data_length > 31)
                                oPod.TypFormularza = "7K";
                            else
                                oPod.TypFormularza = "7";
                            bGenerujDeklaracje = true;

                            #endregion
                            break;

                        // Here the amounts come from the de_DoZaplaty and de_DoPrzeniesienia
                        // columns, not from numbered fields, and neither TypFormularza nor
                        // UrzadSkarbowy is set.
                        case "JPK-V7M":
                            #region JPK-V7M

                            oPod.Typ = TypDeklaracji.VAT7;
                            oPod.RodzajSzablonu = RodzajSzablonu.VAT;

                            // Dane deklaracji
                            oPod.DeklaracjaItem = oDeklaracja.GetJpkV7MDane(dekl_typ.dw_WersjaOryg);

                            AddItemToList(oDeklaracja, dekl_typ.dw_DeklNazwa, dekl_typ.dw_WersjaOryg, oPod);

                            bGenerujDeklaracje = true;

                            #endregion
                            break;

                        // Uses the same reader as VAT-7, so versions 14 and 17 follow the same
                        // field map. The form type is fixed to "7D" whatever the period length.
                        case "VAT-7D":
                            #region VAT-7D

                            oPod.Typ = TypDeklaracji.VAT7;
                            oPod.RodzajSzablonu = RodzajSzablonu.VAT;

                            oPod.TypFormularza = "7D";

                            oPod.DeklaracjaItem = oDeklaracja.GetVat7Dane(dekl_typ.dw_WersjaOryg);
                          

                            oPod.UrzadSkarbowy = oDeklaracja.dekl_Pole.GetWartoscPolaStr(6); //Urząd Skarbowy
                            

                            oPod.Typ = TypDeklaracji.VAT7;
                            AddItemToList(oDeklaracja, dekl_typ.dw_DeklNazwa, dekl_typ.dw_WersjaOryg, oPod);

                            bGenerujDeklaracje = true;

                            #endregion
                            break;
                    }

                    // Only matched returns reach GrafikInit and the result, in the order the query
                    // returned them.
                    if (bGenerujDeklaracje)
                    {
                        GrafikInit(oPod, dane_dekl.Firma, grafik_okres);
                        wynik.Add(oPod);
                    }
                }

                #endregion
                #region Składki wspólników 

                // Partner contributions are matched on the numeric year and month of data_od and
                // do not depend on any return. Each row becomes its own ZUS item.
                foreach (pd_WspolnikSkladka ws in ctx.pd_WspolnikSkladka.Where(a => a.pws_Rok == data_od.Year && a.pws_Miesiac == data_od.Month).ToList())
                {
                    Podatek oPod = new Podatek(dane_dekl);
                    oPod.AddZmienna("wspolnik", true);
                    oPod.AddZmienna("numer", "");
                    oPod.AddZmienna("deklaracja", string.Format("{0}/{1}", ws.pws_Miesiac, ws.pws_Rok));
                    oPod.Typ = TypDeklaracji.ZUS_DRA;
                    oPod.RodzajSzablonu = RodzajSzablonu.ZUS;
                    oPod.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Eskladki_wspolnik;
                    oPod.Wersjaformularza = 0;
                    oPod.NIP = program.Firma.NIP;
                    oPod.Status = "Zatwierdzony";
                    oPod.Rok = ws.pws_Rok.ToString();
                    oPod.Miesiac = ws.pws_Miesiac.ToString();
                    // Uses a fixed dd-MM-yyyy pattern here, while AddItemToList formats with
                    // ContextApp.DATE_FORMAT.
                    oPod.DataRealizacji = ws.pws_DataKsiegowania.Value.ToString("dd-MM-yyyy");
                    // The month is not zero-padded. Month 3 yields a date ending in "-3-01", in
                    // the same shape AddItemToList builds.
                    oPod.DataDeklaracji = oPod.Rok + "-" + oPod.Miesiac + "-01";
                    oPod.NazwaBazy = program.Firma.NazwaProgramFK;
                    // The due date is the 25th of the following month. For December, AddMonths
                    // rolls into January of the next year. ToShortDateString follows the current
                    // culture.
                    DateTime next_month = new DateTime(ws.pws_Rok, ws.pws_Miesiac, 1).AddMonths(1);
                    oPod.DataZaplaty = new DateTime(next_month.Year, next_month.Month, 25).ToShortDateString();
                    // A missing total becomes 0.
                    oPod.Kwota = ws.pws_SkladkaRazem.GetValueOrDefault();

                    // Hyphens are stripped from the partner's NIP before it is stored as a
                    // variable.
                    oPod.AddZmienna("ident_wspolnik", ws.pd_Wspolnik.pw_NIP.Replace("-", ""));
                    oPod.ImieNazwisko = ws.pd_Wspolnik.pw_Imie + " " + ws.pd_Wspolnik.pw_Nazwisko;

                    GrafikInit(oPod, dane_dekl.Firma, grafik_okres);
                    wynik.Add(oPod);
                }

                // Declaration items come first, then partner items, and the context is disposed as
                // the method returns.
                return wynik;

                #endregion
            }
        }

        /// <summary>
        /// Metoda dodaje informacje o deklaracji do wyliczanej listy.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="nazwa"></param>
        /// <param name="wersja"></param>
        /// <param name="p"></param>
        private void AddItemToList(dekl__Ewid d, string nazwa, int wersja, Podatek p)
        {
            // Fills the fields shared by all return types, so it runs after the branch has set the
            // type-specific data.
            p.Deklaracja = nazwa;
            // The source has no return number, so the number is left empty.
            p.NumerDeklaracji = ""; // BRAK w bazie PODATKI
            p.Wersjaformularza = wersja;
            p.NIP = program.Firma.NIP;
            p.Status = "Zatwierdzony";
            // Kwota is set only when de_DoZaplaty has a value. Otherwise it keeps whatever value
            // the Podatek instance already held.
            if (d.de_DoZaplaty.HasValue)
                p.Kwota = d.de_DoZaplaty.Value;

            // de_Okres should be a Polish month name, a space, then a year. Any other split count
            // leaves Rok and Miesiac as they were, and an unknown month name leaves Miesiac unset.
            string[] _sokres = d.de_Okres.Split(' ');
            if (_sokres.Length == 2)
            {
                p.Rok = _sokres[1];
                // Lowercasing lets "Marzec" match "marzec", which gives "3". The month numbers are
                // not zero-padded.
                switch (_sokres[0].ToLower())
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

            // The completion date is the return's last update time, formatted with
            // ContextApp.DATE_FORMAT.
            p.DataRealizacji = (d.de_DataAktualizacji).ToString(Meltalix.Business.ContextApp.DATE_FORMAT);
            // Built from Rok and Miesiac, so it is only a full date when the period parsed. For
            // example, month 10 gives a date ending in "-10-01".
            p.DataDeklaracji = string.Format("{0}-{1}-01", p.Rok, p.Miesiac);

            p.NazwaBazy = program.Firma.NazwaProgramFK;

            //data zaplaty ustawiana jako 25 dzień następnego miesiąca
            DateTime next_month = d.de_OkresDo.AddMonths(1);
            // Counts from de_OkresDo, so a quarterly return ending in March is due on 25 April. A
            // return ending in December is due on 25 January.
            p.DataZaplaty = new DateTime(next_month.Year, next_month.Month, 25).ToString(Meltalix.Business.ContextApp.DATE_FORMAT);

            // Unlike Kwota, KwotaDeklaracji is always set, and it falls back to 0 when
            // de_DoZaplaty is null.
            if (d.de_DoZaplaty.HasValue)
                p.KwotaDeklaracji = d.de_DoZaplaty.Value;
            else
                p.KwotaDeklaracji = 0;
        }

        #endregion
    }
}
