/*
 * Callback signature for AntidatumMain.NoActionEvent, receiving the sender and its arguments.
 */
namespace Antidatum.Events
{
    public delegate void NoActionHandler(object sender, NoActionEvent e);
}
