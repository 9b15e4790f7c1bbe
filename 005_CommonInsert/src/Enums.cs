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
        UproszczonaEwidencjaPrzychodowiKosztow = 4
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
        Ma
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
        Brutto = 3
    }
}
