/*
 * Names settings, one member each, from paths and versions to mail, SMS and connection entries.
 * Explicit values run from 0 to 37, with 22, 23, 25 and 26 unused. They resume from 61 up to 78.
 */
namespace Common.Enums
{
    public enum KonfiguracjaField
    {
        MOBEVODBVersion = 0,
        MELTALIXCompanyConfig = 1,
        MOBEVODBBackupDate = 2,
        MELTALIXSynchronizationConfig = 3,
        MELTALIXSerialKey = 4,
        MELTALIXClientLimit = 5,
        MELTALIXExpireDate = 6,
        ClientPath = 7,
        DocumentsPath = 8, 
        ProgramFK = 9,
        UrlOcr = 10,
        ProgramVersion = 11,
        SmsUser = 12,
        SmsPass = 13, 
        SmsFrom = 14,
        OcrVersion = 15,
        RssCanals = 16,
        SMTPServer = 17,
        SMTPUser = 18,
        SMTPPass = 19,
        SMTPPort = 20, 
        SMTP_SSL = 21,
        BiuroRachunkoweID = 24,
        EvaID = 27,
        ENadawcaUser = 28,
        ENadawcaPass = 29,
        MojeBiuroUser = 30,
        MojeBiuroPass = 31,
        SMTPNadawca = 32,
        EvaKosztGodz = 33,
        WymaganePotwierdzenieOdbDok = 34,
        KosztSkanowania = 35,
        KosztPoprawiania = 36,
        MailSystemSetting = 37,
        /// <summary>
        /// From here to ZeusEnable the values are implicit, counting on from 37: emSzmalApiId is 38
        /// and ZeusEnable is 57. Inserting a member anywhere in this run shifts every later key by
        /// one.
        /// </summary>
        emSzmalApiId,
        emSzmalApiKey,
        emSzmalLogin,
        emSzmalPassword,
        EvaUrl,
        WalidujKlienta,
        NexoSqlConnectionStr,
        ENadawcaEnable,
        BitrixUrlWebhook,
        BitrixFieldsMap,
        BitrixTokenWebhook,
        BitrixUserId,
        BitrixFieldPrimary,
        SendRepositorySprzedaz,
        JpkFolder,
        OcrThreads,
        KeduFolder,
        PlatnikSqlConfig,
        PlatnikSqlDbName,
        ZeusEnable,
        /// <summary>
        /// Values are explicit again from here; 58 to 60 and 62 to 63 are left unused.
        /// </summary>
        RentownoscWgMiesCzynnosci = 61,
        SeparatorPageActive = 64,
        SpyServiceActive = 65,
        PlatnikDbType = 66,
        FaktobotFirma = 67,
        FaktobotConfig = 68,
        PokazListeZablokowanychKlientow = 69,
        EODFirma = 70,
        EODImapEmail = 71,
        ImapSettings = 72,
        InsertGtGlobalConfig = 73,
        InsertGtSqlConfig = 74,

        SKAN_DOCS_OR_IMG = 75,
        JsonFormat = 76,
        ProgfkMojeBiuroURL = 77,
        ProgfkMojeBiuroToken = 78,
    }
}
