/*
 * Declares a callback signature for handlers receiving a KontrahentChangeEvent.
 */
using Common.Scan.Events;
namespace Common.Scan.Events
{
    public delegate void KontrahentChangeDelegate(KontrahentChangeEvent e);
}
