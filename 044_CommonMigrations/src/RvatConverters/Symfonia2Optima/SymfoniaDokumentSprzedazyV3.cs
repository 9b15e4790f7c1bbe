/*
 * Reads a version 3 Symfonia document together with its "Rejestr" block, which holds up to four
 * rate groups. It turns both into a VAT register entry. The constructor loads the register block
 * from the document's full lines. The caller's LoadData then fills the header properties and,
 * through KntID, the KontrahentId that the caller uses to attach the contractor. GetRejestrVatItem
 * chooses sales or purchase from RodzajDok and adds one position per non-zero rate group.
 */
using Common.Enums;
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
    public class SymfoniaDokumentSprzedazyV3 : SymfoniaDokumentSprzedazyCore, ISymfoniaItem
    {
        /// <summary>
        /// -1 stays when the record has no "khid" key.
        /// </summary>
        private int knt_id = -1;
        
        /// <summary>
        /// Stays null when the document has no "Rejestr" block; GetRejestrVatItem then returns an
        /// entry with no positions.
        /// </summary>
        protected SymfoniaRejestrV3 rejestr;

        /// <summary>
        /// numer dokumentu
        /// </summary>
        [SymfoniaElement("kod")]
        public string NumerDok { get; set; } = string.Empty;

        /// <summary>
        /// data wystawienia
        /// </summary>
        [SymfoniaElement("data")]
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// termin płatności
        /// </summary>
        [SymfoniaElement("plattermin")]
        public DateTime Termin { get; set; } = DateTime.MinValue;

        /// <summary>
        /// opis
        /// </summary>
        [SymfoniaElement("opis")]
        public string Opis { get; set; } = string.Empty;

        /// <summary>
        /// rodzaj dokumentu
        /// </summary>
        [SymfoniaElement("rodzaj_dok")]
        public string RodzajDok { get; set; } = string.Empty;

        /// <summary>
        /// numer obcy
        /// </summary>
        [SymfoniaElement("kod_obcy")]
        public string NumerObcy { get; set; } = string.Empty;

        public SymfoniaKontrahentItem Kontrahent { get; set; }

        /// <summary>
        /// The setter also writes KontrahentId, so loading "khid" is enough for the caller to find
        /// the contractor by ID.
        /// </summary>
        [SymfoniaElement("khid")]
        public int KntID
        {
            get { return knt_id; }
            set
            {
                knt_id = value;
                KontrahentId = value;
            }
        }

        /// <summary>
        /// forma płatności
        /// </summary>
        private string forma_paltnosci = string.Empty;

        /// <summary>
        /// The getter returns only the first space-separated word in lower case, so "Przelew 14
        /// dni" is returned as "przelew".
        /// </summary>
        [SymfoniaElement("forma_platnosci")]
        public string FormaPlatnosci
        {
            get
            {
                string[] ms = forma_paltnosci.Split(' ');
                if(ms.Length>=1)
                {
                    return ms[0].ToLower();
                }
                else
                 return string.Empty;
            }
             set { forma_paltnosci=value; }
        }

        /// <summary>
        /// dane rejestru
        /// </summary>
        public SymfoniaRejestrV3 Rejestr
        {
            get { return rejestr; }
        }
       
        /// <summary>
        /// lines holds the document's own key lines. all_lines is searched for the "Rejestr" block,
        /// and only the first match is used.
        /// </summary>
        public SymfoniaDokumentSprzedazyV3(string[] lines, string[] all_lines)
            : base(lines)
        {
            //rejestr
            var r = Helper.FindEnd("Rejestr", all_lines);
            if(r.Count>0)
            {
                rejestr = new SymfoniaRejestrV3(r[0].CurrentLines.ToArray());
                rejestr.LoadData();
            }
        }
        
        /// <summary>
        /// The local variable rejestr hides the field of the same name. The register amounts are
        /// read through the Rejestr property, not the local.
        /// </summary>
        public override RejestrVatItem GetRejestrVatItem(IProgramFKClass program)
        {
            RejestrVatItem rejestr = new RejestrVatItem();
            rejestr.NumerDokumentu = NumerDok;
            rejestr.DataZaplaty = Data;
            // The comparison is case sensitive after trimming, so only exactly "zakupu" gives a
            // purchase. "Zakupu" or any other value gives a sale.
            rejestr.TypRejestru = RodzajDok.Trim().Equals("zakupu") ? TypRejestru.Zakup : TypRejestru.Sprzedaz;
            rejestr.Kontrahent = KontrahentItem;
            rejestr.FormaPlatnosci = FormaPlatnosci;
            rejestr.RozliczacWDeklaracjiVat = true;
            rejestr.Termin = Termin;
            rejestr.NumerObcy = NumerObcy;

            // For purchases the document number is replaced by the foreign number read from
            // "kod_obcy".
            if (rejestr.TypRejestru == TypRejestru.Zakup)
                rejestr.NumerDokumentu = rejestr.NumerObcy;

            // Each of the four groups goes through AddPozycja. A group with netto 0 or an unknown
            // rate adds nothing, so the entry can have zero to four positions.
            if (Rejestr != null)
            {
                AddPozycja(program, rejestr, Rejestr.Netto1, Rejestr.Vat1, Rejestr.Brutto1, Rejestr.Stawka1);
                AddPozycja(program, rejestr, Rejestr.Netto2, Rejestr.Vat2, Rejestr.Brutto2, Rejestr.Stawka2);
                AddPozycja(program, rejestr, Rejestr.Netto3, Rejestr.Vat3, Rejestr.Brutto3, Rejestr.Stawka3);
                AddPozycja(program, rejestr, Rejestr.Netto4, Rejestr.Vat4, Rejestr.Brutto4, Rejestr.Stawka4);
            }

            return rejestr;
        }
    }
}
