/*
 * Declares a callback signature for handlers receiving a ScanDownloaderEvent.
 */
namespace Common.Scan.Events
{
    public delegate void ScanDownloaderDelegate(ScanDownloaderEvent e);
}
