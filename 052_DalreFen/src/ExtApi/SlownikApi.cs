/*
 * Calls the dictionary REST service to fetch invoice-number patterns for a NIP and to post usage
 * statistics. Both requests carry a token header derived from the configured key and today's date.
 */
using Common.Functions.Crypt;
using DalreFen.ApiItems;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;

namespace DalreFen.ExtApi
{
	public class SlownikApi
	{
		private readonly RestClient client;
		/// <summary>
		/// Adres usługi słownika: ustawienie "SlownikApiUrl" w pliku .config programu.
		/// </summary>
		public static string ApiUrl { get; set; } = ConfigurationManager.AppSettings["SlownikApiUrl"] ?? "https://sl.dictionary.example/";

		/// <summary>
		/// Copied from the static ApiUrl when an instance is created, so changing ApiUrl later
		/// affects only new instances.
		/// </summary>
		private readonly string apiUrl = ApiUrl;
		private readonly string apiToken = "YOUR_API_TOKEN";

		public SlownikApi()
		{
			client = new RestClient(apiUrl);
		}

		public List<WzorzecNrFvat> GetWzorceFvat(string nip)
		{
			RestRequest request = new RestRequest("api/PatternsByNIP?nip=" + nip, Method.Get);
			// The header is the MD5Coder encoding of the key joined with today's date as ddMMyyyy,
			// so it changes every day.
			string token = MD5Coder.EncodePassword(string.Format("{0}_{1:ddMMyyyy}", apiToken, DateTime.Today));
			request.AddHeader("token", token);

			RestResponse response = client.Execute(request);
			// Any status other than 200 OK returns null rather than throwing.
			if (response.StatusCode == HttpStatusCode.OK)
				return JsonConvert.DeserializeObject<List<WzorzecNrFvat>>(response.Content);
			else
				return null;
		}

		public void AddStats(int ilosc, string kluczBiura, string nip)
		{
			RestRequest request = new RestRequest("api/AddStatistic", Method.Post);
			string token = MD5Coder.EncodePassword(string.Format("{0}_{1:ddMMyyyy}", apiToken, DateTime.Today));
			request.AddHeader("token", token);

			StatsModel model = new StatsModel()
			{
				IloscDok = ilosc,
				KluczBiura = kluczBiura,
				Nip = nip
			};

			request.AddJsonBody(model);
			// The response is not inspected, so a failed post goes unreported.
			client.Execute(request);
		}
	}
}
