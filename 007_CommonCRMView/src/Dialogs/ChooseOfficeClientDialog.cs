/*
 * Lets the user pick the FK program counterparty to link with a client. LoadForm loads the
 * program's counterparty list once into wszyscy, shows it through Filtruj and preselects the entry
 * whose NIP equals the client's. Typing in the search box reruns Filtruj over that cached list.
 * The choice is read from SelectedKontrahent, and IsFormValid requires one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Wybór kontrahenta z bazy biura w programie FK, z którym wiąże się klienta. Na starcie
    /// zaznaczony jest kontrahent o NIP klienta.
    /// </summary>
    public class ChooseOfficeClientDialog : BaseOkCancelDialog
    {
        private readonly IProgramFKClass program;
        private readonly Kontrahenci knt;
        private readonly TextEdit szukajEdit;
        private readonly ListBox kontrahenciList;
        /// <summary>
        /// Cached full list; filtering always starts from it, never from what the list box
        /// currently shows.
        /// </summary>
        private List<IKontrahentItem> wszyscy = new List<IKontrahentItem>();

        public ChooseOfficeClientDialog(IProgramFKClass program, Kontrahenci knt) : base("Wybierz")
        {
            this.program = program;
            this.knt = knt;
            Text = "Powiąż klienta z kontrahentem biura [" + knt?.Nazwa + "]";
            Size = new System.Drawing.Size(560, 420);
            szukajEdit = new TextEdit { Name = "szukajEdit", Dock = DockStyle.Top };
            kontrahenciList = new ListBox { Name = "kontrahenciList", Dock = DockStyle.Fill, DisplayMember = nameof(IKontrahentItem.Nazwa) };
            szukajEdit.TextChanged += (s, e) => Filtruj();
            mainPanel.Controls.Add(kontrahenciList);
            mainPanel.Controls.Add(szukajEdit);
        }

        public IKontrahentItem SelectedKontrahent => kontrahenciList.SelectedItem as IKontrahentItem;

        protected override void LoadForm()
        {
            base.LoadForm();
            // GetKontrahenci fills KontrahenciList, so it must run before the list is read; a null
            // list becomes empty.
            program.GetKontrahenci();
            wszyscy = program.KontrahenciList ?? new List<IKontrahentItem>();
            Filtruj();
            // Exact NIP match only; a client with no NIP gets no preselection, so entries with
            // empty NIPs are never matched to it.
            var wg = wszyscy.FirstOrDefault(a => !string.IsNullOrEmpty(knt?.NIP) && a.NIP == knt.NIP);
            if (wg != null)
                kontrahenciList.SelectedItem = wg;
        }

        private void Filtruj()
        {
            var f = szukajEdit.Text?.Trim() ?? string.Empty;
            // Name and Akronim match case-insensitively anywhere in the text, NIP as a plain
            // substring; for example "kow" finds "Kowalski". An empty filter shows every entry.
            kontrahenciList.DataSource = wszyscy.Where(a => f.Length == 0
                || (a.Nazwa ?? "").IndexOf(f, System.StringComparison.OrdinalIgnoreCase) >= 0
                || (a.Akronim ?? "").IndexOf(f, System.StringComparison.OrdinalIgnoreCase) >= 0
                || (a.NIP ?? "").Contains(f)).ToList();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (SelectedKontrahent == null)
                m_ErrorProvider.SetError(kontrahenciList, "Wybierz kontrahenta");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            DialogResult = DialogResult.OK;
        }
    }
}
