/*
 * Converts a JPK file, loaded through JPK.V2.JPK, into sale VAT register entries, one per
 * SprzedazWiersz row; Load must run first because ToRejestr reads the loaded jpk field.
 */
using Common.Migrations.Classes;
using Common.Migrations.Interfaces;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System.Linq;

namespace Common.Migrations.RvatConverters.JPK2Optima
{
    public class JpkRvatMain : MainRejestrVatConverterCore, IRejestrVatMigration
    {
        private JPK.V2.JPK jpk;

        public JpkRvatMain(IProgramFKClass program) : base(program)
        {
        }

        public void Load(string file)
        {
            jpk = JPK.V2.JPK.LoadFromFile(file);
            ToRejestr();
        }

        public void ToRejestr()
        {
            // The contractor number fills both Akronim and NIP, and the issue date also serves as
            // the payment date.
            foreach (var row in jpk.SprzedazWiersz)
            {
                var rejestr = new RejestrVatItem
                {
                    TypRejestru = Common.Enums.TypRejestru.Sprzedaz,
                    NumerDokumentu = row.DowodSprzedazy,
                    Kontrahent = new KontrahentItem()
                    {
                        Akronim = row.NrKontrahenta,
                        NIP = row.NrKontrahenta
                    },
                    RozliczacWDeklaracjiVat = true,
                    DataZaplaty = row.DataWystawienia
                };
                rejestr.Kontrahent.UstawNazwe(row.NazwaKontrahenta);

                // K_13 holds 0% net with no VAT; K_15/K_16, K_17/K_18 and K_19/K_20 are net and
                // VAT at 5%, 8% and 23%.
                AddPozycja(rejestr, row.K_13, 0.00M, 0.00M);

                AddPozycja(rejestr, row.K_15, row.K_16, 5.00M);

                AddPozycja(rejestr, row.K_17, row.K_18, 8.00M);

                AddPozycja(rejestr, row.K_19, row.K_20, 23.00M);

                rejestry.Add(rejestr);
                
            }
        }

        /// <summary>
        /// Skips rates whose net is zero. The rate ID is found by numeric value, and gross is net
        /// plus VAT, for example 100 + 23 = 123.
        /// </summary>
        private void AddPozycja(RejestrVatItem r, decimal netto, decimal vat, decimal stawka_vat)
        {
            if (netto == 0) return;
            var p = new PozycjaRejestruItem
            {
                Netto = netto,
                VAT = vat,
            };
            var tmp = program.NazwyStawekVat.FirstOrDefault(a => a.Wartosc == stawka_vat);
            if(tmp != null)
            {
                p.IDStawkaVat = System.Convert.ToInt32(tmp.ID); 
            }
            p.Brutto = netto + vat;
            r.Pozycje.Add(p);
        }

    }
}
