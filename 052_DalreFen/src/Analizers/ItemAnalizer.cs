/*
 * Runs every invoice-field analyzer over the document results in a fixed order. StartAnalize uses
 * reflection to find the classes in this assembly that implement IFakturaItem and carry
 * AnalizeAttribute. It then orders the data types named by AnalizeAttribute on Faktura's
 * properties by OrderIndex. Each analyzer is created fresh and gets Init, SearchItem and
 * AfterSearch in turn, all sharing the same Faktura, results, Lang and AnalizerParams, so later
 * analyzers see what earlier ones wrote. Dispose only drops the held references.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System;
using DalreFen.Lang;
using DalreFen.DaneFaktury;
using DalreFen.Items;
using DalreFen.Interfaces;
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.ExtApi;
using DalreFen.ApiItems;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Helpers;

namespace DalreFen.Analizers
{
	public class ItemAnalizer : IItemAnalizer, IDisposable
	{
		public SlownikApi SlownikService { get; private set; }


		/// <summary>
		/// Patterns are only stored here; analyzers can reach them through the ItemAnalizer passed
		/// to Init.
		/// </summary>
		List<WzorzecNrFvat> fvatPatterns = new List<WzorzecNrFvat>();
		public List<WzorzecNrFvat> FvatPatterns
		{
			get
			{
				return fvatPatterns;
			}

			set
			{
				fvatPatterns = value;
			}
		}

		private Faktura faktura = null;
		private List<string> nips_prefix = null;
		private List<string> powiaty_nr_rej = null;

		public ItemAnalizer(Faktura faktura, List<string> nips_prefix, SlownikApi slownik_service, List<string> powiaty_nr_rej)
		{
			this.faktura = faktura;
			this.nips_prefix = nips_prefix;
			this.powiaty_nr_rej = powiaty_nr_rej;

			SlownikService = slownik_service;
		}

		public void StartAnalize(List<ResultsItem> results, string nip, bool sale)
		{
			// The Lang instance follows the first language listed on the first result, while
			// AnalizerParams.Lang below comes from keyword detection on results[0].TxtRazem, so
			// the two can differ.
			Languages docLang = results.FirstOrDefault().Lang.FirstOrDefault();
			Lang.Lang lang = new Lang.Lang(docLang);

			LangDetector langDetector = new LangDetector();
			AnalizerParams analizerParams = new AnalizerParams()
			{
				ClientNip = nip,
				NipPrefix = nips_prefix,
				SaleInvoice = sale,
				PowiatyNrRej = powiaty_nr_rej,
				Lang = langDetector.CheckLang(results[0].TxtRazem)
			};

			//ładowanie slownika implementacji 
			Dictionary<AnalizeDataType, Type> analizeImpl = new Dictionary<AnalizeDataType, Type>();
			var classes = typeof(ItemAnalizer).Assembly.GetTypes()
				.Where(t => typeof(AnalizeItems.IFakturaItem).IsAssignableFrom(t) && t.IsClass).ToList();

			foreach (var item in classes)
			{
				var clItems = item.GetCustomAttributes(typeof(AnalizeAttribute), true);
				if (clItems.Length > 0)
				{
					AnalizeAttribute an_attr = (AnalizeAttribute)clItems[0];
					// When two classes declare the same DataType, the first one GetTypes returns
					// is kept and the rest are ignored.
					if (!analizeImpl.ContainsKey(an_attr.DataType))
					{
						analizeImpl.Add(an_attr.DataType, item);
					}
				}
			}

			List<SortItem> sorts = new List<SortItem>();
			foreach (PropertyInfo pr in typeof(Faktura).GetProperties())
			{
				var att = pr.GetCustomAttributes(typeof(AnalizeAttribute), true);
				if (att.Length == 0)
				{
					continue;
				}
				else
				{
					AnalizeAttribute aa = (AnalizeAttribute)att[0];
					// Properties whose DataType has no analyzer class are skipped without error.
					if (analizeImpl.ContainsKey(aa.DataType))
					{
						sorts.Add(new SortItem() { DataType = aa.DataType, Index = aa.OrderIndex });
					}
				}
			}

			// OrderBy is stable, so properties with equal OrderIndex keep the order in which they
			// were collected.
			sorts = sorts.OrderBy(a => a.Index).ToList();

			foreach (var sort_item in sorts)
			{
				if (!analizeImpl.ContainsKey(sort_item.DataType))
					throw new Exception("Brak analizera dla typu: " + sort_item.DataType.ToString());

				// Each sort entry gets a new instance, so the class needs a public parameterless
				// constructor, and a DataType named by two properties runs twice.
				AnalizeItems.IFakturaItem faktura_item = (AnalizeItems.IFakturaItem)Activator.CreateInstance(analizeImpl[sort_item.DataType]);
				faktura_item.Init(this, faktura, results, lang, analizerParams);
				faktura_item.SearchItem();
				faktura_item.AfterSearch();
			}
		}

		public void Dispose()
		{
			faktura = null;
			nips_prefix = null;
			powiaty_nr_rej = null;
		}
	}
}
