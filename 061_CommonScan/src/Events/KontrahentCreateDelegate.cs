/*
 * Declares a callback signature for handlers receiving a KontrahentCreateEvent.
 */
namespace Common.Scan.Events
{
    public delegate void KontrahentCreateDelegate(KontrahentCreateEvent e);   
}
