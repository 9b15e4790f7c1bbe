/*
 * Declares the callback signature for handlers that take a KontoViewEvent.
 */
namespace Common.Symfonia.Events
{
    public delegate void KontoViewDelegate(KontoViewEvent e);
}
