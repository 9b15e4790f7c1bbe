using System;

namespace Zeus.Logic
{
    /// <summary>
    /// Window messages to Płatnik, carried as orders (PlatnikWindow).
    /// </summary>
    public static class User32Ext
    {
        public const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// WM_CLOSE asks Płatnik to close; it then waits for the close to be confirmed
        /// (DialogWindow). Other messages are not used by the callers.
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            if (msg != WM_CLOSE || !PlatnikFunctions.IsPlatnikRun())
                return false;

            PlatnikWindow.Wyslij("ZAMKNIJ");
            return true;
        }

        /// <summary>
        /// Presses the button with the given caption in Płatnik's open question dialog; false when
        /// Płatnik did not take the press within ten seconds.
        /// </summary>
        public static bool DialogWindow(string buttonCaption)
        {
            if (!PlatnikFunctions.IsPlatnikRun())
                return false;

            return PlatnikWindow.WyslijICzekaj(10, "PRZYCISK", buttonCaption) != null;
        }
    }
}
