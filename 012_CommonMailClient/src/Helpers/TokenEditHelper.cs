/*
 * Fills a DevExpress TokenEdit with e-mail tokens from Kontrahenci records and turns the editor's
 * comma-separated text back into addresses. InitializeHistory loads the records through the
 * session and adds one token per distinct non-empty Email. GetValue splits the entered text and
 * resolves each part through GetEmailAddress. That method keeps valid addresses, looks up a
 * matching Kontrahenci Email, or falls back to FormatEmail.
 */
using DevExpress.XtraEditors;
using Meltalix.DB;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Common.MailClient.Helpers
{
    public class TokenEditHelper
    {
        public static void InitializeHistory(TokenEdit tokenEdit, NHibernate.ISession session)
        {
            // Key and value are the same address; the dictionary only drops duplicates before
            // tokens are created.
            Dictionary<string, string> h = new Dictionary<string, string>();
            // Any exception while loading records or adding tokens ends the method without being
            // reported.
            try
            {
                IList<Meltalix.DB.Model.Kontrahenci> hist = DataLoaders.LoadKontrahenci(session, true, false, Common.Enums.TypPodmiotuDB.KontrahentMob);
                foreach (Meltalix.DB.Model.Kontrahenci k in hist)
                {
                    if (!string.IsNullOrEmpty(k.Email))
                    {
                        if (!h.ContainsKey(k.Email))
                        {
                            h.Add(k.Email, k.Email);
                        }
                    }
                }
               
                foreach (var value in h)
                {
                    // The address is passed as both constructor arguments.
                    TokenEditToken token1 = new TokenEditToken(value.Key, value.Value);
                    tokenEdit.Properties.Tokens.Add(token1);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string GetValue(string value, NHibernate.ISession session)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            string[] emails = value.Split(',');

            foreach (string email in emails)
            {
                sb.Append(GetEmailAddress(email.Trim(), session));
                sb.Append(", ");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Zwraca adres mailowy. Jeżeli user bezpośrednio podał adres to go zwraca bez zmian,
        /// jeżeli użył historii to szuka kontrahenta i jego email do zwrócenia.
        /// <para>Dla maili spoza listy kontrahentów adres jest przekształcany w metodzie FormatEmail,
        /// która dodaje końcówkę '@dxmail.net', żeby można było w przyszłości wysłać takiego maila.</para>
        /// </summary>
        private static string GetEmailAddress(string value, NHibernate.ISession session)
        {
            if (TextHelper.IsMailAddressValid(value))
            {
                return value;
            }
            else
            {
                string v = value;

                // The whole text is compared with Email, so a record found here returns exactly
                // the input string.
                var kontrahent = session.Query<Meltalix.DB.Model.Kontrahenci>().FirstOrDefault(q => q.Email == v);

                if (kontrahent != null)
                {
                    return kontrahent.Email;
                }
                else
                { return FormatEmail(value); }
            }
        }

        private static string FormatEmail(string value)
        {
            // For "Sales Team (North)", " (" gives "Sales Team_North)", and ')' gives "Sales
            // Team_North_". The space then gives "Sales_Team_North_", and the suffix is appended
            // last.
            StringBuilder sb = new StringBuilder(value);
            sb.Replace(" (", "_");
            sb.Replace(')', '_');
            sb.Replace(' ', '_');
            sb.Replace('-', '_');
            sb.Append("@dxmail.net");
            return sb.ToString();
        }
    }
}
