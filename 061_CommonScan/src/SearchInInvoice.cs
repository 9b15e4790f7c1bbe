/*
 * Filters invoice records by text in two ways. Search reads each record's OCR result files from
 * disk, while SearchEva asks a remote service by web index. Search keeps the input order, and
 * SearchEva follows the order the service returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Common.Scan
{
	public class SearchInInvoice
	{

		public static List<Meltalix.DB.Model.DaneFaktury> Search(NHibernate.ISession session, List<Meltalix.DB.Model.DaneFaktury> list, string searchText)
		{
			List<Meltalix.DB.Model.DaneFaktury> result = new List<Meltalix.DB.Model.DaneFaktury>();
			foreach (var df in list)
			{
				// Result files that do not exist are skipped. One match is enough, so break stops
				// reading the record's other results.
				var wyszukane = session.Query<Meltalix.DB.Model.OcrResults>().Where(a => a.DaneFakturyID == df.ID);
				foreach (var w in wyszukane)
				{
					if (File.Exists(w.Result))
					{
						var doc = File.ReadAllText(w.Result);
						XmlDocument xmlDoc = new XmlDocument();
						// With a null XmlResolver, LoadXml does not resolve external resources.
						// InnerText joins only the text nodes, so tags and attribute values are
						// not searched.
						xmlDoc.XmlResolver = null;
						xmlDoc.LoadXml(doc);
						var xmlString = xmlDoc.InnerText;

						if (xmlString.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) > -1)
						{
							result.Add(df);
							break;
						}
					}

				}
			}

			return result;
		}
		public static List<Meltalix.DB.Model.DaneFaktury> SearchEva(Meltalix.Business.ContextApp context, List<Meltalix.DB.Model.DaneFaktury> list, string searchText)
		{
			List<Meltalix.DB.Model.DaneFaktury> result = new List<Meltalix.DB.Model.DaneFaktury>();

			try
			{
				var eva = new Meltalix.Business.ExternalApi.EvaAPI(context.Licencja.ServiceEvaUrl);
				eva.Login(Meltalix.Business.ContextApp.EvaApiUser, Meltalix.Business.ContextApp.EvaApiPassword);

				// Indexes are joined with '|', and a record with a null WebIndeks adds an empty
				// segment.
				var indexsByFW = string.Join("|", list.Select(a => a.WebIndeks));

				var eodInWebsIds = eva.SearchInInvoices(searchText, indexsByFW);
				foreach (var webInd in eodInWebsIds)
				{
					var df = list.FirstOrDefault(z => z.WebIndeks == webInd);
					result.Add(df);
				}
			}
			catch (Exception) { }

			// A failure during login or search is swallowed, so an error looks like no match or
			// returns only the matches added before it.
			return result;
		}
	}
}
