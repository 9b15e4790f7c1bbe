// Stand-in for the H.Hooks library, written from its callers (054 Antidatum). Global system hooks
// are not available here: each hook watches the input of this program instead. Start adds a
// WinForms message filter (Application.AddMessageFilter) to the calling thread's message loop, so
// Start and Stop belong on the UI thread; the events are raised on that thread as the messages
// pass through, and the messages go on to their windows unchanged.
using System;
using System.Windows.Forms;

namespace H.Hooks
{
    public class KeyboardEventArgs : EventArgs
    {
    }

    public class MouseEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Common part of the hooks: the message filter that Start adds and Stop removes.
    /// </summary>
    public abstract class Hook : IMessageFilter, IDisposable
    {
        private bool IsStarted;

        public void Start()
        {
            if (IsStarted)
            {
                return;
            }
            Application.AddMessageFilter(this);
            IsStarted = true;
        }

        public void Stop()
        {
            if (!IsStarted)
            {
                return;
            }
            Application.RemoveMessageFilter(this);
            IsStarted = false;
        }

        public void Dispose()
        {
            Stop();
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            OnMessage(m.Msg);
            return false;
        }

        protected abstract void OnMessage(int msg);
    }

    /// <summary>
    /// Key released (WM_KEYUP, WM_SYSKEYUP) raises Up.
    /// </summary>
    public class LowLevelKeyboardHook : Hook
    {
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYUP = 0x0105;

        public event EventHandler<KeyboardEventArgs> Up;

        protected override void OnMessage(int msg)
        {
            if (msg == WM_KEYUP || msg == WM_SYSKEYUP)
            {
                Up?.Invoke(this, new KeyboardEventArgs());
            }
        }
    }

    /// <summary>
    /// Mouse moved (WM_MOUSEMOVE, WM_NCMOUSEMOVE) raises Move, a button released Up, the wheel
    /// turned (WM_MOUSEWHEEL, WM_MOUSEHWHEEL) Wheel.
    /// </summary>
    public class LowLevelMouseHook : Hook
    {
        private const int WM_NCMOUSEMOVE = 0x00A0;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_MBUTTONUP = 0x0208;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_XBUTTONUP = 0x020C;
        private const int WM_MOUSEHWHEEL = 0x020E;

        public event EventHandler<MouseEventArgs> Move;
        public event EventHandler<MouseEventArgs> Up;
        public event EventHandler<MouseEventArgs> Wheel;

        protected override void OnMessage(int msg)
        {
            switch (msg)
            {
                case WM_MOUSEMOVE:
                case WM_NCMOUSEMOVE:
                    Move?.Invoke(this, new MouseEventArgs());
                    break;
                case WM_LBUTTONUP:
                case WM_RBUTTONUP:
                case WM_MBUTTONUP:
                case WM_XBUTTONUP:
                    Up?.Invoke(this, new MouseEventArgs());
                    break;
                case WM_MOUSEWHEEL:
                case WM_MOUSEHWHEEL:
                    Wheel?.Invoke(this, new MouseEventArgs());
                    break;
            }
        }
    }
}
