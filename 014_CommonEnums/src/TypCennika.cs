namespace Common.Enums
{
    /// <summary>
    /// Kind of a price list entry (Cennik.Typ, stored as int). Operational costs are free of
    /// charge, so their amount is hidden on the activity dialog.
    /// </summary>
    public enum TypCennika
    {
        KosztDodatkowy = 0,
        KosztyOperacyjne = 1
    }
}
