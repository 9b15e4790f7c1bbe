using System.ComponentModel.DataAnnotations;

namespace Common.Insert
{
    /// <summary>
    /// NULL = 0 is the default of an unassigned field of this type.
    /// </summary>
    public enum TypKsiegowosci
    {
        NULL = 0,
        KPiR = 1,
        RyczaltOdPrzychodowEwidencjonowanych = 2,
        KsiegaHandlowa = 3,
        UproszczonaEwidencjaPrzychodowiKosztow = 4,
        // Accounting office modes (the screens hide the bookkeeping-kind field for them).
        FirmaRachunkowa = 5,
        FirmaRachunkowaRynki = 6
    }


    /// <summary>
    /// The values are explicit and not in the order they are declared (4 sits between 1 and 2).
    /// Keep each number when reordering members.
    /// </summary>
    public enum PrzypadekSzczegolny
    {
        [Display(Name = "Nie dotyczy")]
        NieDotyczy = 0,
        [Display(Name = "Zakup pojazdu z 50% odliczeniem")]
        ZakupPojazdu50Odl = 1,
        [Display(Name = "Eksploatacja pojazdu z 50% odliczeniem")]
        EksploatacjaPojazdu50Odl = 4,
        [Display(Name = "Zakup paliwa nie podlegający odliczeniu")]
        ZakupPaliwBezOdl = 2,
        [Display(Name = "Zakup pojazdu z 60% odliczeniem")]
        ZakupPojazdu60Odl = 3,
        Brak = NieDotyczy,
        // Names the purchase screens use for the same cases (same numbers; the decree screen
        // handles each pair the same way: split the 8/23 lines, add an NPO line, split at 60%).
        [Display(Name = "Nie dotyczy")] brak = NieDotyczy,
        [Display(Name = "Zakup pojazdu z 50% odliczeniem")] SamochodOsobowy = ZakupPojazdu50Odl,
        [Display(Name = "Zakup pojazdu z 50% odliczeniem")] samochod = ZakupPojazdu50Odl,
        [Display(Name = "Eksploatacja pojazdu z 50% odliczeniem")] PaliwoSamochodOsobowy = EksploatacjaPojazdu50Odl,
        [Display(Name = "Eksploatacja pojazdu z 50% odliczeniem")] branzaTurystyczna = EksploatacjaPojazdu50Odl,
        [Display(Name = "Zakup paliwa nie podlegający odliczeniu")] BezOdliczenia = ZakupPaliwBezOdl,
        [Display(Name = "Zakup paliwa nie podlegający odliczeniu")] zwolnione = ZakupPaliwBezOdl,
        [Display(Name = "Zakup pojazdu z 60% odliczeniem")] Odliczenie60 = ZakupPojazdu60Odl,
        [Display(Name = "Zakup pojazdu z 60% odliczeniem")] wewnatrzwspolnotowe = ZakupPojazdu60Odl
    }

    public enum PrzypadekSzczegolnyPit
    {
        [Display(Name = "Nie dotyczy")]
        NieDotyczy = 0,
        [Display(Name = "Odliczenie 20% (pojazd wspólnika)")]
        Odliczenie20 = 1,
        [Display(Name = "Odliczenie 75% (środek trwały)")]
        Odliczenie75 = 2
    }


    public enum SposobOdliczenia
    {
        Calkowite = 0,
        Proporcjonalne = 1,
        BezOdliczenia = 2,
        Bezposrednio = Calkowite,
        OdliczenieNormatywne = Proporcjonalne
    }


}

namespace Common.Insert.Classes
{
    /// <summary>
    /// The values are implicit (Wn = 0, Ma = 1), so inserting a member before Ma changes its
    /// number.
    /// </summary>
    public enum StronaKonta
    {
        Wn,
        Ma,
        // Name the screens use for the same side.
        Winien = Wn
    }

    public enum CelKomunikacjiEppInsert
    {
        BiuroRachunkowe,
        Akwizytor,
        Centrala
    }


    /// <summary>
    /// The values are explicit, so members can be reordered without changing their numbers.
    /// </summary>
    public enum KontoItemType
    {
        Netto = 0,
        Vat = 1,
        VatStawka = 2,
        Brutto = 3,
        // Names the decree screens use for the same amounts: receivables (gross), goods/services (net), VAT of one rate.
        Naleznosci = Brutto,
        Towary = Netto,
        DodatkowyTowary = VatStawka
    }
}
