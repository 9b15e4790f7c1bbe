/*
 * Fills a WinForms BindingSource with PlikKedu records from the meltalix session. It also exposes
 * a PlatnikClass that the constructor builds from that same session's configuration.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.Data;
using Meltalix.DB.Model;
using NHibernate;
using NHibernate.Linq;
using Meltalix.Data.Items;

namespace Zeus.Utils
{
    public class PlikiKeduController
    {
        private readonly ContextApp contextApp;

        public PlatnikClass PlatnikClass { get; private set; }
        public BindingSource Source { get; private set; }

        public PlikiKeduController(ContextApp contextApp,BindingSource source)
        {
            this.contextApp = contextApp;
            // Construction throws if the payer SQL configuration is missing, because the
            // PlatnikClass constructor does so.
            this.PlatnikClass = new PlatnikClass(contextApp.DbSession);
            this.Source = source;
        }

        public void LoadDataSource()
        {
            Source.Clear();

            // Keeps files whose status is Aktywny, Archiwum or NowyPlik; both sides are cast to
            // int before they are compared.
            System.Linq.Expressions.Expression<Func<PlikKedu,bool>> fun = 
                x => (int)x.KeduStatus == (int)KeduStatus.Aktywny ||
                    (int)x.KeduStatus == (int) KeduStatus.Archiwum ||
                    (int) x.KeduStatus == (int) KeduStatus.NowyPlik;

            // Every call runs the query again and replaces the whole data source with the new
            // list.
            Source.DataSource = contextApp.DbSession.Query<PlikKedu>().Where(fun).ToList();
        }
    }
}
