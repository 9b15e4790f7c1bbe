/*
 * Converts Symfonia cash reports into cash and bank entries. Load reads every "Kontrahent" block
 * and every "Z oddziału. Dok. pieniężny" report, whose constructor collects its "Handel_RL"
 * settlements. It matches each report to a contractor by ID_Knt and then calls ToZapisKB.
 * ToZapisKB writes one ZapisKBItem per settlement into the inherited zapisy_kb list. Each entry
 * takes its date, type and contractor from the report and its amount and numbers from the
 * settlement.
 */
using Common.Migrations.Classes;
using Common.Migrations.Helpers;
using Common.Migrations.Interfaces;
using Common.Migrations.Symfonia;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System.Collections.Generic;
using System.Linq;

namespace Common.Migrations.ZapisyKBConverters.Symfonia2Optima
{
    public class SymfoniaZapisyKBMain : MainZapisKBConverterCore, IZapisKBMigration
    {
        /// <summary>
        /// Contractors are kept as Symfonia items and converted only when an entry is built, via
        /// AddPodmiot.
        /// </summary>
        private List<SymfoniaKontrahentItem> kontrahenci;
        private List<SymfoniaRaportPlatnosciItem> raporty;

        public SymfoniaZapisyKBMain(IProgramFKClass program)
            : base(program)
        {
        }

        public void Load(string file)
        {
            kontrahenci = new List<SymfoniaKontrahentItem>();

            string[] ls = Helper.GetFileLines(file, 1250);
            List<ResultValues> l = Helper.FindEnd("Kontrahent", ls);
            foreach (ResultValues item in l)
            {
                SymfoniaKontrahentItem q = new SymfoniaKontrahentItem(item.CurrentLines.ToArray());
                q.LoadData();
                kontrahenci.Add(q);
            }

            raporty = new List<SymfoniaRaportPlatnosciItem>();

            // The block name must match exactly, including spaces and Polish characters, or no
            // reports are found.
            l = Helper.FindEnd("Z oddziału. Dok. pieniężny", ls);
            foreach (ResultValues item in l)
            {
                // Settlements are read in the constructor from the report's full lines, before
                // LoadData fills the report header.
                SymfoniaRaportPlatnosciItem raport = new SymfoniaRaportPlatnosciItem(item.CurrentLines.ToArray(), item.Lines.ToArray());
                raport.LoadData();

                //szukamy kontrahenta
                raport.Kontrahent = kontrahenci.FirstOrDefault(q => q.ID == raport.ID_Knt);
                raporty.Add(raport);
            }

            ToZapisKB();
        }

        /// <summary>
        /// One entry is made per settlement, so a report with three Handel_RL blocks gives three
        /// entries and a report with none gives none.
        /// </summary>
        public void ToZapisKB()
        {
            //w symfonii płatności to raport + rozliczenia
            //w optimie to oddzielne byty
            foreach (SymfoniaRaportPlatnosciItem r in raporty)
            {
                foreach (SymfoniaHandelRL h in r.HandelRL)
                {
                    ZapisKBItem z = new ZapisKBItem
                    {
                        Podmiot = AddPodmiot(r.Kontrahent),
                        IdRaportKB = r.ID,
                        Data = r.Data,
                        Kwota = System.Math.Round(h.Kwota, 2),
                        TypDokumentu = r.TypDokumentu,
                        KodDok = r.KodSystemowy,
                        Termin = r.Termin
                    };

                    // KP and KW swap the meaning of kod1 and kod2. When Wyplata is neither 0 nor
                    // 1, TypDokumentu is empty and both numbers stay unset.
                    switch (r.TypDokumentu.ToUpper())
                    {
                        //KP
                        case "KP":
                            z.NumerObcy = h.Kod2;
                            z.NumerDokKasowego = h.Kod1;
                            break;
                        //KW
                        case "KW":
                            z.NumerObcy = h.Kod1;
                            z.NumerDokKasowego = h.Kod2;
                            break;
                    }

                    zapisy_kb.Add(z);
                }
            }
        }

        /// <summary>
        /// Returns null for a missing contractor. A new KontrahentItem is built each call, so
        /// entries for the same contractor get separate objects, and the Symfonia ID is not copied.
        /// </summary>
        private KontrahentItem AddPodmiot(SymfoniaKontrahentItem knt)
        {
            KontrahentItem k = new KontrahentItem();
            if (knt == null) return null;

            k.NIP = knt.Nip;
            k.Akronim = knt.Nip;
            k.UstawNazwe(knt.Nazwa);
            k.Email = knt.Email;
            k.KodPocztowy = knt.KodPocztowy;
            k.Miejscowosc = knt.Miejscowosc;
            k.Wojewodztwo = knt.Rejon;
            k.Telefon = knt.Telefon1;
            k.Ulica = knt.Ulica;
         
            return k;
        }
    }
}
