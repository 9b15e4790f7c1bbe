/*
 * Pushes contractor (Kontrahenci) records into a Bitrix24 CRM through its REST webhook and looks
 * companies up there. One RestClient, built per instance from the webhook base URL, user id and
 * token, serves every call; GetInstance hands out a shared instance built from configuration.
 * Company add, update and search read a JSON field map from configuration that pairs Bitrix field
 * keys with Kontrahenci property names or fixed values, read those properties by reflection and
 * send them as JSON. Every request passes through ExecuteRequest, which turns any non-200 response
 * into an exception.
 */
using Meltalix.DB.Model;
using Common.Enums;
using Common.Settings;
using Meltalix.DB;
using Meltalix.Lang;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net;

namespace Meltalix.Business.ExternalApi
{
    public class BitrixApi
    {
        private readonly RestClient restClient;

        static BitrixApi _instance = null;
        /// <summary>
        /// Builds the shared instance from configuration on the first call; later calls return that
        /// same object, so configuration changed afterwards is not picked up by it.
        /// </summary>
        public static BitrixApi GetInstance()
        {
            if(_instance == null)
            {
                _instance = new BitrixApi();
            }
            return _instance;
        }
        public BitrixApi()
        {
            string url = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.BitrixUrlWebhook);
            string token = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.BitrixTokenWebhook);
            string userId = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.BitrixUserId);
            try
            {
                // The webhook address has the form base/rest/userId/token and each request
                // resource is appended to it; a failure building the client is rethrown with the
                // base URL in a localized message.
                restClient = new RestClient(url + "/rest/" + userId + "/" + token);
            }
            catch { throw new Exception(string.Format(MainLang.ErrorUrl, url)); }
        }
        public BitrixApi(string urlBitrix, string token,string userId)
        {
            try
            {
                restClient = new RestClient(urlBitrix + "/rest/" + userId + "/" + token);
            }
            catch { throw new Exception(string.Format(MainLang.ErrorUrl, urlBitrix)); }
        }

        /// <summary>
        /// Returns the company field descriptions, keyed by Bitrix field key, taken from the result
        /// member of the response.
        /// </summary>
        public Dictionary<string, BitrixFieldSetting> GetField()
        {
            var request = new RestRequest("crm.company.fields.json", Method.Get);

            var t = ExecuteRequest(request);
            BitrixRoot fields = JsonConvert.DeserializeObject<BitrixRoot>(t.Content);
            return fields.Result;
        }

        public int AddCompany(Kontrahenci kontrahent)
        {
            var request = new RestRequest("crm.company.add", Method.Post);
            // Each map entry may give a fixed value (Item), a Kontrahenci property name
            // (KntField), or both, for its Bitrix key.
            var list = JsonConvert.DeserializeObject<List<BitrixFieldMap>>(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.BitrixFieldsMap));
            var properties = kontrahent.GetType().GetProperties();

            dynamic obj = new ExpandoObject();
            foreach (var field in list)
            {
                if (!string.IsNullOrEmpty(field.Item))
                    ((IDictionary<string, object>)obj).Add(field.BitrixField.Key, field.Item);
                if (!string.IsNullOrEmpty(field.KntField))
                {
                    // First throws if KntField names no public property of the contractor.
                    var value = properties.First(x => x.Name == field.KntField).GetValue(kontrahent);
                    // Multi-value fields take an array of one VALUE/VALUE_TYPE object, so a
                    // property value 123 is sent as [{VALUE: 123, VALUE_TYPE: WORK}].
                    if (field.BitrixField.IsMultiple)
                        ((IDictionary<string, object>)obj).Add(field.BitrixField.Key, new[] { new { VALUE = value, VALUE_TYPE = "WORK" } });
                    else
                        ((IDictionary<string, object>)obj).Add(field.BitrixField.Key, value);
                }
            }
            // The accounting guardian valid now is matched to a Bitrix user by e-mail; if no user
            // matches, GetEmployeeId yields 0 and that 0 is sent as the assignee.
            var opiekun = kontrahent.Opiekun(TypOpiekuna.Ksiegowosc, DateTime.Now);
            if (opiekun != null && !string.IsNullOrEmpty(opiekun.Email))
            {
                var bitrixOpiekun = GetEmployeeId(opiekun.Email);
                ((IDictionary<string, object>)obj).Add("ASSIGNED_BY_ID", bitrixOpiekun);
            }
            request.AddJsonBody(new { fields = obj });
            // The result member of the response holds the id of the new company.
            dynamic ret = JsonConvert.DeserializeObject(ExecuteRequest(request).Content);
            return ret.result;
        }
        /// <summary>
        /// Posts a user.get query on EMAIL and returns the ID of the first user found, or 0 when
        /// the result is missing or empty.
        /// </summary>
        private int GetEmployeeId(string email)
        {
            var request = new RestRequest("user.get.json", Method.Post);
            dynamic obj = new ExpandoObject();
            ((IDictionary<string, object>)obj).Add("EMAIL", email);
            request.AddJsonBody(new { fields = obj });
            var response = ExecuteRequest(request);
            BitrixFindCompanyRoot users = JsonConvert.DeserializeObject<BitrixFindCompanyRoot>(response.Content);
            if (users.Result != null && users.Result.Count > 0)
            {
                return users.Result.First().ID;
            }
            return 0;
        }

        /// <summary>
        /// Runs the request synchronously; on any status other than 200 the body is read as an
        /// error object and its description goes into the thrown message, so callers only ever get
        /// successful responses.
        /// </summary>
        private RestResponse ExecuteRequest(RestRequest request)
        {
            var response = restClient.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                BitrixRoot error = JsonConvert.DeserializeObject<BitrixRoot>(response.Content);
                throw new Exception(string.Format(MainLang.error_api_send, response.StatusCode, error.Error_description));
            }
            return response;
        }

        /// <summary>
        /// Unlike AddCompany, only entries with a contractor property are sent, so fixed Item
        /// values are not resent; the mapped properties and the assignee are rewritten.
        /// </summary>
        public void UpdateCompany(int exist, Kontrahenci kontrahent)
        {
            var request = new RestRequest("crm.company.update", Method.Post);
            var list = JsonConvert.DeserializeObject<List<BitrixFieldMap>>(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.BitrixFieldsMap));
            var properties = kontrahent.GetType().GetProperties();

            dynamic obj = new ExpandoObject();
            foreach (var field in list.Where(x => !string.IsNullOrEmpty(x.KntField)))
            {
                var value = properties.First(x => x.Name == field.KntField).GetValue(kontrahent);
                if (field.BitrixField.IsMultiple)
                    ((IDictionary<string, object>)obj).Add(field.BitrixField.Key, new[] { new { VALUE = value, VALUE_TYPE = "WORK" } });
                else
                    ((IDictionary<string, object>)obj).Add(field.BitrixField.Key, value);
            }
            var opiekun = kontrahent.Opiekun(TypOpiekuna.Ksiegowosc, DateTime.Now);
            if (opiekun != null && !string.IsNullOrEmpty(opiekun.Email))
            {
                var bitrixOpiekun = GetEmployeeId(opiekun.Email);
                ((IDictionary<string, object>)obj).Add("ASSIGNED_BY_ID", bitrixOpiekun);
            }
            // exist is the Bitrix company id, such as one returned by FindCompany or AddCompany.
            request.AddJsonBody(new { id = exist , fields = obj });
            ExecuteRequest(request);
        }

        public int AddContact(Kontrahenci kontrahent)
        {
            // No method is given, so RestSharp uses GET and the bracketed FIELDS keys go out as
            // parameters; phone and e-mail each become the first WORK entry of their list.
            var request = new RestRequest("crm.contact.add");
            request.AddParameter("FIELDS[NAME]", kontrahent.Nazwa);
            request.AddParameter("FIELDS[PHONE][0][VALUE]", kontrahent.Telefon);
            request.AddParameter("FIELDS[PHONE][0][VALUE_TYPE]", "WORK");
            request.AddParameter("FIELDS[EMAIL][0][VALUE]", kontrahent.Email);
            request.AddParameter("FIELDS[EMAIL][0][VALUE_TYPE]", "WORK");
            dynamic ret =  JsonConvert.DeserializeObject(ExecuteRequest(request).Content);
            return ret.result;
        }

        /// <summary>
        /// Links an existing contact to an existing company by their Bitrix ids and returns the
        /// result flag of the response.
        /// </summary>
        public bool AddContactToCompany(int companyId, int contactId)
        {
            var request = new RestRequest("crm.company.contact.add", Method.Get);
            request.AddParameter("ID", companyId);
            request.AddParameter("FIELDS[CONTACT_ID]", contactId);
            dynamic ret = JsonConvert.DeserializeObject(ExecuteRequest(request).Content);
            return ret.result;
        }

        public int FindCompany(Kontrahenci kontrahent)
        {
            string kntField;
            // The configured primary key is a Bitrix field name; without one no search is made and
            // 0 is returned.
            var key = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.BitrixFieldPrimary);
            if (string.IsNullOrEmpty(key))
                return 0;
            var list = JsonConvert.DeserializeObject<List<BitrixFieldMap>>(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.BitrixFieldsMap));
            // The map becomes a Bitrix key to property lookup to find which contractor property
            // supplies the search value; a key repeated in the map makes ToDictionary throw.
            list.ToDictionary(x => x.BitrixField.Key, x => x.KntField).TryGetValue(key, out kntField);
            object value = kontrahent.GetType().GetProperties().First(x => x.Name == kntField).GetValue(kontrahent);

            var request = new RestRequest("crm.company.list.json", Method.Post);
            dynamic obj = new ExpandoObject();
            ((IDictionary<string, object>)obj).Add(key, value);
            // Filters on that single field and asks only for ID and TITLE; the first match's ID is
            // returned, otherwise 0, so 0 means not found.
            request.AddJsonBody(new { filter = obj, select = new[] { "ID", "TITLE" } });
            var response = ExecuteRequest(request);
            BitrixFindCompanyRoot company = JsonConvert.DeserializeObject<BitrixFindCompanyRoot>(response.Content);
            if (company.Result != null && company.Result.Count > 0)
            {
                return company.Result.First().ID;
            }
            return 0;
        }
    }
}
