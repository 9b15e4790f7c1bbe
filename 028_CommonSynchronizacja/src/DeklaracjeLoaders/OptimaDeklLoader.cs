/*
 * Loads every declaration for one month from an Optima company database and turns each supported
 * kind into a Podatek. LoadPodatnikData first switches the program to the company's Optima login.
 * It then queries the IDs of that month's declaration headers and walks the recordset, loading
 * each declaration in turn. For each declaration, a switch sets the type, template kind,
 * department, form code and variables, and fills amounts through DeklaracjeDaneOptima. Kinds
 * without a case are dropped. Kept items then get a schedule element and the fields common to all
 * kinds through AddItemToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CDNDeklaracje;
using Common.Enums;
using Common.Optima;
using Common.Synchronizacja.Classes;
using Common.UI;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Lang;
using Meltalix.Logic.Core;

namespace Common.Synchronizacja.DeklaracjeLoaders
{
    public class OptimaDeklLoader : DeklLoaderCore
    {        

        /// <summary>
        /// Casts the base class's program field, so passing an IProgramFKClass of another type to
        /// the constructor makes every use of this property throw InvalidCastException.
        /// </summary>
        private OptimaClass Optima
        {
            get { return (OptimaClass)program; }
        }

        public OptimaDeklLoader(IProgramFKClass program, ContextApp contextApp)
            : base(program, contextApp)
        {
        }

        /// <summary>
        /// Returns an empty list when the login switch fails, after showing an error, or when the
        /// query returns no recordset.
        /// </summary>
        public override List<Podatek> LoadPodatnikData(DaneDeklaracji dane_dekl, DateTime okres)
        {
            // The switch must come first, because the queries and declaration loads below run
            // against whichever company is currently selected.
            if (!program.ZmienFirme(dane_dekl.Firma.OptimaLogin, false))
            {
                CommonDialogs.MessageBoxError(string.Format(MainLang.error_login_fk, program.Error));
                return new List<Podatek>();
            }

            program.GetFirmaDane(true);

            // The month is written as six digits, year then zero-padded month. The same string
            // filters the headers here and is passed to GetGrafikElement later.
            string okresStr = okres.ToString("yyyyMM");

            string sql = $"select DkN_DkNID from cdn.DeklNag where DkN_RokMiesiac='{okresStr}'";
            var rs = Optima.GetOptimaValue(sql);
            if (rs == null)
                return new List<Podatek>();

            var podatkiList = new List<Podatek>();

            var deklaracjeDane = new DeklaracjeDaneOptima();

            // MoveNext sits at the end of the body and runs for every record, including kinds that
            // are skipped. Without it, the same row would be read RecordCount times.
            for (int i = 0; i < rs.RecordCount; i++)
            {
                // The first column of the current row is the header ID. The full declaration is
                // loaded by that ID.
                var dekl = Optima.GetDeklaracja(rs.Fields[0].Value.ToString());

                var podatek = new Podatek(dane_dekl);
                // add stays false for any kind not handled in the switch, so that declaration is
                // left out of the result.
                bool add = false;

                switch (dekl.TypDeklar)
                {
                    case TypDeklarEnum.TDkl_CIT:
                        podatek.Elementy = deklaracjeDane.GetCITDane(dekl);
                        podatek.Typ = TypDeklaracji.CIT8;
                        podatek.RodzajSzablonu = RodzajSzablonu.PIT;
                        podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Globalny;
                        add = true;
                        break;
                    // Both PIT-36 variants share this branch and get Typ PIT36_L. TypFormularza
                    // starts as "36" and becomes "36L" only for the linear variant.
                    case TypDeklarEnum.TDkl_PIT36L:
                    case TypDeklarEnum.TDkl_PIT36:
                        {
                            podatek.TypFormularza = "36";
                            podatek.Typ = TypDeklaracji.PIT36_L;
                            podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Globalny;
                            podatek.RodzajSzablonu = RodzajSzablonu.PIT;
                            if (dekl.TypDeklar == TypDeklarEnum.TDkl_PIT36L)
                                podatek.TypFormularza = "36L";
                            podatek.Elementy = deklaracjeDane.GetPit36Dane(dekl);
                            // The local GetPoleDek returns null on failure, so ident_wlasciciela
                            // may be stored as null.
                            object ident = GetPoleDek(dekl, "NIP");
                            podatek.AddZmienna("ident_wlasciciela", ident);
                            add = true;
                            break;
                        }
                    // Unlike the TDkl_VAT7 case, no element dictionary is filled from the
                    // declaration's fields here.
                    case TypDeklarEnum.TDkl_VAT:
                        podatek.Typ = TypDeklaracji.VAT7;
                        podatek.RodzajSzablonu = RodzajSzablonu.VAT;
                        podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                        add = true;
                        break;
                    case TypDeklarEnum.TDkl_VAT7:
                        // The conversion is not inside a try, so a missing or non-numeric "Okres"
                        // ends the whole load with an exception. A value of 2 selects "7K", and
                        // anything else selects "7".
                        int okres2 = Convert.ToInt32(dekl.get_Wartosc("Okres"));

                        if (okres2 == 2)
                            podatek.TypFormularza = "7K";
                        else
                            podatek.TypFormularza = "7";

                        podatek.RodzajSzablonu = RodzajSzablonu.VAT;
                        podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Globalny;
                        podatek.Elementy = deklaracjeDane.GetVat7Dane(dekl);
                        podatek.Typ = TypDeklaracji.VAT7;
                        add = true;
                        break;
                    case TypDeklarEnum.TDkl_ZUS:
                        {
                            podatek.RodzajSzablonu = RodzajSzablonu.PIT4;
                            podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Kadry;
                            // wspolnik is added as false and flipped to true only when the
                            // declaration has an employee.
                            podatek.AddZmienna("wspolnik", false);
                            podatek.AddZmienna("numer", dekl.Numer);
                            // Builds the zero-padded month followed by the year. For example,
                            // Miesiac 5 gives "05" plus the year, and Miesiac 11 gives "11" plus
                            // the year.
                            if (dekl.Miesiac < 10)
                                podatek.AddZmienna("deklaracja", "0" + dekl.Miesiac + dekl.Rok);
                            else
                                podatek.AddZmienna("deklaracja", dekl.Miesiac.ToString() + dekl.Rok);
                            // Any exception here is swallowed. Because wspolnik is set to true
                            // before the history lookup, a failure in that lookup leaves wspolnik
                            // true without ident_wspolnik.
                            try
                            {
                                if (dekl.Pracownik != null)
                                {
                                    podatek.AddZmienna("wspolnik", true);
                                    // The history is taken as of today rather than as of the
                                    // declaration's period.
                                    var hist = dekl.Pracownik.GetHistoriaAktualna(DateTime.Today, 0);
                                    podatek.AddZmienna("ident_wspolnik", hist.NipE);
                                    podatek.ImieNazwisko = dekl.Pracownik.ImieNazwisko;
                                }
                            }
                            catch { }
                            podatek.Typ = TypDeklaracji.PIT4;
                            add = true;
                            break;
                        }
                    case TypDeklarEnum.TDkl_PIT5L:
                    case TypDeklarEnum.TDkl_PIT5:
                        {
                            podatek.RodzajSzablonu = RodzajSzablonu.PIT;
                            podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Globalny;
                            object ident = GetPoleDek(dekl, "NIP");
                            podatek.AddZmienna("ident_wlasciciela", ident);
                            // This placeholder is overwritten further down, once the quarter field
                            // has been read.
                            podatek.AddZmienna("kwartal", false);
                            try
                            {
                                // If there is no employee, the exception is caught and
                                // ImieNazwisko keeps its previous value.
                                podatek.ImieNazwisko = dekl.Pracownik.ImieNazwisko;
                            }
                            catch { }
                            podatek.TypFormularza = "5";
                            if (dekl.TypDeklar == TypDeklarEnum.TDkl_PIT5L)
                                podatek.TypFormularza = "5L";
                            podatek.Elementy = deklaracjeDane.GetPit5Dane(dekl);
                            // Quarterly flag is true whenever KwartalString is non-empty.
                            podatek.Zmienne["kwartal"] = !String.IsNullOrEmpty(GetPoleDek(dekl, "KwartalString")?.ToString());
                            podatek.Typ = TypDeklaracji.PIT5_L;
                            add = true;
                            break;
                        }
                    // PPE and PPO share this branch, with form code "28" and type PPERyczalt.
                    case TypDeklarEnum.TDkl_PPE:
                    case TypDeklarEnum.TDkl_PPO:
                        {
                            podatek.RodzajSzablonu = RodzajSzablonu.PIT;
                            podatek.TypFormularza = "28";
                            podatek.Typ = TypDeklaracji.PPERyczalt;
                            podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Globalny;
                            podatek.Elementy = deklaracjeDane.GetPPEDane(dekl);
                            object ident = GetPoleDek(dekl, "NIP");
                            podatek.AddZmienna("ident_wlasciciela", ident);
                            add = true;
                            break;
                        }
                    case TypDeklarEnum.TDkl_Vat9M:
                        {
                            podatek.RodzajSzablonu = RodzajSzablonu.VAT;
                            podatek.Elementy = deklaracjeDane.GetVat9MDane(dekl);
                            podatek.Typ = TypDeklaracji.VAT_9M;
                            podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Globalny;
                            add = true;
                            break;
                        }
                    // The amount is set directly from the declaration total, and no element
                    // dictionary is filled for this kind.
                    case TypDeklarEnum.TDkl_IFT2R:
                        {
                            podatek.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                            podatek.Typ = TypDeklaracji.Ift2R;
                            podatek.Kwota = dekl.KwotaCalkowita;
                            podatek.RodzajSzablonu = RodzajSzablonu.Ift2R;
                            add = true;
                            break;
                        }
                }

                // Only handled kinds reach this point. The schedule element is looked up by
                // session, company, month string and type, and then the common fields are filled.
                if (add)
                {
                    podatek.GrafikElement = GetGrafikElement(ContextApp.DbSession, dane_dekl.Firma, okresStr, podatek.Typ);
                    AddItemToList(dekl, podatek);
                    podatkiList.Add(podatek);
                }

                rs.MoveNext();
            }

            return podatkiList;
        }

        /// <summary>
        /// Fills the fields shared by every kind: symbol, number, version, company NIP, tax office,
        /// status, period, dates and total. If the total is zero, it uses the amounts of the linked
        /// cash and bank events instead.
        /// </summary>
        private void AddItemToList(IDeklaracja2 d, Podatek p)
        {
            // This cast is outside any try, so a payment object of another type ends the whole
            // load with an exception.
            var doki = (OP_KASBOLib.PlatnoscDokumentu)d.PlatnoscDokumentu;
            p.Deklaracja = d.Symbol;
            p.NumerDeklaracji = d.NumerPelny;
            p.Wersjaformularza = d.Wersja;
            p.NIP = program.Firma.NIP;
            try
            {
                // A declaration without a readable entity gets "Nie dotyczy" as its tax office.
                p.UrzadSkarbowy = d.Podmiot.NazwaPelna;
            }
            catch
            {
                p.UrzadSkarbowy = "Nie dotyczy";
            }
            // Only the value 1 counts as approved; any other value is reported as "Bufor".
            p.Status = d.Zatwierdzony == 1 ? "Zatwierdzony" : "Bufor";
            p.Kwota = d.KwotaCalkowita;

            p.Rok = d.Rok.ToString();
            // Miesiac is not zero-padded, so DataDeklaracji for month 3 becomes the year followed
            // by "-3-01", not "-03-01".
            p.Miesiac = d.Miesiac.ToString();

            try
            {
                // If DataDok throws, the date is taken from the object cast to DeklaracjaClass.
                // That cast is not guarded and can throw as well.
                p.DataRealizacji = d.DataDok.ToString(Meltalix.Business.ContextApp.DATE_FORMAT);
            }
            catch
            {
                var dl = (DeklaracjaClass)d;
                p.DataRealizacji = dl.Date.ToString(Meltalix.Business.ContextApp.DATE_FORMAT);
            }
            p.DataDeklaracji = string.Format("{0}-{1}-01", p.Rok, p.Miesiac);
            p.NazwaBazy = program.Firma.NazwaProgramFK;
            p.IdDek = d.ID;
            p.DataZaplaty = d.Termin.ToString(Meltalix.Business.ContextApp.DATE_FORMAT);
            p.Zaplacono = false;
            // The "Kwota" element is seeded with zero and then given each cash and bank event's
            // amount through AddElement.
            p.AddElement("Kwota", decimal.Zero);
            foreach (OP_KASBOLib.ZdarzenieKB document in doki.ZdarzeniaKB)
            {
                p.AddElement("Kwota", document.Kwota);
            }

            // Used only when the declaration's own total is zero. A positive element value
            // replaces Kwota, while a zero or negative value leaves it at zero.
            if (p.Kwota == decimal.Zero && p.Elementy.ContainsKey("Kwota"))
            {
                var kwotaZdarzen = p.Elementy["Kwota"];
                if (kwotaZdarzen > decimal.Zero)
                    p.Kwota = kwotaZdarzen;
            }
        }

        /// <summary>
        /// Returns the raw value without converting it, unlike the decimal helper in
        /// DeklaracjeDaneOptima. Any exception gives null.
        /// </summary>
        private object GetPoleDek(IDeklaracja2 d, string pole)
        {
            try
            {
                return d.get_Wartosc(pole);
            }
            catch
            {
                return null;
            }
        }
    }
}
