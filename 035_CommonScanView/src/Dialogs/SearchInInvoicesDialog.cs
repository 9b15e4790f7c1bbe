using Common.Enums;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Wyszukiwanie w dokumentach listy: wpisany tekst, a pod nim numery dokumentów, które go zawierają
    /// (wybrany numer staje się szukanym tekstem).
    /// </summary>
    public class SearchInInvoicesDialog : BaseOkCancelDialog
    {
        private readonly TextEdit szukajEdit;
        private readonly ListBox wynikiList;
        private readonly List<ScanDataClass> dokumenty;

        public SearchInInvoicesDialog(List<ScanDataClass> dokumenty, DaneFakturyType typ)
        {
            this.dokumenty = dokumenty ?? new List<ScanDataClass>();
            Text = "Szukaj w dokumentach";
            Width = 420;
            Height = 320;
            szukajEdit = new TextEdit { Name = "szukajEdit", Dock = DockStyle.Top };
            wynikiList = new ListBox { Name = "wynikiList", Dock = DockStyle.Fill };
            szukajEdit.EditValueChanged += (s, e) => Szukaj();
            wynikiList.SelectedIndexChanged += (s, e) =>
            {
                if (wynikiList.SelectedItem is string nr)
                    szukajEdit.Text = nr;
            };
            mainPanel.Controls.Add(wynikiList);
            mainPanel.Controls.Add(szukajEdit);
        }

        public string SearchTxt => szukajEdit.Text;

        private void Szukaj()
        {
            wynikiList.Items.Clear();
            string txt = szukajEdit.Text;
            if (string.IsNullOrWhiteSpace(txt))
                return;
            foreach (var nr in dokumenty.Select(d => d.NumerDokumentu)
                .Where(n => !string.IsNullOrEmpty(n) && n.IndexOf(txt, StringComparison.OrdinalIgnoreCase) >= 0).Distinct())
                wynikiList.Items.Add(nr);
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrWhiteSpace(SearchTxt))
                m_ErrorProvider.SetError(szukajEdit, "Wpisz szukany tekst");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }
    }
}
