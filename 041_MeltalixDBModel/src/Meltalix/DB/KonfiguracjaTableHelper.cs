/*
 * Gives each setting of the Konfiguracja table a static property, reading and writing through
 * ConfiguractionWrapper with a session opened from DbCore and disposed within the same call.
 * Nothing is cached, so every get runs a query and every set commits its own transaction; two gets
 * in a row can see different values if the row changed between them.
 */
using Common.Enums;

namespace Meltalix.DB
{
    /// <summary>
    /// Ustawienia z tabeli Konfiguracja czytane przez własną sesję z DbCore (wymaga utworzonej
    /// fabryki). Dane licencji są tu tylko przechowywane: zapisuje je walidacja licencji.
    /// </summary>
    public static class KonfiguracjaTableHelper
    {
        /// <summary>
        /// Wartość pola jako tekst; pusty tekst, gdy pola nie ustawiono.
        /// </summary>
        public static string GetConfigValue(KonfiguracjaField field)
        {
            using (var session = DbCore.GetCurrentSession())
            {
                return ConfiguractionWrapper.GetConfigValue<string>(field, session, string.Empty);
            }
        }

        /// <summary>
        /// Private, so only the properties of this class write settings; the value is stored as its
        /// ToString text, so LimitKlientow = 50 saves "50".
        /// </summary>
        private static void SetConfigValue(KonfiguracjaField field, object value)
        {
            using (var session = DbCore.GetCurrentSession())
            {
                ConfiguractionWrapper.SaveConfigValue(field, value, session);
            }
        }

        /// <summary>
        /// Read-only: this class gives no way to change these four settings.
        /// </summary>
        public static string DocumentsPath => GetConfigValue(KonfiguracjaField.DocumentsPath);

        public static string ClientPath => GetConfigValue(KonfiguracjaField.ClientPath);

        public static string KonfiguracjaSynchronizacji => GetConfigValue(KonfiguracjaField.MELTALIXSynchronizationConfig);

        public static string KluczMeltalix => GetConfigValue(KonfiguracjaField.MELTALIXSerialKey);

        public static string DataLicencji
        {
            get { return GetConfigValue(KonfiguracjaField.MELTALIXExpireDate); }
            set { SetConfigValue(KonfiguracjaField.MELTALIXExpireDate, value); }
        }

        /// <summary>
        /// 0, gdy limitu nie zapisano.
        /// </summary>
        public static int LimitKlientow
        {
            get
            {
                using (var session = DbCore.GetCurrentSession())
                {
                    // The int read cannot use the string GetConfigValue above, so it opens its own
                    // session the same way and lets ConfiguractionWrapper convert the stored text.
                    return ConfiguractionWrapper.GetConfigValue<int>(KonfiguracjaField.MELTALIXClientLimit, session, 0);
                }
            }
            set { SetConfigValue(KonfiguracjaField.MELTALIXClientLimit, value); }
        }

        public static string UrlOcr
        {
            get { return GetConfigValue(KonfiguracjaField.UrlOcr); }
            set { SetConfigValue(KonfiguracjaField.UrlOcr, value); }
        }

        public static string UrlEva
        {
            get { return GetConfigValue(KonfiguracjaField.EvaUrl); }
            set { SetConfigValue(KonfiguracjaField.EvaUrl, value); }
        }
    }
}
