// Stand-in for the SMSApi client: SMSSender sends a message to one or more numbers by an HTTP
// POST (form fields username, password, from, to, message, date) to the endpoint configured on
// this machine (appSettings "SMSApi.Endpoint" or the environment variable SMSAPI_ENDPOINT).
// An answer "OK..." counts as sent; "ERROR..." or a failed call leaves its text in ErrorMsg.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.Net;
using System.Text;

namespace SMSApi
{
    public class SMSSender
    {
        private readonly string username;
        private readonly string password;
        private readonly string from;

        public string ErrorMsg { get; private set; } = string.Empty;

        public SMSSender(string username, string password, string from)
        {
            this.username = username ?? string.Empty;
            this.password = password ?? string.Empty;
            this.from = from ?? string.Empty;
        }

        public static string Endpoint
        {
            get
            {
                string url = ConfigurationManager.AppSettings["SMSApi.Endpoint"];
                if (string.IsNullOrEmpty(url))
                    url = Environment.GetEnvironmentVariable("SMSAPI_ENDPOINT");
                return url ?? string.Empty;
            }
        }

        public bool Send(string message, params string[] to)
        {
            return Send(message, null, to);
        }

        public bool Send(string message, DateTime date, params string[] to)
        {
            return Send(message, (DateTime?)date, to);
        }

        private bool Send(string message, DateTime? date, string[] to)
        {
            ErrorMsg = string.Empty;
            if (string.IsNullOrEmpty(Endpoint))
            {
                ErrorMsg = "ERROR: brak adresu usługi SMSApi (SMSApi.Endpoint)";
                return false;
            }
            var form = new NameValueCollection
            {
                { "username", username },
                { "password", password },
                { "from", from },
                { "to", string.Join(",", to) },
                { "message", message ?? string.Empty },
            };
            if (date.HasValue)
                form.Add("date", date.Value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
            try
            {
                using (var client = new WebClient())
                {
                    string answer = Encoding.UTF8.GetString(client.UploadValues(Endpoint, "POST", form));
                    if (answer.StartsWith("OK", StringComparison.OrdinalIgnoreCase))
                        return true;
                    ErrorMsg = answer;
                    return false;
                }
            }
            catch (WebException ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }
    }
}
