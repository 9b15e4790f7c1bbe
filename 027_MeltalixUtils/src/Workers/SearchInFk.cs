/*
 * Searches the accounting program for invoices contractor by contractor and groups the hits per
 * contractor. The ISession given to the constructor is kept and used to load the contractors on
 * each search.
 */
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;

namespace Meltalix.Utils.Workers
{
    public class SearchInFk
    {
        private readonly ISession session;
        public SearchInFk(ISession session)
        {
            this.session = session;
        }
        public List<SearchInFkResultItem> Search(IProgramFKClass program, DateTime dataOd, DateTime dataDo, string nip, string nazwa)
        {
            List<SearchInFkResultItem> results = new List<SearchInFkResultItem>();
            List<Kontrahenci> klienci = DataLoaders.LoadKontrahenci(session, true);
            foreach (Kontrahenci k in klienci)
            {
                // Makes one program query per contractor, filtered by the date range, nip and
                // nazwa, and passes the contractor's OptimaLogin.
                List<RejestrVatItem> res = program.SearchInvoiceInFk(dataOd, dataDo, k.OptimaLogin, nip, nazwa);
                // Contractors with no hits are left out, so an empty list means nothing matched.
                if (res.Count > 0)
                {
                    results.Add(new SearchInFkResultItem { KlientName = k.Nazwa, KlientLoginFk = k.OptimaLogin, Dokumenty = res });
                }
            }
            return results;
        }
    }
}
