/*
 * Groups a client's reference lists under one ClientDataModel. KategoriaModel, RejestrModel,
 * StawkaVatModel and FormaPlatnosciModel are the element types of four of those lists. The classes
 * only hold data: nothing here fills, links or checks them.
 */
using System.Collections.Generic;

namespace Telrivan.API.Items
{
    public class ClientDataModel
    {
        public string ClientId { get; set; }
        public int RodzajKsiegowosci { get; set; }
        /// <summary>
        /// None of the six lists has an initializer, so each is null, not empty, until a caller
        /// assigns it.
        /// </summary>
        public List<KontrahentModel> Kontrahenci { get; set; }
        public List<KategoriaModel> Kategorie { get; set; }
        public List<RejestrModel> Rejestry { get; set; }
        public List<StawkaVatModel> StawkiVat { get; set; }
        public List<FormaPlatnosciModel> FormyPlatnosci { get; set; }
        public List<KodJpkVatModel> KodyJpkVAT { get; set; }
    }
    public class KategoriaModel
    {
        public string Kod { get; set; }
        public string Opis { get; set; }
        public int Typ { get; set; }
        public string IdFk { get; set; }
        /// <summary>
        /// This field and Rodzaj and Odliczenia are nullable ints, so a missing value stays
        /// distinct from zero.
        /// </summary>
        public int? KolumnaKPiR { get; set; }
        public int? Rodzaj { get; set; }
        public string StawkaVatId { get; set; }
        public int? Odliczenia { get; set; }
        public bool PodzielOdliczenia { get; set; }
        public long PodzielProcent { get; set; }
        /// <summary>
        /// A new KategoriaModel starts active, and IsNew starts false, unless a caller sets them
        /// otherwise.
        /// </summary>
        public bool Active { get; set; } = true;
        public bool IsNew { get; set; }

    }
    public class RejestrModel
    {
        public string Nazwa { get; set; }
        public string Kod { get; set; }
        public int Typ { get; set; }
    }
    public class StawkaVatModel
    {
        public string IdFk { get; set; }
        public string Nazwa { get; set; }
        public long Wartosc { get; set; }
    }
    public class FormaPlatnosciModel
    {
        public string Nazwa { get; set; }
    }

}
