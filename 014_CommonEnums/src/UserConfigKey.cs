/*
 * Values are explicit and non-contiguous (0–6, 58–60, 62–66, 100–101), so 61 and the other gaps
 * name no member.
 */
namespace Common.Enums
{
    public enum UserConfigKey
    {
        SMTPUser = 0,
        SMTPPass = 1,
        SMTPPort = 2,
        SMTPServer = 3,
        SMTPSsl = 4,
        Footer = 5,
        SMTPNadawca = 6,
        PodpisPlatnikKod = 58,
        ZeusBazaBiura = 59,
        ZeusHasloPlatnik = 60,
        PlatnikCertDodatkoweOkno = 62,
        PlatnikCertOknoTytul = 63,
        ZeusLoginPlatnik = 64,
        AdminEmailRaport = 65,
        CertyfikatCenCertNowy = 66,

        /// <summary>
        /// These two keys open a separate range starting at 100.
        /// </summary>
        CzasOczekiwaniaOknoNr3Wysylka = 100,
        CzasOczekiwaniaOknoNr6Import = 101,
    }
}
