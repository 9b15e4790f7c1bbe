/*
 * Loads one company's tax declarations for a month into Podatek items. LoadPodatnikData switches
 * the program to the company, queries the declaration IDs whose RokMiesiac matches the month,
 * fetches each declaration and, by its TypDeklar, sets form type, template, department and the
 * DeklaracjaItem mapped by DeklaracjeExt. Only recognised kinds then pass through GrafikInit and
 * AddItemToList, which copies the common header, status, dates and amounts. A failed company
 * switch shows an error box and yields an empty list.
 */
using System;
using System.Collections.Generic;
using ADODB;
using Common.Enums;
using CDNDeklaracje;
using CDNPrac;
using Common.Optima.Deklaracje;
using Common.Optima.Ext;
using Common.UI;
using Meltalix.Business;
using Meltalix.Data.DeklItems;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Lang;
using Meltalix.Logic.Core;
using OP_KASBOLib;

namespace Common.Optima.Deklaracje
{
    public class OptimaDeklLoader : DeklLoaderCore
    {
        private OptimaClass Optima => (OptimaClass)program;

        public OptimaDeklLoader(IProgramFKClass program,ContextApp contextApp)
            : base(program, contextApp)
        {
            
        }

        /// <summary>
        /// Returns an empty list when the switch fails or the query gives no recordset; otherwise
        /// one Podatek per recognised declaration, in recordset order.
        /// </summary>
        public override List<Podatek> LoadPodatnikData(DaneDeklaracji dane_dekl, DateTime okres)
        {
 
            if (!program.ZmienFirme(dane_dekl.Firma.OptimaLogin))
            {
                CommonDialogs.MessageBoxError(String.Format(MainLang.error_login_fk, program.Error));
                return new List<Podatek>();
            }

            // Runs after the switch and before the loop, where AddItemToList reads program.Firma.
            program.GetFirmaDane();
            // Year then zero-padded month, day dropped, so any day of a month gives the same key
            // for DkN_RokMiesiac.
            string rokmiesiac = okres.ToString("yyyyMM");

            string sql_query = "select DkN_DkNID from cdn.DeklNag where DkN_RokMiesiac='" + rokmiesiac + "'";

            Recordset rs = Optima.GetOptimaValue(sql_query);

            if (rs == null)
            {
                return new List<Podatek>();
            }

            List<Podatek> lista = new List<Podatek>();

            // Each pass reads Fields[0] of the current row; MoveNext at the end runs for skipped
            // kinds too, which keeps the loop from reading the same row again.
            for (int i = 0; i < rs.RecordCount; i++)
            {
                IDeklaracja2 d = ((OptimaClass)program).GetDeklaracja(rs.Fields[0].Value.ToString());
                Podatek p = new Podatek(dane_dekl);
    
               
                // Kinds outside the switch leave this false, so those declarations are dropped
                // without GrafikInit.
                bool is_added = false;

                switch (d.TypDeklar)
                {
                    case TypDeklarEnum.CIT:
                        p.DeklaracjaItem = d.GetCITDane();
                        p.Typ = TypDeklaracji.CIT8;
                        p.RodzajSzablonu = RodzajSzablonu.CIT;
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                        is_added = true;
               
                        break;
                    // Both kinds share one mapping; only TypFormularza becomes "36L" for PIT36L.
                    case TypDeklarEnum.PIT36:
                    case TypDeklarEnum.PIT36L:
                        p.TypFormularza = "36";
                        p.Typ = TypDeklaracji.PIT;
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                        p.RodzajSzablonu = RodzajSzablonu.PIT;

                        if (d.TypDeklar == TypDeklarEnum.PIT36L)
                        {
                            p.TypFormularza = "36L";
                        }
                        p.DeklaracjaItem = d.GetPit36Dane();

                        // The local GetPoleDek returns the raw value or null, so ident_wlasciciela
                        // may be null.
                        object nip = GetPoleDek(d, "NIP");

                        p.AddZmienna("ident_wlasciciela", nip);
                        is_added = true;

                        break;
                    // No DeklaracjaItem or TypFormularza is set for this kind.
                    case TypDeklarEnum.PIT4R:
                        p.Typ = TypDeklaracji.PIT4;
                        p.RodzajSzablonu = RodzajSzablonu.PIT4;
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Kadry;
                        is_added = true;
                        break;

                    case TypDeklarEnum.VAT7:
                        // The Okres field converted to 2 selects "7K"; any other number gives "7".
                        if (Convert.ToInt32(d.Wartosc["Okres"]) == 2)
                        {
                            p.TypFormularza = "7K";
                        }
                        else
                        {
                            p.TypFormularza = "7";
                        }
                        
                        p.RodzajSzablonu = RodzajSzablonu.VAT;
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                        p.DeklaracjaItem = d.GetVat7Dane();
                        p.Typ = TypDeklaracji.VAT7;
                        
                        is_added = true;
                        break;

                    case TypDeklarEnum.PIT11:
                        p.RodzajSzablonu = RodzajSzablonu.Pit11;
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Kadry;

                        // wspolnik starts false and gets a second AddZmienna call with true below
                        // only when Pracownik is present.
                        p.AddZmienna("wspolnik", false);
                        p.AddZmienna("numer", d.Numer);

                        // Month padded to two digits then Rok: Miesiac 3 gives "03" followed by
                        // Rok, Miesiac 11 gives "11" followed by Rok.
                        if (d.Miesiac < 10)
                        {
                            p.AddZmienna("deklaracja", "0" + d.Miesiac + d.Rok);
                        }
                        else
                        {
                            p.AddZmienna("deklaracja", d.Miesiac.ToString() + d.Rok.ToString());
                        }

                        // Any failure here, including from GetHistoriaAktualna, is swallowed so
                        // the declaration is still added; the history is taken as of today, not
                        // the declaration month.
                        try
                        {
                            if (d.Pracownik != null)
                            {
                                p.AddZmienna("wspolnik", true);
                                var historia = d.Pracownik.GetHistoriaAktualna(DateTime.Today);
                                p.AddZmienna("ident_wspolnik", historia.NipE);
                                p.ImieNazwisko = d.Pracownik.ImieNazwisko;
                            }
                        }
                        catch
                        {
                        }


                        p.Typ = TypDeklaracji.PIT11;
                        is_added = true;
                        break;

                    case TypDeklarEnum.PIT5:
                    case TypDeklarEnum.PIT5L:
                        p.RodzajSzablonu = RodzajSzablonu.PIT;
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                        object nip2 = GetPoleDek(d, "NIP");
                        p.AddZmienna("ident_wlasciciela", nip2);
                        p.AddZmienna("kwartal", false);

                        // A null Pracownik throws inside the try and leaves ImieNazwisko unset.
                        try
                        {
                            p.ImieNazwisko = d.Pracownik.ImieNazwisko;
                        }
                        catch
                        {
                        }
                       
                        

                        p.TypFormularza = "5";
                        if (d.TypDeklar == TypDeklarEnum.PIT5L)
                        {
                            p.TypFormularza = "5L";
                        }

                        p.DeklaracjaItem = d.GetPit5Dane();
                        // Overwrites kwartal: true when the KwartalString field has non-empty
                        // text, false when it is empty or missing.
                        p.Zmienne["kwartal"] = !string.IsNullOrEmpty(GetPoleDek(d, "KwartalString")?.ToString());
                        p.Typ = TypDeklaracji.PIT5_L;
                        is_added = true;
                        break;

                    case TypDeklarEnum.PPE:
                    case TypDeklarEnum.PPEKor:
                        p.RodzajSzablonu = RodzajSzablonu.PIT;
                        p.TypFormularza = "28";
                        p.Typ = TypDeklaracji.PPERyczalt;
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                        p.DeklaracjaItem = d.GetPPEDane();

                        object nip3 = GetPoleDek(d, "NIP");
                        p.AddZmienna("ident_wlasciciela", nip3);

                        is_added = true;

                        break;

                    // No TypFormularza here; amounts come from the Vat9M mapping.
                    case TypDeklarEnum.VatKor:

                        p.RodzajSzablonu = RodzajSzablonu.VAT;
                        p.DeklaracjaItem = d.GetVat9MDane();
                        p.Typ = TypDeklaracji.VAT_9M;
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Ksiegowosc;
                        is_added = true;
                        break;

                    case TypDeklarEnum.INNA:
                        p.TypDeklaracjiDzial = TypDeklaracjiDzialFirmy.Kadry;

                        p.Typ = TypDeklaracji.OPLATY;
                        // AddItemToList later assigns Kwota again from the same KwotaCalkowita.
                        p.Kwota = d.KwotaCalkowita;
                        p.RodzajSzablonu = RodzajSzablonu.Oplaty;
                        is_added = true;

                        break;
                }



                if (is_added)
                {
                    GrafikInit(p, dane_dekl.Firma, rokmiesiac); 
                    AddItemToList(d, p);
                    lista.Add(p);
                }

                rs.MoveNext();
            }

          
            return lista;
        }

