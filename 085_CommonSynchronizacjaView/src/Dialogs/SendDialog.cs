/*
 * Lets the user send a list of items to the web platform and watch a log of the run. The
 * constructor keeps the items, program, signer and signing flag, and puts a list box that fills
 * the base dialog's main panel. A click on OK runs the base handler first. When signing is on, it
 * then asks for a certificate before running InfoWWWSender, whose events each add a line to the
 * list box. Wyslane and Log hold the run's outcome only after OK has been clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Core.Sign;
using Common.Synchronizacja.Classes;
using Common.UI;
using Common.UI.Dialogs;
using Meltalix.Data.Interfaces;

namespace Common.Synchronizacja.View.Dialogs
{
    /// <summary>
    /// Wysyłka deklaracji na platformę WWW (InfoWWWSender) z dziennikiem przebiegu. Z podpisem
    /// użytkownik wybiera najpierw certyfikat.
    /// </summary>
    public class SendDialog : BaseOkCancelDialog
    {
        private readonly List<ItemToSend> items;
        private readonly IProgramFKClass program;
        private readonly Signer signer;
        private readonly bool podpis;
        private readonly ListBox logList;

        public SendDialog(List<ItemToSend> items, IProgramFKClass program, Signer signer, bool podpis) : base("Wyślij")
        {
            this.items = items;
            this.program = program;
            this.signer = signer;
            this.podpis = podpis;
            Text = "Wysyłka na platformę WWW";
            Size = new System.Drawing.Size(640, 400);
            logList = new ListBox { Name = "logList", Dock = DockStyle.Fill };
            mainPanel.Controls.Add(logList);
            cancelButton.Text = "Zamknij";
        }

        /// <summary>Pozycje wysłane bez błędu.</summary>
        public List<ItemToSend> Wyslane { get; private set; } = new List<ItemToSend>();

        public IEnumerable<string> Log
        {
            get
            {
                foreach (var o in logList.Items)
                    yield return o.ToString();
            }
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            // With signing off the signer is never used. A failed or cancelled certificate choice
            // shows the signer's error, or a default text, and returns while OK is still enabled,
            // so the user can try again.
            if (podpis && !signer.SelectCert())
            {
                CommonDialogs.MessageBoxError(string.IsNullOrEmpty(signer.Error) ? "Nie wybrano certyfikatu" : signer.Error);
                return;
            }
            // OK is never enabled again in this class, so the dialog sends its items at most once,
            // even after an exception.
            okButton.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                var sender = new InfoWWWSender();
                sender.InfoWWWSenderEvent += e =>
                {
                    logList.Items.Add(e.Icon + ": " + e.Msg);
                    // Send runs synchronously on the UI thread, so DoEvents lets each new log line
                    // be drawn while the sending goes on.
                    Application.DoEvents();
                };
                sender.Send(items, Context, program);
                // This is reached only when Send returns; on an exception Wyslane stays the empty
                // list it started with.
                Wyslane = sender.SendItem;
                logList.Items.Add("Wysłano: " + Wyslane.Count + " z " + items.Count);
            }
            catch (Exception ex)
            {
                logList.Items.Add("Błąd: " + ex.Message);
                CommonDialogs.MessageBoxError(ex);
            }
            finally
            {
                // Runs on both the success and the error path.
                Cursor = Cursors.Default;
            }
        }
    }
}
