/*
 * A dialog that lists the client's report templates with checkboxes and returns the checked ones
 * in Wydruki. The templates are loaded when the form loads. IsFormValid refuses OK while nothing
 * is checked, and OnOkClick copies the checked templates only after that check passes.
 */
using Common.UI.Dialogs;
using Meltalix.DB.Model;
using NHibernate.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Kadry.View.Dialogs
{
    /// <summary>
    /// Wybór wzorów raportów klienta do wysłania; bez zaznaczonego wzoru okno się nie zamyka.
    /// </summary>
    public class ChooseWydrukDialog : BaseOkCancelDialog
    {
        private readonly Kontrahenci klient;
        private readonly CheckedListBox wydrukiList;

        public List<WydrukKadry> Wydruki { get; } = new List<WydrukKadry>();

        public ChooseWydrukDialog(Kontrahenci klient)
        {
            this.klient = klient;
            Text = "Wybierz raporty";
            ClientSize = new System.Drawing.Size(360, 320);
            wydrukiList = new CheckedListBox { Name = "wydrukiList", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "WydrukNazwa" };
            mainPanel.Controls.Add(wydrukiList);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Only templates of this client are listed, sorted by name, and they are read through
            // the dialog's Context session.
            foreach (var w in Context.DbSession.Query<WydrukKadry>().Where(a => a.Klient.ID == klient.ID).OrderBy(a => a.WydrukNazwa).ToList())
            {
                wydrukiList.Items.Add(w);
            }
        }

        protected override bool IsFormValid()
        {
            // An empty message clears the error once at least one template is checked.
            m_ErrorProvider.SetError(wydrukiList, wydrukiList.CheckedItems.Count == 0 ? "Wybierz co najmniej jeden raport" : string.Empty);
            return wydrukiList.CheckedItems.Count > 0;
        }

        protected override void OnOkClick()
        {
            Wydruki.Clear();
            // The list is cleared first, so repeated OK clicks do not add duplicates.
            Wydruki.AddRange(wydrukiList.CheckedItems.Cast<WydrukKadry>());
            DialogResult = DialogResult.OK;
        }
    }
}
