/*
 * Edits a subject's bank accounts in a grid bound to a BindingSource. Init supplies the list and
 * the context, and the Add and Edit buttons go through KontoAmlDialog and the binding source.
 * IsValid checks the checksum of every IBAN-marked account, and Save attaches the listed accounts
 * to the subject. Only deleting an account that has a database ID writes to the database at once;
 * all other changes reach it through Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using Aml.View.Dialogs;
using Common.Enums;
using Common.Types;
using Common.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;

namespace Aml.View.Controls
{
    /// <summary>
    /// Rachunki bankowe podmiotu AML: lista z przyciskami dodaj / edytuj / usuń. Rachunek oznaczony
    /// jako IBAN musi mieć poprawną sumę kontrolną (numer krajowy z 26 cyfr traktowany jako PL).
    /// </summary>
    public class KontaView : XtraUserControl
    {
        private Meltalix.Business.ContextApp contextApp;
        private readonly BindingSource kontaBindingSource = new BindingSource();
        private AddEditDeleteButtonsControl buttons;
        private GridView kontaGridView;
        private LabelControl statusLabel;

        /// <summary>
        /// A new list is built on each read, so adding to or removing from the result does not
        /// change the grid.
        /// </summary>
        public List<KontoAml> Konta => kontaBindingSource.List.Cast<KontoAml>().ToList();

        public KontaView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lista jest kopią: rachunki trafiają do podmiotu dopiero w Save.
        /// </summary>
        public void Init(Meltalix.Business.ContextApp contextApp, List<KontoAml> konta)
        {
            this.contextApp = contextApp;
            kontaBindingSource.DataSource = konta;
        }

        private void Buttons_ButtonClickHandler(Common.Types.Events.ButtonClickEvent e)
        {
            var konto = kontaGridView.GetFocusedRow() as KontoAml;
            switch (e.ClickType)
            {
                case ButtonClickType.Add:
                    // Passing null makes the dialog create a new account on OK. The account is
                    // only added to the list here, not saved.
                    var nowe = new KontoAmlDialog(null) { Context = contextApp };
                    if (nowe.ShowDialog() == DialogResult.OK)
                        kontaBindingSource.Add(nowe.Konto);
                    break;
                case ButtonClickType.Edit:
                    // Edit and Delete need a focused row; without one they return silently.
                    if (konto == null)
                        return;
                    if (new KontoAmlDialog(konto) { Context = contextApp }.ShowDialog() == DialogResult.OK)
                        kontaGridView.RefreshData();
                    break;
                case ButtonClickType.Delete:
                    if (konto == null)
                        return;
                    if (CommonDialogs.MessageBoxYesNo("Czy na pewno chcesz usunąć wybrany rachunek?") == DialogResult.No)
                        return;
                    try
                    {
                        // ID 0 marks an account that was never saved, so it only needs removing
                        // from the list. A saved account is first deleted in its own transaction.
                        if (konto.ID != 0)
                        {
                            using (var tx = contextApp.DbSession.BeginTransaction())
                            {
                                contextApp.DbSession.Delete(konto);
                                tx.Commit();
                            }
                        }
                        // If the delete throws, this line is skipped, so the row stays in the list
                        // and the error is shown.
                        kontaBindingSource.Remove(konto);
                    }
                    catch (Exception ex)
                    {
                        CommonDialogs.MessageBoxError(ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Widoczność komunikatu jest wynikiem: ukryty, gdy wszystkie rachunki są poprawne.
        /// </summary>
        public bool IsValid()
        {
            statusLabel.Visible = false;
            // Each invalid account overwrites the message, so when several numbers are bad the
            // label names the last one.
            foreach (var konto in Konta.Where(x => x.Iban))
            {
                if (!IsIbanValid(konto.Numer))
                {
                    statusLabel.Text = "Nieprawidłowy numer rachunku IBAN: " + konto.Numer;
                    statusLabel.Visible = true;
                }
            }
            // Visible was reset at the start, so it is true only when at least one IBAN-marked
            // account failed the check.
            return !statusLabel.Visible;
        }

        /// <summary>
        /// Rachunki z listy zapisywane z powiązaniem do podmiotu; kolekcja podmiotu budowana od nowa.
        /// </summary>
        public void Save(Kontrahenci knt)
        {
            // Clearing first keeps the subject's collection exactly equal to the current list.
            knt.KontaAml.Clear();
            foreach (var konto in Konta)
            {
                konto.Podmiot = knt;
                // Only session calls happen here; this method opens no transaction and commits
                // nothing.
                contextApp.DbSession.SaveOrUpdate(konto);
                knt.KontaAml.Add(konto);
            }
        }

        internal static bool IsIbanValid(string numer)
        {
            // Spaces and hyphens are removed and letters upper-cased. Null becomes an empty
            // string, which fails the length check below.
            string s = (numer ?? string.Empty).Replace(" ", "").Replace("-", "").ToUpperInvariant();
            // A 26-digit domestic number gets the PL country code and becomes 28 characters long.
            if (s.Length == 26 && s.All(char.IsDigit))
                s = "PL" + s;
            // The number must be 15 to 34 characters, start with two letters and hold only letters
            // and digits. Anything else fails before the checksum is computed.
            if (s.Length < 15 || s.Length > 34 || !char.IsLetter(s[0]) || !char.IsLetter(s[1]) || !s.All(char.IsLetterOrDigit))
                return false;
            // The first four characters (country code and check digits) are moved to the end, as
            // the mod-97 check requires.
            string przestawiony = s.Substring(4) + s.Substring(0, 4);
            // Each letter becomes two digits, A=10 through Z=35, so a trailing PL turns into 2521.
            string cyfry = string.Concat(przestawiony.Select(c => char.IsLetter(c) ? (c - 'A' + 10).ToString() : c.ToString()));
            // BigInteger holds the number, which can reach 68 digits when all 34 characters are
            // letters. A valid number leaves remainder 1 when divided by 97.
            return BigInteger.Parse(cyfry) % 97 == 1;
        }

        /// <summary>
        /// Bringing the grid panel to front makes it dock last, so it fills the space left after
        /// the top buttons and the bottom label are placed.
        /// </summary>
        private void InitializeComponent()
        {
            buttons = new AddEditDeleteButtonsControl { Name = "kontaButtons", Dock = DockStyle.Top, Height = 32 };
            buttons.ButtonClickHandler += Buttons_ButtonClickHandler;
            statusLabel = new LabelControl { Name = "statusLabel", Dock = DockStyle.Bottom, Visible = false, AutoSize = false, Height = 20 };
            statusLabel.ForeColor = System.Drawing.Color.Red;
            var gridPanel = new PanelControl { Name = "gridPanel", Dock = DockStyle.Fill };
            kontaGridView = DialogLayout.CreateGrid(gridPanel, "kontaGrid", "Numer", "Numer rachunku", "Opis", "Opis", "Iban", "IBAN");
            kontaGridView.GridControl.DataSource = kontaBindingSource;
            Controls.Add(gridPanel);
            Controls.Add(statusLabel);
            Controls.Add(buttons);
            gridPanel.BringToFront();
            Name = "KontaView";
            Size = new System.Drawing.Size(620, 300);
        }
    }
}
