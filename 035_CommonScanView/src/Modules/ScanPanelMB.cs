/*
 * Logs in to an accounting program through a dialog and fills scan records from expense documents
 * fetched by id. The program object is kept only after an OK result, and loading reads through it,
 * so it must follow a successful login.
 */
using Common.Core.View.Dialogs;
using Common.Core.View.Views;
using Common.MojeBiuro;
using Common.MojeBiuro.Class;
using Common.MojeBiuro.Dialogs;
using Common.Scan;
using Common.Settings;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Data.ProgramFkItems;
using System.Windows.Forms;

namespace Common.Scan.View.Modules
{
    public partial class ScanPanelMB : ScanPanelBase
    {
        private MojeBiuroClass programFk = null;
        public ScanPanelMB()
        {
            InitializeComponent();
        }

        protected override void LoginFK()
        {
            base.LoginFK();
            LoginMojeBiuroDialog login = new LoginMojeBiuroDialog();
            login.Context = Context;
            if (login.ShowDialog() == DialogResult.OK)
            {
                programFk = login.ProgramFK;
                InitLoginParameters(login.DialogItemResult);
                LoginFkSuccess();
            }
        }

        protected override void LoadDocumentByID(ScanDataClass d, string id)
        {
            // Only records whose file was already processed are loaded; Value throws if the flag
            // holds no value.
            if (d.DaneFaktury.PrzetworzonoPlik.Value)
            {
                Expense dd = (Expense)programFk.GetDocumentById(id); 
                if (dd == null) return;
                d.DataWplywu = dd.VatregisterDate;
                d.DataDokumentu = dd.Date;
                d.NumerDokumentu = dd.Fullnumber;
                d.Netto = dd.Netto.Value;
                // VAT is derived as gross minus net, e.g. gross 123.00 and net 100.00 give 23.00;
                // both Netto and Brutto must have values.
                d.Vat = dd.Brutto.Value - dd.Netto.Value;
                d.Brutto = dd.Brutto.Value;
                d.IdKsiegowe = dd.Id.ToString();
                d.PoliczRozpocznanieInit();
            }
        }

    }
}
