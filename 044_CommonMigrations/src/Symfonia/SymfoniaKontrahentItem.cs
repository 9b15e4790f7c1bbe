/*
 * Reads a Symfonia "Kontrahent" block into typed properties through LoadData and converts it to
 * the program's KontrahentItem with GetPodmiot. The sales converter matches documents to
 * contractors by the ID copied here. The cash converter keeps these objects and matches on ID
 * directly.
 */
using Meltalix.Data.Items;

namespace Common.Migrations.Symfonia
{
    /// <summary>
    /// obsługa danych kontrahenta w Symfonii
    /// </summary>
    public class SymfoniaKontrahentItem : SymfoniaItemCore, ISymfoniaItem
    {
        /// <summary>
        /// nip
        /// </summary>
        [SymfoniaElement("nip")]
        public string Nip
        {
            // Dashes and spaces are removed on every read, so a stored "12-34 5" is returned as
            // "12345".
            get { return nip.Replace("-", "").Replace(" ", ""); }
            set { nip = value; }
        }

        /// <summary>
        /// numer unikalny
        /// </summary>
        [SymfoniaElement("id")]
        public int ID { get; set; } = -1;

        /// <summary>
        /// kod kontrahenta
        /// </summary>
        [SymfoniaElement("kod")]
        public string Kod { get; set; } = string.Empty;

        /// <summary>
        /// nazwa kontrahenta
        /// </summary>
        [SymfoniaElement("nazwa")]
        public string Nazwa { get; set; } = string.Empty;

        /// <summary>
        /// miejscowość
        /// </summary>
        [SymfoniaElement("miejscowosc")]
        public string Miejscowosc { get; set; } = string.Empty;

        /// <summary>
        /// ulica
        /// </summary>
        [SymfoniaElement("ulica")]
        public string Ulica { get; set; } = string.Empty;

        /// <summary>
        /// kod pocztowy
        /// </summary>
        [SymfoniaElement("kodpocz")]
        public string KodPocztowy { get; set; } = string.Empty;

        /// <summary>
        /// rejon
        /// </summary>
        [SymfoniaElement("rejon")]
        public string Rejon { get; set; } = string.Empty;

        /// <summary>
        /// nip
        /// </summary>
        private string nip = string.Empty;

        /// <summary>
        /// telefon 1
        /// </summary>
        [SymfoniaElement("tel1")]
        public string Telefon1 { get; set; } = string.Empty;

        /// <summary>
        /// telefon 2
        /// </summary>
        [SymfoniaElement("tel2")]
        public string Telefon2 { get; set; } = string.Empty;

        /// <summary>
        /// email
        /// </summary>
        [SymfoniaElement("email")]
        public string Email { get; set; } = string.Empty;

        /// <summary>
        /// Fields are filled only when LoadData is called afterwards. Until then they keep their
        /// defaults, with ID at -1.
        /// </summary>
        public SymfoniaKontrahentItem(string[] lines)
            : base(lines)
        {
        }

        /// <summary>
        /// Builds a new KontrahentItem each call from the loaded fields. Kod, Telefon2 and the raw
        /// NIP formatting are not carried over.
        /// </summary>
        public KontrahentItem GetPodmiot()
        {
            KontrahentItem k = new KontrahentItem();
            k.NIP = Nip;
            // The acronym is the cleaned NIP, so a contractor without NIP gets an empty acronym.
            k.Akronim = Nip;
            // The Symfonia ID is kept so that documents can be matched to this contractor by
            // KontrahentId.
            k.ID = ID;
            k.UstawNazwe(Nazwa);
            k.Email = Email;
            k.KodPocztowy = KodPocztowy;
            k.Miejscowosc = Miejscowosc;
            // Rejon is mapped to Wojewodztwo, and only the first phone number is copied.
            k.Wojewodztwo = Rejon;
            k.Telefon = Telefon1;
            k.Ulica = Ulica;

            return k;
        }
    }
}
