/*
 * Connection settings shared by MailService and ImapService, serialized with Newtonsoft.Json.
 */
using Common.Functions;
using Newtonsoft.Json;

namespace Mailer
{
    public class MailSetting
    {
        public bool IsSmtp { get; set; } = true;
        public string Server { get; set; } = string.Empty;
        public string User { get; set; } = string.Empty;
        [JsonIgnore]
        public string Password { get; set; } = string.Empty;
        /// <summary>
        /// Password itself is excluded from JSON and travels through this property instead: reading
        /// it encrypts Password, and assigning it decrypts into Password.
        /// </summary>
        public string PasswordHash { get { return Converters.Encrypt(Password); } set { Password = Converters.Decrypt(value); } }
        public string MailFooter { get; set; } = string.Empty;
        public string Nadawca { get; set; } = string.Empty;
        public int Port { get; set; }
        public bool SSL { get; set; }
        /// <summary>
        /// True when any one of Server, User or Password is non-empty; Port may still be 0.
        /// </summary>
        public bool IsConfigSet => !string.IsNullOrEmpty(Server) || !string.IsNullOrEmpty(User) || !string.IsNullOrEmpty(Password);
    }
}
