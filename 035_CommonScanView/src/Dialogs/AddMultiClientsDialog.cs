/*
 * Collects counterparties from the given documents' invoices and lists them, already checked. Only
 * counterparties whose NIP is new to the FK program are listed, and each is filled from GUS while
 * the dialog is being built. On OK every checked entry is created through the program's subject
 * creator. Successes go to Dodani, failures are gathered into one error message, and the dialog
 * closes with OK either way.
 */
using Common.FK.Core;
using Common.UI;
using Common.UI.Dialogs;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Zakłada w programie FK kontrahentów zaznaczonych dokumentów, których (po NIP) jeszcze tam nie ma,
    /// z nazwą i adresem z rejestru GUS.
    /// </summary>
    public class AddMultiClientsDialog : BaseOkCancelDialog
    {
        private readonly IProgramFKClass program;
        private readonly CheckedListBox kontrahenciList;

        public AddMultiClientsDialog(IProgramFKClass program, List<ScanDataClass> dokumenty)
        {
            this.program = program;
            Text = "Dodaj kontrahentów";
            Width = 520;
            Height = 380;
            kontrahenciList = new CheckedListBox { Name = "kontrahenciList", Dock = DockStyle.Fill, CheckOnClick = true };
            var nipy = new HashSet<string>();
            foreach (var knt in dokumenty.Where(d => d.Faktura?.Kontrahent != null).Select(d => d.Faktura.Kontrahent))
            {
                // NIP is compared with dashes removed and trimmed, so "111-222-33-44" and
                // "1112223344" both become "1112223344" and count as one counterparty.
                string nip = (knt.NIP ?? string.Empty).Replace("-", "").Trim();
                // The order of the checks matters. An empty NIP is skipped first, and a NIP
                // already in the set is skipped without asking the program, so the FK program is
                // queried at most once per distinct NIP.
                if (nip.Length == 0 || !nipy.Add(nip) || program.KontrahentExistByNip(nip).Exist)
                    continue;
                // Without a code from the scan, the NIP becomes the acronym.
                var item = new KontrahentItem
                {
                    Akronim = string.IsNullOrEmpty(knt.Kod) ? nip : knt.Kod,
                    NIP = nip,
                    Nazwa = knt.Nazwa,
                    Ulica = knt.Ulica,
                    NrDomu = knt.NrDomu,
                    NrLokalu = knt.NrLokalu,
                    KodPocztowy = knt.KodPocztowy,
                    Miejscowosc = knt.Miejscowosc
                };
                // Runs once per new NIP, before the dialog is shown, so building the dialog waits
                // on every GUS lookup.
                item.LoadFromGus(ContextApp.GusApiKey);
                kontrahenciList.Items.Add(item, true);
            }
            kontrahenciList.DisplayMember = "Nazwa";
            mainPanel.Controls.Add(kontrahenciList);
        }

        /// <summary>
        /// Kontrahenci założeni w programie FK.
        /// </summary>
        public List<KontrahentItem> Dodani { get; } = new List<KontrahentItem>();

        protected override void OnOkClick()
        {
            var bledy = new StringBuilder();
            foreach (KontrahentItem knt in kontrahenciList.CheckedItems.Cast<KontrahentItem>().ToList())
            {
                // Each checked entry gets a fresh creator, and creator.Error is read only after
                // that creator's Create failed.
                var creator = program.GetPodmiotCreator();
                if (creator.Create(knt))
                    Dodani.Add(knt);
                else
                    bledy.AppendLine(knt.Nazwa + ": " + creator.Error);
            }
            if (bledy.Length > 0)
                CommonDialogs.MessageBoxError(bledy.ToString());
            // OK is set even when some creations failed; Dodani then holds only the created
            // counterparties.
            DialogResult = DialogResult.OK;
        }
    }
}
