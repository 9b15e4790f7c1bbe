using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Core.View.Views;
using Common.Enums;
using Common.Functions;
using Common.Konektor.Classes;
using Common.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Meltalix.Business.MeltalixLite;
using Meltalix.DB.Model;

namespace Common.Konektor.View.Modules
{
    /// <summary>
    /// Base of the web import panels (Optima, enova, InsERT): after the FK login (ZalogujInit) the
    /// grid lists the documents downloaded from the web for the logged-in company (DaneFaktury
    /// with PobranyzWWW, the invoice read from the document's XML); a document already in the
    /// FK program shows the totals of its register entry (GetWartosciFvat of the panel). The
    /// "Importuj do FK" button runs the panel's ImportDocukemts.
    /// </summary>
    public class KonektorWebPanelBase : BaseGridFkView
    {
        protected BindingSource daneWebClassBindingSource;

        protected List<DaneWebClass> dane_import = new List<DaneWebClass>();

        protected TypTransakcji typ_transakcji = TypTransakcji.KOSZTY;

        private RibbonPageGroup import_group;

        public KonektorWebPanelBase()
        {
            daneWebClassBindingSource = new BindingSource();
            daneWebClassBindingSource.DataSource = typeof(DaneWebClass);
            mainGrid.DataSource = daneWebClassBindingSource;
        }

        public override void CreateMenu(string module_name)
        {
            import_group = CreateGroup("Import");
            import_group.Visible = false;
            CreateButtonItem("Importuj do FK", import_group, 13, Import_ItemClick);
            base.CreateMenu(module_name);
        }

        private void Import_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ImportDocukemts();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        protected virtual void ImportDocukemts()
        {
        }

        /// <summary>Totals of the FK register entry with this id (keys netto, vat, brutto).</summary>
        protected virtual Dictionary<string, decimal> GetWartosciFvat(int? id_dok)
        {
            return new Dictionary<string, decimal> { { "netto", 0 }, { "vat", 0 }, { "brutto", 0 } };
        }

        /// <summary>Runs after a successful FK login: shows the import options and loads the documents.</summary>
        protected void ZalogujInit()
        {
            if (import_group != null)
            {
                import_group.Visible = true;
            }
            LoadDocuments();
        }

        protected override void ReLoadData()
        {
            base.ReLoadData();
            LoadDocuments();
        }

        protected override void LogoutFk()
        {
            base.LogoutFk();
            if (program != null)
            {
                program.Wyloguj();
                program = null;
            }
            if (import_group != null)
            {
                import_group.Visible = false;
            }
            daneWebClassBindingSource.Clear();
        }

        private void LoadDocuments()
        {
            if (program == null)
            {
                return;
            }
            string firma = program.Firma.NazwaProgramFK;
            var docs = Context.DbSession.Query<DaneFaktury>()
                .Where(q => q.Kontrahent.OptimaLogin == firma && (q.Status == DaneFakturyStatus.PobranyZwww || q.Status == DaneFakturyStatus.PobranySkanFakturaSprzedazy || q.Status == DaneFakturyStatus.PobranyEDI || q.Status == DaneFakturyStatus.PobranyPDF) && q.Xml != null)
                .ToList();
            var list = new List<DaneWebClass>();
            foreach (var df in docs)
            {
                Faktura faktura;
                try
                {
                    faktura = Serialization.DeserializeXmlString<Faktura>(df.Xml);
                }
                catch
                {
                    // A document whose XML is not an invoice is not offered for import.
                    continue;
                }
                var item = new DaneWebClass { DaneFaktury = df, Faktura = faktura };
                if (df.PrzetworzonoPlik == true && int.TryParse(df.IdDokProgramFK, out int id))
                {
                    var w = GetWartosciFvat(id);
                    item.Netto = w["netto"];
                    item.VAT = w["vat"];
                    item.Brutto = w["brutto"];
                }
                list.Add(item);
            }
            daneWebClassBindingSource.DataSource = list;
            mainGrid.RefreshDataSource();
        }
    }
}
