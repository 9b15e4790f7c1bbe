using Common.Functions;
using Telrivan.API;
using Meltalix.Data.AiItems;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;

namespace Meltalix.Business.ExternalApi
{
    /// <summary>
    /// Klasa zawiera funkcje do kominkacji z api ai
    /// </summary>
    public class AiMeltalixAPI : IDisposable
    {
        /// <summary>
        /// Replaced by a new client after a successful login, so that later requests carry the
        /// bearer token.
        /// </summary>
        private RestSharp.RestClient client;

        #region constructors
        private readonly string url = "https://ai.example/";
        public AiMeltalixAPI()
        {
            try
            {
                // ServicePointManager is process-wide, so this callback applies to every HTTPS
                // connection in the program. It accepts a certificate only when no policy error
                // was reported.
                ServicePointManager.ServerCertificateValidationCallback =
                    new RemoteCertificateValidationCallback
                    (
                       (sender, certificate, chain, errors) =>
                       { return errors == SslPolicyErrors.None; }
                    );

                var options = new RestSharp.RestClientOptions(url);

                // The token is read from ContextApp, so a token from an earlier login in the same
                // process is reused instead of logging in again.
                if (!string.IsNullOrEmpty(ContextApp.AiMeltalixApiToken))
                {
                    options.Authenticator = new RestSharp.Authenticators.JwtAuthenticator(ContextApp.AiMeltalixApiToken);
                }
                client = new RestSharp.RestClient(options);

                // With no stored token, the constructor logs in. It sends the MD5 hash of the
                // configured password, not the plain password.
                if (String.IsNullOrEmpty(ContextApp.AiMeltalixApiToken))
                {
                    this.Login(ContextApp.AiMeltalixApiUser, ContextApp.AiMeltalixApiPassword.ToMd5());
                }

            }
            catch
            {
                // Any failure during setup or login is replaced by this fixed message, and the
                // original exception is not kept as the inner exception.
                throw new Exception("Błąd logowanie do usługi API Ai Meltalix");
            }
        }
        #endregion

        #region public functions

        /// <summary>
        /// Method login to api
        /// </summary>
        /// <param name="user_name"></param>
        /// <param name="password"></param>
        /// <exception cref="Exception"></exception>
        public void Login(string user_name, string password)
        {
            // Login sends a request only while the current client has no authenticator.
            if (client.Options.Authenticator == null)
            {
                var request = new RestSharp.RestRequest("api/Users/login", RestSharp.Method.Post);
                request.AddJsonBody(new { user_name, password });
                var response = client.Execute(request);


                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new Exception(string.Format(Lang.MainLang.error_api_send, response.StatusCode, response.ErrorMessage));
                }

                string json_response = response.Content;
                // The reply is first read as the common envelope so that server-side errors are
                // reported before the token is read.
                var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnItem2>(json_response);
                if (obj.Errors != null)
                {
                    string msg = string.Empty;
                    // All error descriptions are joined, one per line, into a single exception
                    // message.
                    foreach (var item in obj.Errors)
                    {
                        msg += item.Desc + "\n";
                    }
                    throw new Exception(msg);
                }

                // The token is read from the raw JSON field "token", not from the envelope type.
                dynamic r = Newtonsoft.Json.JsonConvert.DeserializeObject(json_response);
                string token = r.token;
                // The token is stored globally so that later instances skip the login.
                ContextApp.AiMeltalixApiToken = token;

                var options = new RestSharp.RestClientOptions(url);
                options.Authenticator = new RestSharp.Authenticators.JwtAuthenticator(token);
                client = new RestSharp.RestClient(options);
            }
        }

        /// <summary>
        /// The same "Position" resource is used with PUT to store positions and with POST to fetch
        /// them.
        /// </summary>
        public string AddInvoice(DaneFakturyPos df)
        {
            return GetRestResponse<string>("Position", RestSharp.Method.Put, df);
        }

        public List<DB.Model.PozycjeFaktury> GetPositionInvoice(DaneFakturyPos df)
        {
            return GetRestResponse<List<DB.Model.PozycjeFaktury>>("Position", RestSharp.Method.Post, df);
        }
        #endregion

        #region privates functions

        /// <summary>
        /// Every request goes under "api/" with a 40 s timeout. A null model sends no body.
        /// </summary>
        private T GetRestResponse<T>(string url, RestSharp.Method method, object model)
        {
            var request = new RestSharp.RestRequest("api/" + url, method);
            request.Timeout = TimeSpan.FromMilliseconds(40000);
            if (model != null)
            {
                request.AddJsonBody(model);
            }

            var response = client.Execute(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new Exception(string.Format(Lang.MainLang.error_api_send, response.StatusCode, response.ErrorMessage));
            }

            string json_response = response.Content;
            var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<Telrivan.API.ReturnItem2>(json_response);
            if (obj.Errors != null)
            {
                string msg = string.Empty;
                foreach (var item in obj.Errors)
                {
                    msg += item.Desc + "\n";
                }
                throw new Exception(msg);
            }
            object ret;

            // For string, Data is returned as the deserialized object and cast to string, so Data
            // must already be a JSON string. Other types are deserialized again from Data's text.
            if (typeof(T) == typeof(string))
            {
                ret = obj.Data;
            }
            else
            {
                ret = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(obj.Data.ToString());
            }

            return (T)ret;
        }
    

        #region IDisposable Support

        /// <summary>
        /// Only the reference is dropped. The stored token in ContextApp stays valid for new
        /// instances.
        /// </summary>
        public void Dispose()
        {
            client = null;
        }
        #endregion


        #endregion
    }
}
