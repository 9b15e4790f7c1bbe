using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using Newtonsoft.Json;
using Meltalix.DB.Model;
using System.IO;
using Meltalix.Data;
using RestSharp.Authenticators.OAuth2;
using RestSharp.Authenticators;
using Meltalix.Business.ExternalApiResults;
using Telrivan.API.Items;
using Telrivan.API;
using System.Net;
using System.Net.Security;
using Common.Enums;
using Common.Functions;
using Meltalix.Lang;

namespace Meltalix.Business.ExternalApi
{
    /// <summary>
    /// Klasa zawiera funkcje do kominkacji z api ocrv3
    /// </summary>
    public class EvaAPI : IDisposable
    {
        #region constructors
        /// <summary>
        /// Unauthenticated until Login succeeds. Login then swaps in a client with a bearer token.
        /// </summary>
        private RestClient client;
        public string ApiUrl { get; private set; } = string.Empty;

        public EvaAPI(string url)
        {
            ApiUrl = url;
            try
            {
                // ServicePointManager is process-wide, so this callback replaces any callback set
                // by another API class. A certificate passes only with no policy errors.
                ServicePointManager.ServerCertificateValidationCallback =
                    new RemoteCertificateValidationCallback
                    (
                       (sender, certificate, chain, errors) =>
                       { return errors == SslPolicyErrors.None; }
                    );
                client = new RestClient(url);
            }
            catch
            {
                // Construction failures, such as a malformed URL, surface as this fixed message.
                throw new Exception("Błąd logowanie do usługi API programu EVA");
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// Metoda sprawdza, czy usługa jest wystawiona
        /// </summary>
        /// <returns></returns>
        public bool ApiEnable()
        {
            try
            {
                var request = new RestRequest("api/Test", RestSharp.Method.Get);
                var response = client.Execute(request);
                // Any exception, including a null Content when the server is unreachable, counts
                // as unavailable. The body must be exactly "OK", which is case-sensitive.
                return response.Content.Equals("OK");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Przekazuje adres email i hasło uzytokwnika w programie telrivan w celu zalogowania do usługi
        /// </summary>
        /// <param name="user_name"></param>
        /// <param name="password"></param>
        public void Login(string user_name, string password)
        {
            // The login body always sends an empty recaptcha hash and device code 10.
            string recaptcha_hash = string.Empty;
            int device_code = 10;
            var request = new RestRequest("api/login", RestSharp.Method.Post);
            request.AddJsonBody(new { user_name, password, recaptcha_hash, device_code });

            var response = client.Execute(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new Exception("Błąd komunikacji z serwerem.\nKod błędu :" + response.StatusCode);
            }

            RegistrationResponse resp = JsonConvert.DeserializeObject<RegistrationResponse>(response.Content);

            // An empty Errors list is treated as success, the same as null.
            if (resp.Errors != null && resp.Errors.Count > 0)
            {
                throw new Exception(string.Join("\n", resp.Errors));
            }
            else
            {
                string token = resp.Token;

                // The new client is built from ApiUrl, the address given to the constructor, so
                // every later call is authorized with the bearer token.
                var options = new RestClientOptions(this.ApiUrl);
                options.Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(token, "Bearer");
                client = new RestClient(options);
            }
        }

        public string CheckVersion(string fk_verion, string fk_name)
        {
            var request = new RestRequest("api/Update/CheckUpdate", RestSharp.Method.Post);
            string json = JsonConvert.SerializeObject(new { FkVersion = fk_verion, FkName = fk_name });

            // The JSON is serialized by hand and added as a raw body, so property names are
            // FkVersion and FkName exactly as written.
            request.AddParameter("application/json", json, ParameterType.RequestBody);

            var response = client.Execute(request);

            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                throw new Exception("Bład zapytania. Status błędu: " + response.StatusCode);
            }

            string json_response = response.Content;
            var obj = JsonConvert.DeserializeObject<ReturnItem2>(json_response);
            // As in the shared helper, an empty Errors list is treated as success, the same as null.
            if (obj.Errors != null && obj.Errors.Count > 0)
            {
                string msg = string.Empty;
                foreach (var item in obj.Errors)
                {
                    msg += item.Desc + "\n";
                }
                throw new Exception(msg);
            }
            return obj.Data.ToString();
        }

        /// <summary>
        /// Method tworzy nowe biuro - firmę w bazie
        /// </summary>
        /// <param name="nazwa"></param>
        /// <param name="nip"></param>
        /// <param name="serial_key"></param>
        /// <returns></returns>
        public string AddBiuro(string nazwa, string nip, string serial_key)
        {
            var model = new BiuroApiModel()
            {
                Name = nazwa,
                NIP = nip,
                SerialKey = serial_key
            };
            return GetRestResponse<string>("insert_biuro", Method.Post, model, 40000);
        }

        /// <summary>
        /// Method dodaje klienta do usługi
        /// </summary>
        /// <param name="k"></param>
        /// <param name="rodzaj_ksi"></param>
        /// <param name="biuro_api_id"></param>
        /// <returns></returns>
        public string AddClient(Kontrahenci k, RodzajKsiegowosci rodzaj_ksi, string biuro_api_id)
        {
            var model = new ClientApiModel()
            {
                BiuroId = biuro_api_id,             // klient dodawany do biura
                IdFK = k.ID.ToString(),           // ID klienta w logice programu EVA
                LoginFK = k.OptimaLogin,            // login klienta w programie EVA
                Nazwa = k.Nazwa,
                Nip = k.NIP,
                RodzajKsiegowosci = (int)rodzaj_ksi,
            };
            return GetRestResponse<string>("add_client", Method.Post, model, 40000);
        }

        /// <summary>
        /// Method wystawia faktura na portal EVA
        /// </summary>
        /// <param name="k"></param>
        /// <param name="local_id"></param>
        /// <param name="web_id"></param>
        /// <param name="type"></param>
        /// <param name="file"></param>
        /// <param name="only_ocr"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public string AddInvoice(Kontrahenci k, int local_id, string web_id, TypRejestruView type, string file, bool only_ocr, DateTime? scaningDate)
        {
            // A file that is missing or cannot be reached is rejected before any encoding or
            // network call.
            FileInfo finfo = new FileInfo(file);

            if (!finfo.Exists)
            {
                throw new Exception("Brak pliku pod lokalizacją " + file + ", lub plik jest niedostępny");
            }

            // The limit is 10 * 1024 * 1024 = 10,485,760 bytes on the raw file. The Base64 body
            // sent is about a third larger.
            if (finfo.Length > 10 * 1024 * 1024)
            {                    
                throw new Exception("Plik nie może być większy niż 10 MB");
            }

            var model = new InvoiceFileApiModel()
            {
                ClientId = k.EvaApiId,
                ClientNip = k.NIP,
                DocType = (int)type,
                FileBase64 = FileFunctions.GetBase64Doc(finfo),
                FileExt = finfo.Extension,
                FileName = finfo.Name,
                OnlyOcr = Convert.ToInt32(only_ocr),
                LocalIndex = local_id,
                WebId = web_id,
                WyslijPonownie = true,
                ScaningDate = scaningDate.HasValue ? scaningDate.Value.ToString(ContextApp.DATE_FORMAT) : string.Empty
            };
            return GetRestResponse<string>("add_invoice", Method.Post, model, 40000);
        }

        /// <summary>
        /// Metoda dodaje do trwalego magazynu klientowi danych
        /// </summary>
        /// <param name="model"></param>
        public void AddClientData(ClientDataModel model)
        {
            GetRestResponse<string>("data", Method.Post, model, 40000);
        }

        public void AddInvoicesData(FaktyraMainApiModel model)
        {
            GetRestResponse<string>("data_invoices", Method.Post, model, 40000);
        }

        /// <summary>
        /// Metoda zwraca liste klientów ze wskazanego biura
        /// </summary>
        /// <returns></returns>
        public List<ClientApiModel> GetAllClients()
        {
            return GetRestResponse<List<ClientApiModel>>("all_clients", Method.Get, null, 40000);
        }
        public void UpdateApiClients(List<ClientApiModel> list)
        {
            GetRestResponse<string>("client_biurouser", Method.Post, list, 40000);
        }

        /// <summary>
        /// Metoda zwraca liste klientów, do których wystawiono faktury i nie zostały jeszcze odczytane
        /// </summary>
        /// <param name="biuro_user"></param>
        /// <returns></returns>
        public List<ClientApiModel> GetClientInvoice(string biuro_user)
        {
            return GetRestResponse<List<ClientApiModel>>("invoice_clients", Method.Post, new { biuroUser = biuro_user }, 40000);
        }

        public ClientDataModel GetClientData(string client_id)
        {
            return GetRestResponse<ClientDataModel>("data_get", Method.Post, new { client_id = client_id }, 40000);
        }

        /// <summary>
        /// Metoda pobiera wykaz faktur do odczytu przez program streamer2
        /// </summary>
        /// <returns></returns>
        public List<InvoicekModel> GetInvoiceToCheck(string client_id)
        {
            return GetRestResponse<List<InvoicekModel>>("invoice_tocheck", Method.Post, new { client_id = client_id }, 40000);
        }

        /// <summary>
        /// Metoda pobiera plik faktury z usługi
        /// </summary>
        /// <param name="invoice_id"></param>
        /// <returns></returns>
        public string DownloadInvoiceFile(string invoice_id)
        {
            return GetRestResponse<string>("invoice_file", Method.Post, new { id = invoice_id }, 40000);
        }

        /// <summary>
        /// Method przekazuje do systemu odczytana fakturę
        /// </summary>
        /// <param name="invoice_id"></param>
        public string CommitInvoice(string invoice_id, string xml, DaneFakturyStatus status)
        {
            var model = new InvoicekModel()
            {
                CorrectXml = xml,
                Id = invoice_id,
                StatusDoc = (int)status
            };
            return GetRestResponse<string>("commit_invoice", Method.Post, model, 40000);
        }

        /// <summary>
        /// Metoda zwraca info o fakturach do odczytania, wysłanych i zarchiwizowanych
        /// </summary>
        /// <param name="clients"></param>
        /// <returns></returns>
        public List<InfoInvoicesByClientModel> GetInvoicesInfo(List<string> clients)
        {
            return GetRestResponse<List<InfoInvoicesByClientModel>>("invoices_info_byclient", Method.Post, clients, 40000);
        }

        /// <summary>
        /// Metoda komunikuje, że odebrano info o zasobie klienta
        /// </summary>
        /// <param name="clients"></param>
        public void ReadClientInfo(List<string> clients)
        {
            // Fire-and-forget. The caller does not wait, and any exception from the request stays
            // inside the task and is never observed here.
            Task task1 = new Task(() => { GetRestResponse<string>("commit_read_invoices_info", Method.Post, clients, 40000); });
            task1.Start();
        }

        /// <summary>
        /// Method download correct invoices from service
        /// </summary>
        /// <param name="client_id"></param>
        public List<CorrectXmlModel> DownloadCorrectInvoices(string client_id)
        {
            return GetRestResponse<List<CorrectXmlModel>>("download_correct_invoices", Method.Post, new { client_id = client_id }, 40000);
        }

        /// <summary>
        /// Method downloads correct invoice with status
        /// </summary>
        /// <param name="invoice_id"></param>
        /// <returns></returns>
        public CorrectXmlModel DownloadCorrectInvoice(string invoice_id)
        {
            return GetRestResponse<CorrectXmlModel>("download_correct_invoice_with_status", Method.Post, new { id = invoice_id }, 40000);
        }

        /// <summary>
        /// Method download invoice immediatelly
        /// </summary>
        /// <param name="invoice_id"></param>
        /// <returns></returns>

        public CorrectXmlModel DownloadInvoiceImmediately(string invoice_id)
        {
            return GetRestResponse<CorrectXmlModel>("download_invoice_immediately", Method.Post, new { id = invoice_id }, 40000);
        }

        /// <summary>
        /// Method downloads correct invoice again with status
        /// </summary>
        /// <param name="invoice_id"></param>
        /// <returns></returns>
        public CorrectXmlModel DownloadCorrectInvoiceAgain(string invoice_id)
        {
            return GetRestResponse<CorrectXmlModel>("download_correct_invoice_again", Method.Post, new { id = invoice_id }, 40000);
        }

        /// <summary>
        /// Method downloads invoice data customized to user
        /// </summary>
        /// <param name="invoice_id"></param>
        /// <returns></returns>
        public CorrectXmlModel DownloadInvoiceData(string invoice_id)
        {
            return GetRestResponse<CorrectXmlModel>("download_invoice_data", Method.Post, new { id = invoice_id }, 40000);
        }

        public void UpdateIdFkDoc(string id_web, string idfk, string xml)
        {
            var model = new UpdateDocIdFkModel()
            {
                Id = id_web,
                IdFk = idfk,
                CommitInvoice = xml
            };

            GetRestResponse<string>("update_idfk_doc", Method.Post, model, 40000);
        }
      
        public List<BiuroSprUsersModel> GetBiuroUsersSpr()
        {
            // A POST with a null model sends no body.
            return GetRestResponse<List<BiuroSprUsersModel>>("biuro_spr_users", Method.Post, null, 40000);            
        }

        public string ChangeDocumentClient(string doc_id, string client_id)
        {
            var model = new ChangeDocClientModel()
            {
                ClientId = client_id,
                DocumentId = doc_id
            };
            return GetRestResponse<string>("change_doc_client", Method.Post, model, 40000);
        }
        #endregion

        #region privates function
        /// <summary>
        /// Metoda zwraca listę klientów w ramach firmy
        /// </summary>
        /// <param name="biuro_id"></param>
        /// <returns></returns>
        public List<string> GetClients(string biuro_id)
        {
            // For GET the id goes into the query string as "?id=" plus the value, without URL
            // encoding.
            return GetRestResponse<List<string>>("getClients", Method.Get, biuro_id);
        }

        public List<StatItem> GetStatisctic(string biuro_id, DateTime start, DateTime end)
        {
            var model = new StatModel()
            {
                BiuroId = biuro_id,
                DataStart = start.ToString(ContextApp.DATE_FORMAT),
                DataStop = end.ToString(ContextApp.DATE_FORMAT),
            };
            // Statistics calls pass a 90 s timeout instead of the usual 40 s.
            return GetRestResponse<List<StatItem>>("getStats", Method.Post, model, 90000);
        }

        public StatItem GetClinetStatisctic(string biuroId, string clientId, DateTime start, DateTime end)
        {
            var model = new StatClientModel()
            {
                BiuroId = biuroId,
                ClientId = clientId,
                DataStart = start.ToString(ContextApp.DATE_FORMAT),
                DataStop = end.ToString(ContextApp.DATE_FORMAT),
            };
            return GetRestResponse<StatItem>("getClientStats", Method.Post, model, 90000);
        }


        /// <summary>
        /// Method return list of user invouices scanings
        /// </summary>
        /// <param name="user_email"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<UserStatItem> GeUsertStatisctic (string user_email, DateTime start, DateTime end)
        {
            var model = new UserStatModel()
            {
                UserEmail = user_email,
                DataOd = start.ToString(ContextApp.DATE_FORMAT),
                DataDo = end.ToString(ContextApp.DATE_FORMAT),
            };
            return GetRestResponse<List<UserStatItem>>("get_user_stats", Method.Post, model, 90000);
        }

        /// <summary>
        /// Metoda zwraca wszystkie wyniki dla dokumentów z danego kolektora zasobu
        /// </summary>
        /// <param name="dok_id"></param>
        /// <returns></returns>
        public List<OcrResultApiModel> GetOcrResultsFiles(string dok_id)
        {
            // The document id is appended as the "id" query parameter because this is a GET.
            return GetRestResponse<List<OcrResultApiModel>>("ocr_result_files", Method.Get, dok_id, 90000);
        }

        /// <summary>
        /// Method search in invoice txt
        /// </summary>
        /// <param name="searchTxt"></param>
        /// <returns></returns>
        public List<string> SearchInInvoices (string searchTxt, string ids)
        {
            var model = new SearchModel()
            {
                SearchText = searchTxt,
                Ids = ids
            };

            return GetRestResponse<List<string>>("searchInInvoices", Method.Post, model, 40000);
        }


            /// <summary>
            /// Method prepares and sends the response. It checks servers return codes
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="method"></param>
            /// <param name="url"></param>
            /// <param name="model"></param>
            /// <returns></returns>
            /// <exception cref="Exception"></exception>
            private T GetRestResponse<T>(string url, Method method, object model, int timeout = 40000)
        {

            // GET passes the model as a single "id" query value through ToString(). Only POST
            // sends a JSON body, so the model of any other method is ignored.
            if (method == Method.Get && model != null)
            {
                url = url + "?id=" + model.ToString();
            }

            var request = new RestRequest("api/" + url, method);
            request.Timeout = TimeSpan.FromMilliseconds(timeout);
            if (model != null && method == Method.Post)
            {
                request.AddJsonBody(model);
            }
            // This assignment overrides the timeout set above, so every request waits up to 20
            // minutes (1,200,000 ms).
            request.Timeout = new TimeSpan(0, 20, 0);

            var response = client.Execute(request);

            // 401 is checked first so that an expired or missing token gives a distinct message.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw new Exception("Brak autoryzacji");
            }

            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // The message carries RestSharp's ErrorMessage, not the status code, so it may be
                // empty for HTTP error replies.
                throw new Exception("Bład zapytania. Status błędu: " + response.ErrorMessage);
            }

            string json_response = response.Content;
            var obj = JsonConvert.DeserializeObject<ReturnItem2>(json_response);
            if (obj.Errors != null && obj.Errors.Count > 0)
            {
                string msg = string.Empty;
                foreach (var item in obj.Errors)
                {
                    msg += item.Desc + "\n";
                }
                throw new Exception(msg);
            }

            object ret;

            // For string, Data is cast directly. For other types it is deserialized again from
            // Data.ToString(), so a null Data throws here.
            if (typeof(T) == typeof(string))
            {
                ret = obj.Data;
            }
            else
            {
                ret = JsonConvert.DeserializeObject<T>(obj.Data.ToString());
            }

            return (T)ret;
        }

        #region IDisposable Support

        /// <summary>
        /// Dropping the client also drops the bearer token, so a new instance must log in again.
        /// </summary>
        public void Dispose()
        {
            client = null;
        }
        #endregion


        #endregion
    }
}
