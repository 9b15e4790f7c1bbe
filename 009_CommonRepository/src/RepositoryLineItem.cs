using System;
using Common.Enums;

namespace Common.Repository
{
    /// <summary>
    /// Pojedyncza pozycja przy dokumencie - Repository
    /// </summary>
    public class RepositoryLineItem
    {
        //Na potrzeby tworzenia ewidencji konieczne jest przes³anie pól zawieraj¹cych dane opisuj¹ce j¹. Informacje umieszczane w tych polach:
        //category u¿ywane tylko do wystawiania ewidencji sprzeda¿y, informacja o kategorii * vat__EwidVAT
        private string category = string.Empty;
        //countoff u¿ywane przy ewidencjach zakupu i sprzeda¿y, integer (wymagane powy¿ej 1 wpisu) Nr LP * vat__DaneVAT
        private int lp;
        //description u¿ywane przy ewidencjach zakupu i sprzeda¿y, string(maksymalnie 200 znaków) Opis
        private string description = string.Empty;
        //net u¿ywane przy ewidencjach zakupu i sprzeda¿y, u¿ycie konieczne przy przesy³aniu ewidencji sprzeda¿y dla komputera klient, format liczbowy, przyk³ad: 1300.23 Wartoœæ netto * vat__DaneVAT
        private decimal netto;
        //vat u¿ywane przy ewidencjach sprzeda¿y dla komputera klient, format liczbowy, przyk³ad: 118.02 VAT * vat__DaneVAT
        private decimal vat;
        //gross u¿ywane przy ewidencjach zakupu i sprzeda¿y, u¿ycie konieczne przy przesy³aniu ewidencji sprzeda¿y dla komputera klient, format liczbowy, przyk³ad: 1418.25 Wartoœæ brutto * vat__DaneVAT
        private decimal brutto;
        //type u¿ywane przy ewidencjach zakupu i sprzeda¿y, nie JPK * vat__DaneVAT
        private string type = string.Empty;
        //vatRate u¿ywane przy ewidencjach zakupu i sprzeda¿y, wartoœci: vatrate_23, vatrate_22, vatrate_8, vatrate_7, vatrate_5, vatrate_3, vatrate_0, vatrate_y, vatrate_z * VatStatus
        private StawkaVatSymbol stawka_vat;
        /// <summary>
        /// Category is meant only for sales registers, per the field notes above.
        /// </summary>
        public string Category
        {
            get { return category; }
            set { category = value; }
        }
        /// <summary>
        /// Line number within the document, starting at 1 as filled by the loader.
        /// </summary>
        public int Lp
        {
            get { return lp; }
            set { lp = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// Netto, Vat and Brutto are stored as given; nothing checks that netto plus VAT equals
        /// brutto.
        /// </summary>
        public decimal Netto
        {
            get { return netto; }
            set { netto = value; }
        }
        public decimal Vat
        {
            get { return vat; }
            set { vat = value; }
        }
        public decimal Brutto
        {
            get { return brutto; }
            set { brutto = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Sent to the service as the enum member name.
        /// </summary>
        public StawkaVatSymbol StawkaVat
        {
            get { return stawka_vat; }
            set { stawka_vat = value; }
        }
    }
}
