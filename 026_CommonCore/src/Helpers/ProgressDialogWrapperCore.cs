/*
 * Base class for reporting progress both to a dialog or IProgress<ProgressItem> sink and to
 * ProgressEvent subscribers; derived classes report through AddEvent.
 */
using Common.Core.Events;
using Common.Core.Interfaces;
using Common.Core.Items;
using System;
using System.Windows.Forms;

namespace Common.Core.Helpers
{
    public class ProgressDialogWrapperCore
    {

        public event ProgressDialogDelegate ProgressEvent;
        private void OnInvoiceDownlaod(ProgressDialogEvent e)
        {
            this.ProgressEvent?.Invoke(e);
        }

        /// <summary>
        /// A null dialog is skipped, but pi must not be null because its Label is always read; an
        /// empty label raises no event.
        /// </summary>
        protected void AddEvent(IProgressDialog dlg, ProgressItem pi)
        {
            if (dlg != null)
            {
                dlg.SetProgress(pi);
            }
            if (!string.IsNullOrEmpty(pi.Label))
            {
                this.OnInvoiceDownlaod(new ProgressDialogEvent(pi.Label));
            }
        }

        /// <summary>
        /// Works like the dialog overload but passes pi through IProgress.Report.
        /// </summary>
        protected void AddEvent(IProgress<ProgressItem> progress, ProgressItem pi)
        {
            if (progress != null)
            {
                progress.Report(pi);
            }
            if (!string.IsNullOrEmpty(pi.Label))
            {
                this.OnInvoiceDownlaod(new ProgressDialogEvent(pi.Label));
            }
        }
    }
}
