/*
 * Shows one schedule entry read-only. The item's Firma, Opiekun, DeklZUS, Pit4 and PPK values
 * become labels, and its ListyPlac entries fill a read-only grid. Nothing is edited or saved, and
 * the close button only ends the dialog with OK.
 */
using System.Linq;
using System.Windows.Forms;
using Common.CRM.Items;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Szczegóły pozycji grafiku kadrowego: klient, opiekun, deklaracje i listy płac okresu.
    /// </summary>
    public class GrafikKadryDetailsDialog : BaseOkDialog
    {
        private readonly GrafikKadryItem item;

        public GrafikKadryDetailsDialog(GrafikKadryItem item) : base("Zamknij")
        {
            this.item = item;
            Text = "Grafik kadrowy - " + item.Firma;
            Size = new System.Drawing.Size(640, 420);
            mainPanel.Wiersz("Firma", new LabelControl { Name = "firmaLabel", Text = item.Firma });
            mainPanel.Wiersz("Opiekun", new LabelControl { Name = "opiekunLabel", Text = item.Opiekun });
            mainPanel.Wiersz("Deklaracja ZUS", new LabelControl { Name = "zusLabel", Text = item.DeklZUS.ToString() });
            mainPanel.Wiersz("PIT-4", new LabelControl { Name = "pit4Label", Text = item.Pit4.ToString() });
            mainPanel.Wiersz("PPK", new LabelControl { Name = "ppkLabel", Text = item.PPK.ToString() });
            var listy = mainPanel.Wiersz("Listy płac", new DataGridView { Name = "listyGrid", ReadOnly = true, AllowUserToAddRows = false, Height = 200 });
            // The lists are copied with ToList because a DataGridView binds to an IList, not to a
            // plain enumerable.
            listy.DataSource = item.ListyPlac.ToList();
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // Setting DialogResult on a modal form closes it with that result.
            DialogResult = DialogResult.OK;
        }
    }
}
