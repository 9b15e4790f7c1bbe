/*
 * Loads one company's tax declarations for one month from Enova and turns each supported kind into
 * a Podatek. LoadPodatnikData switches the program to the company, opens a session, scans every
 * declaration and keeps those whose period matches. A switch on the declaration type fills the
 * type-specific fields, using DeklaracjaDaneEnova for the amount dictionaries. AddItemToList then
 * adds the fields that all types share. The program must be an EnovaClass, because the cast throws
 * otherwise.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Logic.Core;
using Soneta.Business;
using Soneta.Deklaracje;
using Soneta.Deklaracje.PIT;
using Soneta.Deklaracje.VAT;
using Soneta.Deklaracje.ZUS;
using Soneta.Kadry;
using Soneta.Types;
using System;
using System.Collections.Generic;

namespace Common.Enova.Logic
{
    using Classes;
    public class EnovaDeklLoader : DeklLoaderCore
    {
        
        public EnovaDeklLoader(IProgramFKClass program, IContextApp contextApp):base(program,contextApp)
        {

        }

        public override List<Podatek> LoadPodatnikData(DaneDeklaracji dane_dekl, DateTime okres)
        {
            // When switching to the company fails, the method returns an empty list rather than
            // throwing.
            if (!program.ZmienFirme(dane_dekl.Firma.OptimaLogin, false))
            {
                return new List<Podatek>();
            }

            EnovaClass bs = (EnovaClass)program;

            List<Podatek> result = new List<Podatek>();
            // Only the year and month of okres are used, so any day within a month selects the
            // same declarations.
            YearMonth ym = new YearMonth(okres.Year, okres.Month);

            using (Session s = bs.Enova.CreateSession(true, false))
            {
                DeklaracjeModule dm = DeklaracjeModule.GetInstance(s);
                DeklaracjaDaneEnova evdata = new DeklaracjaDaneEnova();
                // Every declaration in the module is enumerated and filtered in memory by
                // RokMiesiac. The session is only read from here.
                foreach (Soneta.Deklaracje.Deklaracja d in dm.Deklaracje)
                {
                    if (d.RokMiesiac == ym)
                    {
                        
                        // add stays false for any type the switch does not handle, so such
                        // declarations never reach the result.
                        bool add = false;
                        Podatek p = new Podatek(dane_dekl);
                        switch (d.Typ)
                        {
                            case Soneta.Deklaracje.TypDeklaracji.VAT7: //VAT 7
                                VAT7 vat7 = (VAT7)d;
                                p.Typ = Common.Enums.TypDeklaracji.VAT7;
                                p.Kwota = vat7.Wartosc.Value;
                                p.UrzadSkarbowy = vat7.UrządSkarbowy;
                                p.Elementy = evdata.GetVat7Dane(vat7);
                                add = true;
                                break;
                            // For CIT only Typ and Elementy are set in this branch. Kwota and
                            // UrzadSkarbowy are not assigned here.
                            case Soneta.Deklaracje.TypDeklaracji.CIT:
                                p.Typ = Common.Enums.TypDeklaracji.CIT8;
                                p.Elementy = evdata.GetCITDane(d);
                                add = true;
                                break;
                            // PIT4 gets an amount and a tax office but no Elementy dictionary.
                            case Soneta.Deklaracje.TypDeklaracji.PIT4:
                                PIT4 pit4 = (PIT4)d;
                                p.Typ = Common.Enums.TypDeklaracji.PIT;
                                p.UrzadSkarbowy = pit4.UrządSkarbowy;
                                p.Kwota = pit4.Wartosc.Value;
                                add = true;
                                break;
                            case Soneta.Deklaracje.TypDeklaracji.DRA:
                                DRA dra = (DRA)d;
                                p.Typ = Common.Enums.TypDeklaracji.ZUS_DRA;
                                // The partner flag is added as false first, so it exists even when
                                // no owner is found or GetWłaściciel throws. That exception is
                                // swallowed, and the declaration is still added.
                                p.AddZmienna("wspolnik", false);
                                p.AddZmienna("numer", d.Numer);
                                p.AddZmienna("deklaracja", dra.Ident);
                                p.Elementy = evdata.GetZusDRA(dra);
                                p.Kwota = dra.Wartosc.Value;
                                // For DRA, the office field holds the name of the declaration's
                                // subject.
                                p.UrzadSkarbowy = dra.Podmiot.Nazwa;
                                try
                                {
                                    PracHistoria wl = dra.GetWłaściciel();
                                    if (wl != null)
                                    {
                                        p.AddZmienna("wspolnik", true);
                                        p.AddZmienna("ident_wspolnik", wl.NIP);
                                    }
                                }
                                catch { }
                                add = true;
                                break;
                            case Soneta.Deklaracje.TypDeklaracji.PIT5:
                            case Soneta.Deklaracje.TypDeklaracji.PIT5L:
                                p.Typ = Common.Enums.TypDeklaracji.PIT5_L;
                                PIT5 d5 = (PIT5)d;
                                // The owner is taken as of today's date, not as of the
                                // declaration's period.
                                object nip = d5.Wlasciciel[Date.Today].NIP;
                                p.AddZmienna("ident_wlasciciela", nip);
                                // PIT5 and PIT5L share one branch. TypFormularza starts as "5" and
                                // changes to "5L" only for PIT5L.
                                p.TypFormularza = "5";
                                if (d.Typ == Soneta.Deklaracje.TypDeklaracji.PIT5L)
                                {
                                    p.TypFormularza = "5L";
                                }
                                p.Elementy = evdata.GetPit5Dane(d5);
                                // Here the amount is DoZaplaty, whereas the VAT7, PIT4 and DRA
                                // branches use Wartosc.
                                p.Kwota = d5.DoZaplaty;
                                p.UrzadSkarbowy = d5.UrządSkarbowy;
                                add = true;
                                break;
                        }

                        if (add)
                        {
                            // The common fields are filled only for kept declarations, just before
                            // the Podatek joins the result.
                            AddItemToList(d, p);
                            result.Add(p);
                        }
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Fills the fields that every kept declaration shares. The form version is the integer
        /// between the first "(" and the first ")" of the symbol. For example, "ABC(3)" gives
        /// indexA 3 and indexZ 5, so Substring(4, 1) returns "3" and the version is 3.
        /// </summary>
        private void AddItemToList(Soneta.Deklaracje.Deklaracja d, Podatek p)
        {
            string fs = d.Symbol;
            int indexA = fs.IndexOf("(");
            int indexZ = fs.IndexOf(")");
            p.Deklaracja = d.Symbol;
            try
            {
                // Without parentheses both indexes are -1, and Substring(0, -1) throws. That case
                // and a non-numeric version are both caught, and Wersjaformularza is left unset.
                p.Wersjaformularza = Convert.ToInt32(fs.Substring(indexA + 1, indexZ - indexA - 1));
            }
            catch
            {

            }
            p.NumerDeklaracji = d.Numer.NumerPelny;
            // The NIP and the database name come from the program's current company, which
            // LoadPodatnikData switched to, not from the declaration itself.
            p.NIP = program.Firma.NIP;
            if (d.Zatwierdzona)
            {
                p.Status = "Zatwierdzony";
            }
            else
            {
                p.Status = "Bufor";
            }
            p.Rok = d.Rok.ToString();
            p.Miesiac = d.RokMiesiac.Month.ToString();
            p.DataRealizacji = d.Data.ToString();
            p.NazwaBazy = program.Firma.NazwaProgramFK;
            p.DataZaplaty = d.DataRozliczenia.ToString();
        }
    }
}
