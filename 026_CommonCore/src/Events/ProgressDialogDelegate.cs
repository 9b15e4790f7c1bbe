/*
 * Handler signature for events carrying a single progress message.
 */
namespace Common.Core.Events
{
    public delegate void ProgressDialogDelegate(ProgressDialogEvent e);
}
