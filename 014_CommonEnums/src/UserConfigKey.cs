namespace Common.Enums
{
    /// <summary>
    /// Keys are numbered explicitly with gaps; never reuse or renumber an existing value.
    /// </summary>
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
        /// Waiting-time keys start a separate range at 100.
        /// </summary>
        CzasOczekiwaniaOknoNr3Wysylka = 100,
        CzasOczekiwaniaOknoNr6Import = 101,

        // Names the Zeus parts use for the keys above (same stored keys).
        PLATNIKBAZA = ZeusBazaBiura,
        PlatnikMainFirma = ZeusBazaBiura,
        PLATNIKPASS = ZeusHasloPlatnik,
        PlatnikHaslo = ZeusHasloPlatnik,
        PLATNIKLOGIN = ZeusLoginPlatnik,
        PlatnikLogin = ZeusLoginPlatnik,
        ZEUS_PIN = PodpisPlatnikKod,
        PlatnikPin = PodpisPlatnikKod,
        ZEUS_CERTFORM = PlatnikCertDodatkoweOkno,
        CertDodForm = PlatnikCertDodatkoweOkno,
        ZEUS_CERTTITLE = PlatnikCertOknoTytul,
        CertDodFormTxt = PlatnikCertOknoTytul,
        ZEUS_CERT_CEN = CertyfikatCenCertNowy,
        CenCert = CertyfikatCenCertNowy,
        ZEUS_ADMINRAPORT = AdminEmailRaport,
        ZeusWysylajRaportyDoAdminowEmail = AdminEmailRaport,
        ZEUS_WAIT_WIN3 = CzasOczekiwaniaOknoNr3Wysylka,
        CzasOczekiwaniaNaOkno3Wysylka = CzasOczekiwaniaOknoNr3Wysylka,
        ZEUS_WAIT_WIN6 = CzasOczekiwaniaOknoNr6Import,
        CzasOczekiwaniaNaOkno6Import = CzasOczekiwaniaOknoNr6Import,
    }
}
