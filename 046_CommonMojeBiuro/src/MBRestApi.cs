/*
 * Wraps a JWT-authenticated REST service that handles companies, countries, expenses, contractors,
 * VAT codes and vehicles, and exposes it through synchronous methods. Each method builds a
 * RestRequest, runs ExecuteQuery on a thread-pool task, blocks until it finishes, and deserializes
 * the returned JSON into a typed envelope. ExecuteQuery retries transport failures and turns
 * non-OK responses and known status codes into exceptions. The add methods check for "ERROR"
 * themselves and collect field errors through GetErrors. GetCompanies fills the two caches used by
 * GetCompanyId and GetCompanyInfo, so it must be called before either of them, or they dereference
 * null dictionaries.
 */
using Common.MojeBiuro.Class;
using Meltalix.Lang;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Common.MojeBiuro
{
  public class MBRestApi
  {
    private readonly RestClient apiMb;
    /// <summary>
    /// Company cache keyed by Id; it is rebuilt by GetCompanies and grows as GetCompanyInfo fetches
    /// companies that are not yet cached.
    /// </summary>
    private Dictionary<long, Common.MojeBiuro.Class.Company> dictCompany;
    /// <summary>
    /// Name-to-Id lookup, filled only by GetCompanies.
    /// </summary>
    private Dictionary<string, long> dictCompanyId;

    /// <summary>
    /// Used only to serialize outgoing bodies in AddExpense and AddContractor: dates are written as
    /// yyyy-MM-dd and null properties are left out.
    /// </summary>
    private readonly JsonSerializerSettings jsonSettings;

    public MBRestApi(string url, string token)
    {

      // Every request sent through this client carries the token as a bearer Authorization header
      // through JwtAuthenticator.
      var options = new RestClientOptions(url)
      {
        Authenticator = new JwtAuthenticator(token)
      };
      apiMb = new RestClient(options);
      jsonSettings = new JsonSerializerSettings
      {
        DateFormatString = "yyyy-MM-dd",
        NullValueHandling = NullValueHandling.Ignore
      };
    }

    public Dictionary<string, long> GetCompanies()
    {
      var lcompany = new Dictionary<string, long>();
      // Each call replaces both caches, so companies that GetCompanyInfo added earlier are
      // dropped.
      dictCompany = new Dictionary<long, Common.MojeBiuro.Class.Company>();
      dictCompanyId = new Dictionary<string, long>();

      // Only one page of at most 3000 companies is requested, so any company beyond that is not
      // returned or cached.
      var request = new RestRequest("/user_companies/find?outputFormat=json&inputFormat=json", Method.Post);
      request.AddParameter("application/json",
          "{\"user_companies\": "
          + "{\"parameters\": "
          + "{\"page\": 1,"
          + "\"limit\":3000 }}}",
          ParameterType.RequestBody);
      // Wait rethrows any exception from ExecuteQuery wrapped in an AggregateException.
      Task<string> task = Task.Run(() =>
      {
        return ExecuteQuery(request);
      });
      task.Wait();

      var request1 = JsonConvert.DeserializeObject<UserCompanyRequest>(task.Result);
      foreach (var item in request1.UserCompanies.Values)
      {
        // Entries without a UserCompany are skipped, and a duplicate name or Id makes
        // Dictionary.Add throw.
        if (item.UserCompany != null)
        {
          lcompany.Add(item.UserCompany.Company.Name, item.UserCompany.Company.Id);
          dictCompany.Add(item.UserCompany.Company.Id, item.UserCompany.Company);
          dictCompanyId.Add(item.UserCompany.Company.Name, item.UserCompany.Company.Id);

        }

      }
      return lcompany;
    }

    internal IEnumerable<Common.MojeBiuro.Class.Country> GetCountries(long companyId)
    {
      // Unlike the company lookup, this one is limited to 300 countries.
      var request = new RestRequest($"/declaration_countries/find?outputFormat=json&inputFormat=json&company_id={companyId}", Method.Post);
      request.AddParameter("application/json",
          "{\"declaration_countries\": "
          + "{\"parameters\": "
          + "{\"page\": 1,"
          + "\"limit\":300 }}}",
          ParameterType.RequestBody);
      Task<string> task = Task.Run(() =>
      {
        return ExecuteQuery(request);
      });
      task.Wait();

      var request1 = JsonConvert.DeserializeObject<CountryRequest>(task.Result);
      // The projection is lazy, and null Country entries are not filtered out.
      return request1.DeclarationCountries.Values.Select(x => x.Country);
    }

    internal long? AddExpense(Common.MojeBiuro.Class.Expense rvat, long companyId)
    {
      var request = new RestRequest($"/expenses/add/?outputFormat=json&inputFormat=json&company_id={companyId}", Method.Post)
      {
        RequestFormat = DataFormat.Json,
      };
      // The envelope holds a single expense under the key "0", which matches how the service
      // returns its results.
      var o = new ExpenseRequest();
      o.Expenses.Add("0", new The1 { Expense = rvat });
      var json = JsonConvert.SerializeObject(o, jsonSettings);

      request.AddParameter("application/json", json,
                  ParameterType.RequestBody);
      Task<string> task = Task.Run(() =>
      {
        return ExecuteQuery(request);
      });
      task.Wait();

      var request1 = JsonConvert.DeserializeObject<ExpenseRequest>(task.Result);
      // ExecuteQuery lets "ERROR" through, so the per-field errors are read here and joined into
      // the exception message.
      if (request1.Status.Code.Equals("ERROR"))
      {
        throw new Exception(GetErrors(request1));
      }
      else
      {
        // Returns the Id the service gave to the first (only) expense in the response.
        return request1.Expenses.Values.First().Expense.Id;
      }
    }

    public Expense GetDocument(long id, long companyId)
    {
      var request = new RestRequest($"/expenses/get/{id}?outputFormat=json&company_id={companyId}", Method.Get);
      Task<string> task = Task.Run(() =>
      {
        return ExecuteQuery(request);
      });
      task.Wait();

      var request1 = JsonConvert.DeserializeObject<ExpenseRequest>(task.Result);
      if (request1.Status.Code.Equals("ERROR"))
      {
        throw new Exception(GetErrors(request1));
      }
      else
      {
        return request1.Expenses.First().Value.Expense;
      }
    }

    /// <summary>
    /// Gathers errors from the expense, then from each expense part, then from the contractor, and
    /// joins them with CRLF using each Error's ToString. ExpenseParts and Contractor are
    /// dereferenced without a null check.
    /// </summary>
    private string GetErrors(ExpenseRequest v)
    {
      var l = new List<Common.MojeBiuro.Class.Error>();
      if (v.Expenses.First().Value.Expense.Errors != null)
      {
        l.AddRange(v.Expenses.First().Value.Expense.Errors.Values.ToList().Select(x => x.Error));
      }
      foreach (var item in v.Expenses.First().Value.Expense.ExpenseParts.Values)
      {
        if (item.ExpensePart.Errors != null)
        {
          l.AddRange(item.ExpensePart.Errors.Values.ToList().Select(x => x.Error));
        }
      }
      if (v.Expenses.First().Value.Expense.Contractor.Errors != null)
      {
        l.AddRange(v.Expenses.First().Value.Expense.Contractor.Errors.Values.ToList().Select(x => x.Error));
      }
      return (string.Join("\r\n", l));   
    }

    public long GetCompanyId(string company)
    {
      // A name that is not in the cache gives 0, because TryGetValue sets the out value to its
      // default.
      var r = 0L;
      dictCompanyId.TryGetValue(company, out r);
      return r;
    }

    public Common.MojeBiuro.Class.Company GetCompanyInfo(long companyId)
    {
      Common.MojeBiuro.Class.Company company=null;
      // On a cache miss the company is fetched and cached under the Id the server returned.
      if (!dictCompany.TryGetValue(companyId, out company))
      {
        var request = new RestRequest($"/user_companies/get/{companyId}?outputFormat=json", Method.Get);
        Task<string> task = Task.Run(() =>
        {
          return ExecuteQuery(request);
        });
        task.Wait();
        var request1 = JsonConvert.DeserializeObject<CompanyRequest>(task.Result);
        company = request1.Companies.First().Value.Company;
        dictCompany.Add(company.Id, company);
      }
      return company;
    }

    public IEnumerable<Common.MojeBiuro.Class.Contractor> GetContractors(long companyId)
    {
      // Sent as GET with no body and no paging parameters, so the server decides how many
      // contractors it returns.
      var request = new RestRequest($"/contractors/find?outputFormat=json&company_id={companyId}", Method.Get);
      Task<string> task = Task.Run(() =>
      {
        return ExecuteQuery(request);
      });
      task.Wait();

      var request1 = JsonConvert.DeserializeObject<ContractorRequest>(task.Result);
      return request1.Contractors.Values.Select(x => x.Contractor);
    }

    internal Common.MojeBiuro.Class.Contractor AddContractor(Common.MojeBiuro.Class.Contractor contractor, long companyId)
    {
      var request = new RestRequest($"/contractors/add/?outputFormat=json&inputFormat=json&company_id={companyId}", Method.Post)
      {
        RequestFormat = DataFormat.Json,
      };
      var o = new ContractorRequest();
      // Same single-item envelope as in AddExpense, with key "0".
      o.Contractors.Add("0", new The0 { Contractor = contractor });
      var json = JsonConvert.SerializeObject(o, jsonSettings);

      request.AddParameter("application/json", json,
                  ParameterType.RequestBody);
      Task<string> task = Task.Run(() =>
      {
        return ExecuteQuery(request);
      });
      task.Wait();

      var request1 = JsonConvert.DeserializeObject<ContractorRequest>(task.Result);
      if (request1.Status.Code.Equals("ERROR"))
      {
        throw new Exception(GetErrors(request1));
      }
      else
      {
        return request1.Contractors.Values.First().Contractor;
      }
    }

    /// <summary>
    /// Only errors at the contractor level are collected.
    /// </summary>
    private string GetErrors(ContractorRequest v)
    {
      var l = new List<Common.MojeBiuro.Class.Error>();
      if (v.Contractors.First().Value.Contractor.Errors != null)
      {
        l.AddRange(v.Contractors.First().Value.Contractor.Errors.Values.ToList().Select(x => x.Error));
      }
      return (string.Join("\r\n", l));
    }

    public IEnumerable<Common.MojeBiuro.Class.VatCode> GetVatCode(long companyId)
    {
      var request = new RestRequest($"/vat_codes/find?outputFormat=json&company_id={companyId}", Method.Get);
      Task<string> task = Task.Run(() =>
      {
        return ExecuteQuery(request);
      });
      task.Wait();

      var request1 = JsonConvert.DeserializeObject<Common.MojeBiuro.Class.VatCodeRequest>(task.Result);
      // Keeps only VAT codes whose DeclarationCountry Id is 0 and skips null entries. A null
      // DeclarationCountry would throw here once the result is enumerated.
      return request1.VatCodes.Values.Where(x=>x.VatCode!=null && x.VatCode.DeclarationCountry.Id==0).Select(x => x.VatCode);
    }

    public IEnumerable<Common.MojeBiuro.Class.Vehicle> GetVehicle(long companyId)
    {
      var request = new RestRequest($"/vehicles/find?outputFormat=json&company_id={companyId}", Method.Get);
      Task<string> task = Task.Run(() =>
      {
        return ExecuteQuery(request);
      });
      task.Wait();

      var request1 = JsonConvert.DeserializeObject<Common.MojeBiuro.Class.VehicleRequest>(task.Result);
      // Entries without a Vehicle are dropped.
      return request1.Vehicles.Values.Where(x=>x.Vehicle!=null).Select(x => x.Vehicle);
    }

    private string ExecuteQuery(RestRequest request)
    {
      RestResponse response;
      // Counts transport failures for the retry limit.
      int i = 0;
      do
      {
        response = apiMb.Execute(request);
        // StatusCode 0 with an exception means no HTTP response arrived. Because of the
        // post-increment, the 12th such failure (i == 11) throws, so there are at most 12 attempts
        // with 11 one-second waits between them.
        if (response.StatusCode == 0 && response.ErrorException != null)
        {
          if (i++ > 10)
          {
            throw new Exception($"Serwer zwrócił bład.Tresć: {response.ErrorMessage}\n{response.StatusDescription}");
          }
          else
          {
            Thread.Sleep(1000);
          }
        }
        else
        {
          // Any real HTTP status other than 200, and a zero status without an exception, fails at
          // once without a retry.
          if (response.StatusCode != HttpStatusCode.OK)
          {
            throw new Exception($"Serwer zwrócił bład. Tresć: {response.ErrorMessage}\n{response.StatusDescription}");
          }
        }
      } while (response.StatusCode!=HttpStatusCode.OK);
      // The body is parsed here only to read Status.Code. Callers deserialize the same content
      // again into their own envelope type.
      var code = JsonConvert.DeserializeObject<Common.MojeBiuro.Class.Request>(response.Content).Status.Code;
      // Known service-level failure codes map to localized messages. Any other code, including
      // "ERROR", falls through so the caller can inspect it.
      switch (code)
      {
        case "ACCESS DENIED":
          {
            throw new Exception(MainLang.AccessDenied);
          }
        case "AUTH":
          {
            throw new Exception(MainLang.Auth);
          }
        case "FATAL":
          {
            throw new Exception(MainLang.Fatal);
          }
        case "NOT FOUND":
          {
            throw new Exception(MainLang.NotFound);
          }
        case "OUT OF SERVICE":
          {
            throw new Exception(MainLang.OutOfService);
          }
        case "SNAPSHOT LOCK":
          {
            throw new Exception(MainLang.SnapshotLock);
          }
        case "TOTAL REQUESTS LIMIT EXCEEDED":
          {
            throw new Exception(MainLang.TotalRequestsLimitExceeded);
          }
        case "TOTAL EXECUTION TIME LIMIT EXCEEDED":
          {
            throw new Exception(MainLang.TotalExecutionTimeLimitExceeded);
          }
        default:
          break;
      }
      // Returns the raw JSON text for the caller to deserialize.
      return response.Content;
    }

  }
}
