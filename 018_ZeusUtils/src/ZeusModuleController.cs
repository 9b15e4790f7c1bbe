/*
 * Holds one PlatnikClass built on the application's session and fills a WinForms BindingSource
 * with ZEUS results. LoadDataSource clears the source and refreshes every stored KlientPlatnik. It
 * then asks each active client with ZeusEnable for its results through one shared
 * ZestawPlatnikImporter, and binds only the results that have a PlikKedu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate.Linq;
using Zeus.Utils.Items;

namespace Zeus.Utils
{
    public class ZeusModuleController
    {
        private readonly ContextApp contextApp;

        public PlatnikClass PlatnikClass { get; private set; }

        public BindingSource Source { get; private set; }
                
        public ZeusModuleController(ContextApp contextApp, BindingSource source)
        {
            this.contextApp = contextApp;
            PlatnikClass = new PlatnikClass(contextApp.DbSession);
            Source = source;
        }

        /// <summary>
        /// With okresDo set, the range overload of LoadZeusResults is used; otherwise the
        /// single-month overload is used. The refresh covers all clients, while results cover only
        /// active clients with ZeusEnable.
        /// </summary>
        public void LoadDataSource(DateTime okres, DateTime? okresDo)
        {            
            Source.Clear();

            var staticKlientList = (from k in contextApp.DbSession.Query<KlientPlatnik>() select k).ToList();

            staticKlientList.ForEach(v => contextApp.DbSession.Refresh(v));

            var zestawPlatnikImporter = new ZestawPlatnikImporter(PlatnikClass);

            List<ZeusResultItem> combinedDataSource;

            if (okresDo.HasValue)
               combinedDataSource = (from a in ((from x in contextApp.DbSession.Query<KlientPlatnik>() where x.Klient.ZeusEnable && x.Klient.Aktywny  select x).ToList())
                                    from z in a.LoadZeusResults(contextApp.DbSession, okres, okresDo.Value, zestawPlatnikImporter)
                                    select z).ToList();
            else
                combinedDataSource = (from a in ((from x in contextApp.DbSession.Query<KlientPlatnik>() where x.Klient.ZeusEnable && x.Klient.Aktywny select x).ToList())
                                    from z in a.LoadZeusResults(contextApp.DbSession, okres, zestawPlatnikImporter)
                                      select z).ToList();

            // Results whose PlikKedu is null are filtered out before binding.
            Source.DataSource = combinedDataSource.Where(x => x.PlikKedu != null).ToList() ;
        }


    }
}