        /// <summary>
        /// Copies the fields common to every kind; it runs after the switch, so its Kwota
        /// overwrites any kind-specific one.
        /// </summary>
        private void AddItemToList(IDeklaracja2 d, Podatek p)
        {
            // The hard cast throws when PlatnoscDokumentu is of another type.
            PlatnoscDokumentu platnosc = (PlatnoscDokumentu)d.PlatnoscDokumentu;
            
            p.Deklaracja = d.Symbol;
            p.NumerDeklaracji = d.NumerPelny;

            p.Wersjaformularza = d.Wersja;
            p.NIP = program.Firma.NIP;
            
            try
            {
                // A missing or failing Podmiot gives "Nie dotyczy".
                p.UrzadSkarbowy = d.Podmiot.NazwaPelna;
            }
            catch
            {
                p.UrzadSkarbowy = "Nie dotyczy";
            }

            // Only Zatwierdzony equal to 1 counts as approved; any other value shows "Bufor".
            p.Status = d.Zatwierdzony == 1 ? "Zatwierdzony" : "Bufor";
            p.Kwota = d.KwotaCalkowita;
            p.Rok = d.Rok.ToString();
            p.Miesiac = d.Miesiac.ToString();

            try
            {
                // If DataDok fails, the date falls back to the Date of the concrete
                // DeklaracjaClass.
                p.DataRealizacji = d.DataDok.ToString(ContextApp.DATE_FORMAT);
            }
            catch
            {
                var ddek = (DeklaracjaClass) d;
                p.DataRealizacji = ddek.Date.ToString(ContextApp.DATE_FORMAT);
            }

            // Month is not padded: Miesiac 3 gives Rok followed by "-3-01".
            p.DataDeklaracji = $"{p.Rok}-{p.Miesiac}-01";
    
            p.NazwaBazy = program.Firma.NazwaProgramFK;
            p.IdDek = d.ID;
            p.DataZaplaty = d.Termin.ToString(ContextApp.DATE_FORMAT);

            p.Zaplacono = false;

            // Leaves KwotaDeklaracji at the last event's Kwota; with no events it keeps its
            // earlier value.
            foreach (ZdarzenieKB z in platnosc.ZdarzeniaKB)
            {
                p.KwotaDeklaracji = z.Kwota;
            }

            // Falls back to the payment amount: Kwota 0 with a last event of 150 makes Kwota 150.
            if (p.Kwota == 0 && p.KwotaDeklaracji > 0)
            {
                decimal k = p.KwotaDeklaracji;

                if (k > 0)
                {
                    p.Kwota = k;
                }
            }

        }

        /// <summary>
        /// Returns the raw field object or null, unlike the decimal version in DeklaracjeExt.
        /// </summary>
        private object GetPoleDek(IDeklaracja2 d, string pole)
        {
            try
            {
                return d.Wartosc[pole];
            }
            catch
            {
                return null;
            }
        }
    }
}
