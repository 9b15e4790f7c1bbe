/*
 * Plain data holders for one parsed invoice: Faktura gathers header dates, payment flags, both
 * parties as Kontrahent, per-rate totals as PozycjaWgVAT and lines as Pozycja.
 * KsefDownloader.ReadFaktura fills all of them from the FA XML.
 */
using System;
using System.Collections.Generic;

namespace KSeF.Logic.FakturaItems
{
    /// <summary>One e-invoice as read from its FA XML.</summary>
    public class Faktura
    {
        /// <summary>
        /// Taken from P_2, or from P_2A when P_2 is absent; null when neither exists.
        /// </summary>
        public string NumerFaktury { get; set; }
        /// <summary>
        /// DateTime.MinValue when P_1 is missing. It is also the fallback for DataDostawy and
        /// TerminPlatnosci.
        /// </summary>
        public DateTime DataWystawienia { get; set; }
        public string MiejsceWystawienia { get; set; }
        public DateTime DataDostawy { get; set; }
        /// <summary>
        /// Initialised so a new Faktura never starts with null parties. ReadFaktura replaces both
        /// with its own Kontrahent, which is empty when its Podmiot element is missing.
        /// </summary>
        public Kontrahent Sprzedawca { get; set; } = new Kontrahent();
        public Kontrahent Nabywca { get; set; } = new Kontrahent();
        public RodzajFaktury RodzajFaktury { get; set; }
        public bool Zaplacono { get; set; }
        /// <summary>
        /// Null when the Platnosc block or its DataZaplaty element is absent.
        /// </summary>
        public DateTime? DataZaplaty { get; set; }
        public FormaPlatnosci FormaPlatnosci { get; set; }
        public DateTime TerminPlatnosci { get; set; }
        /// <summary>
        /// FP and TP are true only when the first element of that name anywhere in the document has
        /// the text 1.
        /// </summary>
        public bool FP { get; set; }
        public bool TP { get; set; }
        public bool MetodaKasowa { get; set; }
        public bool OdwrotneObciazenie { get; set; }
        /// <summary>
        /// One entry per P_13_n element found, so rates absent from the invoice have no entry.
        /// </summary>
        public List<PozycjaWgVAT> PozycjeWgVAT { get; set; } = new List<PozycjaWgVAT>();
        public List<Pozycja> Pozycje { get; set; } = new List<Pozycja>();
    }

    public class Kontrahent
    {
        public TypKontrahenta TypKontrahenta { get; set; }
        public string NIP { get; set; }
        public string PESEL { get; set; }
        public string Nazwa { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public string Gmina { get; set; }
        public string Powiat { get; set; }
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
        public string Miejscowosc { get; set; }
        public string KodPocztowy { get; set; }
        public string Poczta { get; set; }
    }

    /// <summary>Net and VAT total of one rate.</summary>
    public class PozycjaWgVAT
    {
        public StawkaVat StawkaVat { get; set; }
        public decimal Netto { get; set; }
        public decimal Vat { get; set; }
    }

    /// <summary>One line (FaWiersz).</summary>
    public class Pozycja
    {
        public string Nazwa { get; set; }
        public string JednostkaMiary { get; set; }
        public decimal Ilosc { get; set; }
        public decimal KwotaNettoJednostkowa { get; set; }
        public decimal Netto { get; set; }
        public StawkaVat StawkaVat { get; set; }
    }
}
