/*
 * Declares two enums whose values count from 0 in declaration order, so reordering them changes
 * their integer values.
 */
namespace Common.Enova.Logic
{
    public enum OdliczeniaVatEnov
    {
        Tak,
        Nie,
        Warunkowo
    }

    public enum RodzajPodmiotuEnov
    {
        Krajowy,
        Eksportowy,
        EksportowyPodróżny,
        Unijny,
        UnijnyTrójstronny,
        BezVAT,
    }
}
