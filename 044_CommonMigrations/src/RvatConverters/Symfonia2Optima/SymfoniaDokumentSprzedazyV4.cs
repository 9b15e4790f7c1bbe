/*
 * Reads a version 4 Symfonia sales document, its single-rate "Rejestr" block and its "Dane
 * nabywcy" buyer block, and turns them into a VAT register entry. The constructor loads both
 * blocks from the full lines before the caller runs LoadData for the header. KontrahentId comes
 * from the buyer's "khid", not from a header key. GetRejestrVatItem always builds a sale and adds
 * at most one position.
 */
using Common.Enums;
using Common.Migrations.Classes;
using Common.Migrations.Helpers;
using Common.Migrations.Symfonia;
using Meltalix.Data.Interfaces;
using Meltalix.Data.ProgramFkItems;
using System;

namespace Common.Migrations.RvatConverters.Symfonia2Optima
{
    /// <summary>
    /// obsługa dokumentu sprzedaży w Symfonii
    /// </summary>
    public class SymfoniaDokumentSprzedazyV4 : SymfoniaDokumentSprzedazyCore, ISymfoniaItem
    {
        /// <summary>
        /// Stays null when no "Rejestr" block is found, which leaves the register entry without
        /// positions.
        /// </summary>
        protected SymfoniaRejestrV4 rejestr;

        /// <summary>
        /// numer dokumentu
        /// </summary>
        [SymfoniaElement("FK nazwa")]
        public string NumerDok { get; set; } = string.Empty;

        /// <summary>
        /// data wystawienia
        /// </summary>
        [SymfoniaElement("dataWystawienia")]
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// termin płatności
        /// </summary>
        [SymfoniaElement("terminPlatnosci")]
        public DateTime Termin { get; set; } = DateTime.MinValue;

        /// <summary>
        /// opis
        /// </summary>
        [SymfoniaElement("opis")]
        public string Opis { get; set; } = string.Empty;

        /// <summary>
        /// numer obcy
        /// </summary>
        [SymfoniaElement("kod_obcy")]
        public string NumerObcy { get; set; } = string.Empty;

        /// <summary>
        /// forma płatności
        /// </summary>
        private string forma_paltnosci = string.Empty;

        /// <summary>
        /// Only the first space-separated word is kept, lower-cased, so "Gotówka PLN" becomes
        /// "gotówka".
        /// </summary>
        [SymfoniaElement("forma_platnosci")]
        public string FormaPlatnosci
        {
            get
            {
                string[] ms = forma_paltnosci.Split(' ');
                if (ms.Length >= 1)
                {
                    return ms[0].ToLower();
                }
                else
                    return string.Empty;
            }
            set { forma_paltnosci = value; }
        }

        /// <summary>
        /// dane rejestru
        /// </summary>
        public SymfoniaRejestrV4 Rejestr
        {
            get { return rejestr; }
        }

        public SymfoniaNabywcaItem Nabywca { get; set; }

        /// <summary>
        /// Only the first "Rejestr" block is used.
        /// </summary>
        public SymfoniaDokumentSprzedazyV4(string[] lines, string[] all_lines)
            : base(lines)
        {
            //rejestr
            var r = Helper.FindEnd("Rejestr", all_lines);
            if (r.Count > 0)
            {
                rejestr = new SymfoniaRejestrV4(r[0].CurrentLines.ToArray());
                rejestr.LoadData();
            }

            // Every buyer block is loaded in turn, so with several blocks the last one sets
            // Nabywca and KontrahentId. With none, KontrahentId stays -1 and no contractor will
            // match.
            r = Helper.FindEnd("Dane nabywcy", all_lines);
            foreach(ResultValues rs in r)
            {
                Nabywca = new SymfoniaNabywcaItem(rs.CurrentLines.ToArray());
                Nabywca.LoadData();
                // KontrahentId has no SymfoniaElement attribute, so the caller's later LoadData
                // does not overwrite this value.
                KontrahentId = Nabywca.ID;
            }
        }

        /// <summary>
        /// Unlike version 3, the type is fixed to sale and NumerDokumentu is never replaced by the
        /// foreign number.
        /// </summary>
        public override RejestrVatItem GetRejestrVatItem(IProgramFKClass program)
        {
            RejestrVatItem rejestr = new RejestrVatItem();
            rejestr.NumerDokumentu = NumerDok;
            rejestr.DataZaplaty = Data;
            rejestr.TypRejestru = TypRejestru.Sprzedaz;
            rejestr.Kontrahent = KontrahentItem;
            rejestr.FormaPlatnosci = FormaPlatnosci;
            rejestr.RozliczacWDeklaracjiVat = true;
            rejestr.Termin = Termin;
            rejestr.NumerObcy = NumerObcy;

            // Only the one rate group exists here. It adds no position when netto is 0 or its rate
            // has no matching name.
            if (Rejestr != null)
                AddPozycja(program, rejestr, Rejestr.Netto1, Rejestr.Vat1, Rejestr.Brutto1, Rejestr.Stawka1);
          
            return rejestr;
        }
    }
}
