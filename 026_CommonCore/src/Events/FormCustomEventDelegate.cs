/*
 * Handler signature for events carrying a form result and its item.
 */
namespace Common.Core.Events
{
    public delegate void FormCustomEventDelegate(FormCustomEvent e);
}
