/*
 * Row of adr_Historia. It mirrors most adr__Ewid columns under the adrh_ prefix and adds
 * adrh_IdAdresu and adrh_IdWersja, but has no counterpart of adr_DataZmiany or adr_IdWojewodztwo,
 * and Fixup links it to nothing.
 */
namespace Common.Insert.DB.V173
{
    public partial class adr_Historia
    {
        public int adrh_IdAdresu { get; set; }

        public int adrh_Id { get; set; }

        public string adrh_Nazwa { get; set; }

        public string adrh_NazwaPelna { get; set; }

        public string adrh_Ulica { get; set; }

        public string adrh_Telefon { get; set; }

        public string adrh_Faks { get; set; }

        public string adrh_NrDomu { get; set; }

        public string adrh_NrLokalu { get; set; }

        public string adrh_Kod { get; set; }

        public string adrh_Miejscowosc { get; set; }

        /// <summary>
        /// Nullable, unlike the id columns, so a row may carry no country id.
        /// </summary>
        public int? adrh_IdPanstwo { get; set; }

        public string adrh_NIP { get; set; }

        public string adrh_Adres { get; set; }

        public string adrh_Poczta { get; set; }

        public string adrh_Powiat { get; set; }

        public string adrh_Symbol { get; set; }

        public string adrh_Skrytka { get; set; }

        public string adrh_Gmina { get; set; }

        public string adrh_NrEORI { get; set; }

        public int adrh_IdWersja { get; set; }
    }
}
