/*
 * Lets the user log in to an accounting program through a dialog, then fills scan records from VAT
 * register entries looked up by id. LoginFK keeps the program object only when the dialog returns
 * OK, and LoadDocumentByID reads through that object, so loading depends on a prior successful
 * login.
 */
using Common.Core.View.Dialogs;
using Common.Core.View.Views;
using Common.Enova.Dialogs;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.Enums;
using Common.Scan;
using Common.Settings;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Data.ProgramFkItems;
using System.Windows.Forms;

namespace Common.Scan.View.Modules
{
    public partial class ScanPanelEnova : ScanPanelBase
    {
        private EnovaClass enova = null;
        public ScanPanelEnova()
        {
            InitializeComponent();
        }

        protected override void LoginFK()
        {
            base.LoginFK();
            LoginEnovaDialog login = new LoginEnovaDialog();
            login.Context = Context;
            if (login.ShowDialog() == DialogResult.OK)
            {
                // The dialog's Program is cast to EnovaClass; an object of another type here
                // throws InvalidCastException.
                enova = (EnovaClass)login.Program;
                InitLoginParameters(login.DialogItemResult);
                LoginFkSuccess();
            }
        }

        protected override void LoadDocumentByID(ScanDataClass d, string id)
        {
            try
            {
                // Any failure from the lookup or the copies below is logged; the record keeps
                // the values copied so far and the list goes on loading.
                var dd = enova.GetRVatByID<RejestrVatEnovaItem>(id);
                // An id with no matching entry leaves the record unchanged.
                if (dd == null) return;
                // The receipt date takes the entry's operation date; the document date is not set
                // by this panel.
                d.DataWplywu = dd.DataOperacji;
                d.NumerDokumentu = dd.NumerDokumentu;
                d.ID_Wpis = dd.ID;
                d.Netto = dd.RazemNetto;
                d.Vat = dd.RazemVat;
                d.Brutto = dd.RazemBrutto;
            }
            catch (System.Exception ex)
            {
                Context.AddLogEx("Skany->LoadDocumentByID", ex);
            }
        }
    }
}
