using Common.Enums;
using Meltalix.Business.ExternalApiResults;
using NHibernate;
using RestSharp;
using System;
using System.Collections.Generic;

namespace Meltalix.Business.ExternalApi
{
    public class RejestrWLApi: RestApiCore
    {
        private readonly string url = global::Meltalix.Business.Properties.Settings.Default.Meltalix_Business_ExternalApi_RejestrWLApi;

        public RejestrWLApi():base()
        {
            // Paths below start with "/" and are resolved against this base host.
            client = new RestClient(url);
        }

        public bool CheckAccount(string nip, string bank_account)
        {
            // NIP and account are put into the path unescaped, so they must contain only URL-safe
            // characters.
            string req_url = $"/api/check/nip/{nip}/bank-account/{bank_account}";
            var json = GetRestResponse<CheckBankAccountRoot>(req_url, Method.Get, null, 40000);
            // The register answers "TAK" or "NIE". The comparison lowercases the answer, and
            // anything other than "tak" means not assigned.
            return json.Result.AccountAssigned.ToLower().Equals("tak");
        }

        public SearchNipWLRoot SerachNipData(string nip)
        {
            string req_url = $"/api/search/nip/{nip}";
            // The register requires a date parameter. Today's local date is used, so results
            // reflect the register as of the day of the call.
            return GetRestResponse<SearchNipWLRoot>(req_url, Method.Get, new Dictionary<string, string>() { { "date", DateTime.Now.ToString("yyyy-MM-dd") } }, 40000);
        }

        public List<string> GetAccountNumbers(string nip)
        {
            return SerachNipData(nip).Result.Subject.AccountNumbers;            
        }

        public StatusPodatnikVat StatusVatPodatnika(string nip)
        {
            string req_url = $"/api/search/nip/{nip}";            
            var json = GetRestResponse<SearchNipWLRoot>(req_url, Method.Get, new Dictionary<string, string>() {{ "date", DateTime.Now.ToString("yyyy-MM-dd") } }, 40000);
            // A null StatusVat throws here. Any unknown status text maps to INACTIVE through the
            // default branch.
            string val = json.Result.Subject.StatusVat.ToLower();
            switch (val)
            {
                case "czynny":
                    return StatusPodatnikVat.Czynny;
                case "zwolniony":
                    return StatusPodatnikVat.Zwolniony;
                case "niezarejestrowany":
                default:
                    return StatusPodatnikVat.Niezarejestrowany;
            }
        }

        public bool CzyJestPodatnikiemVat(string nip)
        {
            var vat = StatusVatPodatnika(nip);
            // Exempt taxpayers count as VAT taxpayers here, not only active ones.
            return vat == StatusPodatnikVat.Czynny || vat == StatusPodatnikVat.Zwolniony;
        }
    

        /// <summary>
        /// The check result is saved with the local time. Any database error, including a failed
        /// commit, is ignored, so saving is best-effort.
        /// </summary>
        public void AddToDb(string nip, bool valid, ISession session)
        {
            try
            {
                using (var tran = session.BeginTransaction())
                {
                    var item = new DB.Model.NipsCheck()
                    {
                        DataSprawdzania = DateTime.Now,
                        NIP = nip,
                        PlatnikVat = valid,
                    };
                    session.Save(item);
                    tran.Commit();
                }
            }
            catch
            {
            }
        }
    }
}
