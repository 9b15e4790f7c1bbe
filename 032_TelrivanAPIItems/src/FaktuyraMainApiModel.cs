/*
 * Carries the invoices for one client. FaktyraMainApiModel holds a ClientId and a list of
 * FakturaApiModel, and each of those holds its lines as PozycjaFakturyApiModel. Only data lives
 * here, with no checks that amounts or dates agree.
 */
using System;
using System.Collections.Generic;

namespace Telrivan.API.Items
{
    public class FaktyraMainApiModel
    {
        public string ClientId { get; set; }
        public List<FakturaApiModel> Faktury { get; set; }
    }
    public class FakturaApiModel
    {
        public string Id { get; set; }
        public string IdFk { get; set; }
        public int TypFaktury { get; set; }
        public string KontrahentId { get; set; }
        public string NumerFaktury { get; set; }
        /// <summary>
        /// The three DateTime fields are non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataWystawienia { get; set; }
        public DateTime DataSprzedazy { get; set; }
        public string Rejestr { get; set; }
        public string FormaPlatnosci { get; set; }
        public DateTime TerminPlatnosci { get; set; }
        public string KategoriaKod { get; set; } = string.Empty;
        public string KategoriaOpis { get; set; } = string.Empty;
        /// <summary>
        /// Pozycje starts null, like Faktury, while the two category strings start empty.
        /// </summary>
        public List<PozycjaFakturyApiModel> Pozycje { get; set; }
    }
    public class PozycjaFakturyApiModel
    {
        public string Id { get; set; }
        public string StawkaVat { get; set; }
        public long Netto { get; set; }
        public long VAT { get; set; }
        public long Brutto { get; set; }
        public string Kategoria { get; set; } = string.Empty;
        public string KategoriaOpis { get; set; } = string.Empty;
        /// <summary>
        /// Rodzaj, Odliczenia and KolumnaKPiR are strings here, while KategoriaModel holds fields
        /// of the same names as nullable ints.
        /// </summary>
        public string Rodzaj { get; set; }
        public string Odliczenia { get; set; }
        public string KolumnaKPiR { get; set; }
    }
}
