/*
 * Searches the given documents for the typed text in three fields: the invoice number,
 * NumerDokumentu and the contractor's NIP. Each change of the text rebuilds the result list.
 * Picking a result writes its first non-empty field into the search box. On OK each document's
 * SearchCol is set to the search text when the document matches, or to an empty string otherwise.
 */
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
    /// Wyszukiwanie w dokumentach listy: wpisany tekst, a pod nim dokumenty, których numer faktury, numer w FK
    /// lub NIP sprzedawcy go zawiera (wybrany dokument daje szukanemu tekstowi swój numer); znalezione dostają
    /// szukany tekst w SearchCol, po którym lista je filtruje.
    /// </summary>
    public class SearchInInvoicesDialog : BaseOkCancelDialog
    {
        private readonly TextEdit szukajEdit;
        private readonly ListBox wynikiList;
        private readonly List<ScanDataClass> dokumenty;

        public SearchInInvoicesDialog(List<ScanDataClass> dokumenty, DaneFakturyType typ)
        {
            // A null list becomes an empty one, so searching and OK simply find nothing.
            this.dokumenty = dokumenty ?? new List<ScanDataClass>();
            Text = "Szukaj w dokumentach";
            Width = 420;
            Height = 320;
            szukajEdit = new TextEdit { Name = "szukajEdit", Dock = DockStyle.Top };
            wynikiList = new ListBox { Name = "wynikiList", Dock = DockStyle.Fill, FormattingEnabled = true };
            szukajEdit.EditValueChanged += (s, e) => Szukaj();
            // Each result shows its non-empty fields joined by " | "; for example, a document with
            // no invoice number and no NIP shows only NumerDokumentu.
            wynikiList.Format += (s, e) => e.Value = string.Join(" | ", Pola((ScanDataClass)e.ListItem).Where(p => !string.IsNullOrEmpty(p)));
            wynikiList.SelectedIndexChanged += (s, e) =>
            {
                // The first non-empty field in Pola order is copied, so the invoice number wins
                // over NumerDokumentu and the NIP.
                if (wynikiList.SelectedItem is ScanDataClass d)
                    szukajEdit.Text = Pola(d).FirstOrDefault(p => !string.IsNullOrEmpty(p));
            };
            mainPanel.Controls.Add(wynikiList);
            mainPanel.Controls.Add(szukajEdit);
        }

        public string SearchTxt => szukajEdit.Text;

        private void Szukaj()
        {
            wynikiList.Items.Clear();
            string txt = szukajEdit.Text;
            // Blank text leaves the list empty rather than listing every document.
            if (string.IsNullOrWhiteSpace(txt))
                return;
            foreach (var d in dokumenty.Where(d => Pasuje(d, txt)))
                wynikiList.Items.Add(d);
        }

        /// <summary>
        /// Null-conditional reads give null for missing parts, and those are skipped wherever the
        /// fields are used.
        /// </summary>
        private static string[] Pola(ScanDataClass d) => new[] { d.Faktura?.NrFaktury?.NrFaktury, d.NumerDokumentu, d.Faktura?.Kontrahent?.NIP };

        /// <summary>
        /// Case-insensitive substring test on each non-empty field; for example, "fv" matches
        /// "FV/12".
        /// </summary>
        private static bool Pasuje(ScanDataClass d, string txt) => Pola(d).Any(p => !string.IsNullOrEmpty(p) && p.IndexOf(txt, StringComparison.OrdinalIgnoreCase) >= 0);

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (string.IsNullOrWhiteSpace(SearchTxt))
                m_ErrorProvider.SetError(szukajEdit, "Wpisz szukany tekst");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            // Every document is rewritten, so marks from an earlier search are cleared from
            // documents that no longer match.
            foreach (var d in dokumenty)
                d.SearchCol = Pasuje(d, SearchTxt) ? SearchTxt : string.Empty;
            DialogResult = DialogResult.OK;
        }
    }
}
