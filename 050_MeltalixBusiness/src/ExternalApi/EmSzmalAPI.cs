/*
 * Wraps a remote banking-data REST service behind one lazily created shared instance that holds an
 * HTTP client, a session id and a prepared request template. The constructor first tries to reuse
 * the session recorded in the newest login log and logs in again only if that fails. Every call
 * writes a BankApiLog row before sending and updates it with the outcome and response body
 * afterwards. Those rows later decide whether a session can be reused and whether a new call must
 * wait for a pending history download. Calls block the caller until the service answers.
 */
using Common.Enums;
using Common.Functions;
using Common.Types;
using Meltalix.Business.emSzmalItems;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Newtonsoft.Json;
using NHibernate.Linq;
using NHibernate.Proxy;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Meltalix.Business.ExternalApi
{
    public class EmSzmalAPI : IDisposable
    {
        /// <summary>
        /// Holds the object returned by GetInstance; Dispose clears it only when the disposed
        /// object is the one stored here.
        /// </summary>
        private static EmSzmalAPI _instance;

        /// <summary>
        /// Reports unread text without clearing it, so it can be checked before reading Message.
        /// </summary>
        public bool IsMessage
        {
            get
            {
                return !string.IsNullOrEmpty(_message);
            }
        }

        /// <summary>
        /// Reading hands back the pending text and empties it, so a second read returns an empty
        /// string until CreateAccoutRequest stores another Agreement.
        /// </summary>
        public string Message
        {
            get
            {
                string mess = _message;
                _message = "";
                return mess;
            }
        }

        private string _message = "";
        private RestClient restClient;
        private string sessionId;
        /// <summary>
        /// Base address for every request, read from application settings.
        /// </summary>
        private readonly string url = global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_ExternalApi_EmSzmalAPI;
        private readonly NHibernate.ISession dbSession;

        private License License { get; set; }
        private AccountRequest AccountRequest { get; set; }
        /// <summary>
        /// Null means the account list has not been fetched yet; GetAccountsList fills it once.
        /// </summary>
        private List<Account> accounts = null;

        /// <summary>
        /// The client and License must exist before GetLastSessionId runs, because its test request
        /// sends AccountRequest, which carries License. If reuse fails, Login runs on a pool thread
        /// and Wait blocks, so a login error reaches the caller wrapped in an AggregateException.
        /// </summary>
        private EmSzmalAPI(NHibernate.ISession dbSession)
        {
            this.dbSession = dbSession;
            if (AccountRequest == null)
            {
                restClient = new RestClient(url);
                var apiId = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.emSzmalApiId);
                var apiKey = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.emSzmalApiKey);

                License = new License()
                {
                    APIId = apiId,
                    APIKey = apiKey,
                };

                if (!GetLastSessionId())
                {
                    Task.Run(() => Login()).Wait();
                }
            }
        }

        /// <summary>
        /// The dbSession argument is used only when the instance is first created; later calls
        /// return the existing object with its original session.
        /// </summary>
        public static EmSzmalAPI GetInstance(NHibernate.ISession dbSession)
        {
            if (_instance == null)
            {
                _instance = new EmSzmalAPI(dbSession);
            }
            return _instance;
        }

        /// <summary>
        /// Returns true only if the newest SayHello log is not older than the newest SayBye log,
        /// has a stored response body, and a test account request with that session succeeds. For
        /// example, a login at 10:00 and a logout at 11:00 give false and force a new login.
        /// </summary>
        private bool GetLastSessionId()
        {
            var lastLogin = dbSession.Query<BankApiLog>()
                .Where(x => x.Url.Equals("/Common/SayHello"))
                .OrderByDescending(x => x.CreatedOn)
                .FirstOrDefault();

            var lastLogout = dbSession.Query<BankApiLog>()
                .Where(x => x.Url.Equals("/Common/SayBye"))
                .OrderByDescending(x => x.CreatedOn)
                .FirstOrDefault();

            if (lastLogin == null)
                return false;

            if (lastLogout != null
                && lastLogout.CreatedOn > lastLogin.CreatedOn)
                return false;

            if (string.IsNullOrEmpty(lastLogin.Message))
                return false;

            // The stored body is the raw login response saved by Login, so replaying it restores
            // sessionId and AccountRequest as a fresh login would.
            CreateAccoutRequest(lastLogin.Message);

            if (CheckSessionId())
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Sends the license, records the attempt, and on a non-OK status puts the error code and
        /// message from the response body into the exception. On success the body is kept in the
        /// log so GetLastSessionId can replay it later.
        /// </summary>
        private void Login()
        {
            var request = new RestRequest("/Common/SayHello", Method.Post);
            request.AddJsonBody(new { License });
            var apiLog = AddLogDB("/Common/SayHello", License);
            var response = restClient.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                var err = JsonConvert.DeserializeObject<ErrorRequest>(response.Content);
                apiLog.Success = false;
                apiLog.Message = response.Content;
                SetLogDB(apiLog);
                throw new Exception(string.Format(MainLang.error_api_send, err.Error.Code, err.Error.Message));
            }
            //zalogowano do serwisu
            apiLog.Success = true;
            apiLog.Message = response.Content;
            SetLogDB(apiLog);
            CreateAccoutRequest(response.Content);
        }

        /// <summary>
        /// Parses the body without a fixed type and reads SessionId and an optional Agreement. The
        /// template uses the configured API id and key as user credentials, with provider 0 and
        /// empty strings until a bank-specific call overrides them.
        /// </summary>
        private void CreateAccoutRequest(string content)
        {
            dynamic response = JsonConvert.DeserializeObject(content);
            sessionId = response.SessionId;
            if (response.Agreement != null)
            {
                _message = response.Agreement;
            }

            string apiLogin = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.emSzmalApiId);
            string apiPass = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.emSzmalApiKey);

            AccountRequest = new AccountRequest()
            {
                SessionId = sessionId,
                ProviderId = 0,
                ProviderConfiguration = "",
                Authentication = new Authentication()
                {
                    UserLogin = apiLogin,
                    UserPassword = apiPass,
                    UserContext = "",
                    TokenValue = "",
                },
                License = License,
            };
        }

        /// <summary>
        /// Any exception from the wait or from the account request is treated as an unusable
        /// session. On success the account cache is also filled.
        /// </summary>
        private bool CheckSessionId()
        {
            try
            {
                ChcekRequestNow();
                GetAccountsList();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Polls every 2 seconds while a history download from the last hour still has no outcome.
        /// Refresh reloads the row so a Success written through another session is seen instead of
        /// the cached copy.
        /// </summary>
        private void ChcekRequestNow()
        {
            var lastRequest = dbSession.Query<BankApiLog>()
                .Where(x => x.CreatedOn > DateTime.Now.AddHours(-1) && x.AccountNumber != null)
                .OrderByDescending(x => x.CreatedOn)
                .FirstOrDefault();
            // The loop ends only when the newest account-history log has a Success value; a log
            // written by AddLogDB stays null until SetLogDB records the outcome. Inside the loop
            // the same one-hour window applies and the entry is reloaded from the database, so a
            // pending entry keeps it waiting only until it ages out of the window.
            while (lastRequest != null && lastRequest.Success == null)
            {
                Thread.Sleep(2000);
                lastRequest = dbSession.Query<BankApiLog>().Where(x => x.CreatedOn > DateTime.Now.AddHours(-1) && x.AccountNumber != null).OrderByDescending(x => x.CreatedOn).FirstOrDefault();
                if (lastRequest != null)
                    dbSession.Refresh(lastRequest);
            }
        }

        /// <summary>
        /// The SayBye log row keeps a null Success. Its CreatedOn still makes GetLastSessionId
        /// reject earlier logins. sessionId is cleared only on an OK response.
        /// </summary>
        public void Logout()
        {
            var request = new RestRequest("/Common/SayBye", Method.Post);
            request.AddJsonBody(new { SessionId = sessionId, License });
            AddLogDB("/Common/SayBye", License);
            var response = restClient.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new Exception(string.Format(MainLang.error_api_send, response.StatusCode, response.ErrorMessage));
            }
            sessionId = string.Empty;
        }

        /// <summary>
        /// The first call fetches the list with a 6000 ms timeout, and later calls return the
        /// cached list without contacting the service.
        /// </summary>
        public List<Account> GetAccountsList()
        {
            if (accounts == null)
            {
                var result = Task.Run(() => GetRestResponse<AccountsList>("/Accounts/GetAccountsList", Method.Post, AccountRequest, 6000));
                result.Wait();
                accounts = result.Result.Accounts;
            }

            return accounts;
        }

        public List<Transaction> GetAccountHistory(BankAccount selectedBank, string providerPassword, DateRange zakres)
        {
            // Example: a start of 1 March checked on 5 April gives 1 April, which is earlier than
            // now, so the request is rejected.
            if (zakres.Start.AddMonths(1) < DateTime.Now)
            {
                throw new ArgumentOutOfRangeException(MainLang.StartDateOlder);
            }

            var request = new AccountHistoryReqest()
            {
                SessionId = AccountRequest.SessionId,
                ProviderId = selectedBank.Provider.ProviderId,
                ProviderConfiguration = AccountRequest.ProviderConfiguration,
                Authentication = AccountRequest.Authentication,
                License = AccountRequest.License,
                Data = new emSzmalItems.Data()
                {
                    AccountNumber = selectedBank.Number,
                    DateSince = zakres.Start.ToString("yyyy-MM-dd"),
                    DateTo = zakres.End.ToString("yyyy-MM-dd"),
                },
            };
            // Bank-specific login and the decrypted password replace the configured credentials
            // just before sending.
            request.Authentication.UserLogin = selectedBank.ProviderLogin;
            request.Authentication.UserPassword = Converters.Decrypt(providerPassword);

            // Runs on the caller's thread with a 120000 ms timeout, because history downloads can
            // be slow.
            var taskResponse = GetRestResponse<TransactionRequest>("/Accounts/GetAccountHistory", Method.Post, request, 120000);

            return taskResponse.Transactions;
        }

        /// <summary>
        /// Asks for the second-step verification data using the session template and a 60000 ms
        /// timeout.
        /// </summary>
        public SecondPhaseAuthentication GetAuthentication()
        {
            var result = Task.Run(() => GetRestResponse<SecondPhaseAuthentication>("/SessionManager/GetSecondPhaseAuthenticationData", Method.Post, AccountRequest, 60000));
            result.Wait();
            return result.Result;
        }

        /// <summary>
        /// Sends the user's code through the overload that returns nothing, so only success or an
        /// exception comes back.
        /// </summary>
        public void SendAuthentication(string code)
        {
            var objSend = new AuthenticationReqest()
            {
                SessionId = AccountRequest.SessionId,
                ProviderId = AccountRequest.ProviderId,
                ProviderConfiguration = AccountRequest.ProviderConfiguration,
                Authentication = AccountRequest.Authentication,
                License = AccountRequest.License,
            };
            objSend.AuthenticationCode = code;
            Task.Run(() => GetRestResponse("/SessionManager/DoSecondPhaseAuthentication", Method.Post, objSend)).Wait();
        }

        /// <summary>
        /// The log row is created before sending so a pending row is visible while the call runs.
        /// The model is serialized with Newtonsoft and sent as the raw JSON body, with SessionId
        /// added as a parameter.
        /// </summary>
        private T GetRestResponse<T>(string url, Method method, object model, int timeout = 6000)
        {
            var apiLog = AddLogDB(url, model);

            var request = new RestRequest(url, method);
            request.Timeout = TimeSpan.FromMilliseconds(timeout);
            request.AddParameter("SessionId", sessionId, true);

            if (model != null)
            {
                var objSend = JsonConvert.SerializeObject(model);
                request.AddParameter("application/json", objSend, ParameterType.RequestBody, true);
            }

            var response = restClient.Execute(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                apiLog.Success = false;
                apiLog.Message = response.Content;
                SetLogDB(apiLog);
                // An error with an empty body cannot be parsed, so the exception reports code 0.
                if (string.IsNullOrEmpty(response.Content))
                {
                    throw new Exception(string.Format(MainLang.error_api_send, 0, "Błąd"));
                }
                var err = JsonConvert.DeserializeObject<ErrorRequest>(response.Content);
                throw new Exception(string.Format(MainLang.error_api_send, err.Error.Code, err.Error.Message));
            }
            apiLog.Success = true;
            apiLog.Message = response.Content;
            SetLogDB(apiLog);

            // The response is deserialized only after an OK status.
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// Same flow as the generic overload, but with a fixed 60000 ms timeout and no result.
        /// </summary>
        private void GetRestResponse(string url, Method method, object model)
        {
            var apiLog = AddLogDB(url, model);
            var requests = new RestRequest(url, method);
            requests.Timeout = TimeSpan.FromMilliseconds(60000);
            requests.AddParameter("SessionId", sessionId, true);

            if (model != null)
            {
                var objSend = JsonConvert.SerializeObject(model);
                requests.AddParameter("application/json", objSend, ParameterType.RequestBody, true);
            }
            var response = restClient.Execute(requests);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                var err = JsonConvert.DeserializeObject<ErrorRequest>(response.Content);
                apiLog.Success = false;
                apiLog.Message = response.Content;
                SetLogDB(apiLog);
                throw new Exception(string.Format(MainLang.error_api_send, err.Error.Code, err.Error.Message));
            }
            apiLog.Success = true;
            apiLog.Message = response.Content;
            SetLogDB(apiLog);
        }

        /// <summary>
        /// Commits in its own transaction so the pending row, with Success still null, is visible
        /// to the polling in ChcekRequestNow. Only history requests record an account number and
        /// period, and those fields are what the polling filters on.
        /// </summary>
        private BankApiLog AddLogDB(string url, object model)
        {
            using (var transaction = dbSession.BeginTransaction())
            {
                var apiLog = new BankApiLog()
                {
                    CreatedOn = DateTime.Now,
                    Url = url,
                };
                var modelFilter = model as AccountHistoryReqest;
                if (modelFilter != null)
                {
                    apiLog.AccountNumber = modelFilter.Data.AccountNumber;
                    apiLog.PeriodFrom = modelFilter.Data.DateSince;
                    apiLog.PeriodTo = modelFilter.Data.DateTo;
                }
                dbSession.Save(apiLog);
                transaction.Commit();
                return apiLog;
            }
        }

        /// <summary>
        /// Saves the same row again with the outcome already set, so pollers stop waiting once this
        /// commits.
        /// </summary>
        private void SetLogDB(BankApiLog apiLog)
        {
            using (var transaction = dbSession.BeginTransaction())
            {
                dbSession.Save(apiLog);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Logs out and waits for it to finish, then drops the client and, if this is the shared
        /// instance, lets GetInstance create a new one.
        /// </summary>
        public void Dispose()
        {
            Task.Run(() => Logout()).Wait();
            restClient = null;
            if (_instance == this)
                _instance = null;
        }
    }
}
