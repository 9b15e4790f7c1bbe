/*
 * Connects to an accounting program through a login dialog and fills scan records from its VAT
 * register entries. The program object is stored only when the dialog returns OK, and
 * LoadDocumentByID uses it without a null check, so it needs a prior successful login.
 */
using Common.InsertNexo.Classes;
using Common.Scan;
using Common.InsertNexo;
using Common.InsertNexo.Dialogs;
using System.Windows.Forms;

namespace Common.Scan.View.Modules
{
    public partial class ScanPanelInsertNexo : ScanPanelBase
    {
        private InsertNexoClass nexo;
        public ScanPanelInsertNexo()
        {
            InitializeComponent();
        }

        protected override void LoginFK()
        {
            base.LoginFK();
            LoginNexoDialog login = new LoginNexoDialog();
            login.Context = Context;
            if (login.ShowDialog() == DialogResult.OK)
            {
                nexo = (InsertNexoClass)login.Program;
                InitLoginParameters(login.DialogItemResult);
                LoginFkSuccess();
            }
        }

        protected override void LoadDocumentByID(ScanDataClass d, string id)
        {
            var dd = nexo.GetRVatByID<RejestrVatInsertNexoItem>(id);
            // No entry for the id leaves the record as it was; exceptions from the lookup are not
            // caught here and reach the caller.
            if (dd == null) return;
            // The record's receipt date takes the entry's receipt date, while the document date is
            // copied separately below.
            d.DataWplywu = dd.DataOtrzymania;
            d.DataDokumentu = dd.DataDokumentu;
            d.NumerDokumentu = dd.NumerDokumentu;
            d.ID_Wpis = dd.Id;
            d.Netto = dd.NettoRazem;
            d.Vat = dd.VatRazem;
            d.Brutto = dd.BruttoRazem;
        }
    }
}
