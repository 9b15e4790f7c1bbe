/*
 * Wraps the ElektronicznyNadawca SOAP client, pointing it at the test or production service chosen
 * by ContextApp.E_NADAWCA_TEST and giving it Basic credentials for the user and password passed
 * in.
 */
namespace Meltalix.Business.ExternalApi
{
    using Meltalix.Business.ENadawcaService;
    using System;
    using System.Net;

    public class ENadawcaApi
    {
        private readonly ElektronicznyNadawca api;
        public ElektronicznyNadawca Api { get { return api; } }

        private readonly String url = String.Empty;

        /// <param name="user"></param>
        /// <param name="pass"></param>
        public ENadawcaApi(String user, String pass)
        {
            // Both addresses come from the project settings; the flag is read once, when the
            // object is built.
            this.url = ContextApp.E_NADAWCA_TEST ? global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_ExternalApi_ENadawcaApiTest : global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_ExternalApi_ENadawcaApi;
            api = new ElektronicznyNadawca();
            var networkCredential = new NetworkCredential
            {
                UserName = user,
                Password = pass
            };
            // Credentials are registered for the en.wsdl address under the Basic scheme, while
            // calls go to en.php under the same base URL.
            var credentialCache = new CredentialCache
            {
                { new Uri(this.url + "/websrv/en.wsdl"), "Basic", networkCredential }
            };
            api.Credentials = credentialCache;
            api.Url = this.url + "/websrv/en.php";
        }
    }
}
