/*
 * Lets the user pick a send start time. On OK it writes that time to each non-null KEDU file
 * passed in, marks each one as belonging to the send and updates them all in one database
 * transaction before closing.
 */
using Common.UI.Dialogs;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zeus.View.Dialogs
{
    /// <summary>
    /// Termin rozpoczęcia wysyłki zaznaczonych zestawów, zapisany w każdym z nich.
    /// </summary>
    public class SetSendTimeDialog : BaseOkCancelDialog
    {
        private readonly List<PlikKedu> pliki;
        private readonly DateTimePicker terminEdit;

        public DateTime TerminWysylki { get; private set; }

        public SetSendTimeDialog(List<PlikKedu> pliki)
        {
            this.pliki = pliki;
            Text = "Termin wysyłki";
            ClientSize = new System.Drawing.Size(320, 110);
            // The custom format shows minutes only, but the initial value is DateTime.Now, which
            // still carries seconds.
            terminEdit = new DateTimePicker
            {
                Name = "terminEdit",
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "yyyy-MM-dd HH:mm",
                Value = DateTime.Now,
                Location = new System.Drawing.Point(12, 12),
                Width = 180
            };
            mainPanel.Controls.Add(terminEdit);
        }

        protected override void OnOkClick()
        {
            TerminWysylki = terminEdit.Value;
            // All updates share one transaction. If any Update throws, Commit is never reached and
            // DialogResult is not set to OK.
            using (var tr = Context.DbSession.BeginTransaction())
            {
                foreach (var pk in pliki)
                {
                    // Null entries in the list are skipped instead of stopping the loop.
                    if (pk == null)
                    {
                        continue;
                    }
                    pk.TerminRozpoczeciaWysylki = TerminWysylki;
                    // The status is set together with the time, so every file given a start time
                    // is also marked as belonging to the send.
                    pk.KeduStatus = Common.Enums.KeduStatusDb.KeduStatusBelongToSend;
                    Context.DbSession.Update(pk);
                }
                tr.Commit();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
