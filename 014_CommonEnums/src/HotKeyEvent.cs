/*
 * Hotkey actions: OpenPdf is 0 and CopyPdf is 1.
 */
namespace Common.Enums
{
    public enum HotKeyEvent
    {
        OpenPdf = 0,
        CopyPdf = 1
    }
}
