namespace Common.Enums
{
    public enum RodzajKsiegowosci
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no member.
        /// </summary>
        EwidencjaRyczaltowa = 1,
        KsiegaPodatkowa = 2,
        KsiegowoscKontowa = 3,

        // Names the FK adapters use for the kinds above (same stored numbers).
        KSH = KsiegowoscKontowa,
        Kpir = KsiegaPodatkowa,
        KPiRD = KsiegaPodatkowa,
        Uproszczona = KsiegaPodatkowa,

        Pit = 4,
        JDG = 5
    }
}
