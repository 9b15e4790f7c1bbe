/*
 * Declares a callback signature for handlers receiving a PdfSelectTextEvent.
 */
using Common.Scan.Events;

namespace Common.Scan.Events
{
    public delegate void PdfSelectTextDelegate(PdfSelectTextEvent e);
}
