/*
 * Declares protected P/Invoke bindings to the Remote Desktop Services functions in wtsapi32 for
 * use by subclasses. A channel is opened with WTSVirtualChannelOpen, read and written through the
 * returned handle, and released with WTSVirtualChannelClose. A buffer from
 * WTSQuerySessionInformation is released with WTSFreeMemory.
 */
using System;
using System.Runtime.InteropServices;

namespace RDPFileLib
{
    public class TerminalNative
    {
        /// <summary>
        /// These two values carry the Win32 meanings of WTS_CURRENT_SERVER_HANDLE (null) and
        /// WTS_CURRENT_SESSION ((DWORD)-1), which select the local server and the caller's own
        /// session.
        /// </summary>
        protected static IntPtr WTS_CURRENT_SERVER_HANDLE = IntPtr.Zero;
        protected static int WTS_CURRENT_SESSION = -1;

        #region
        /// <summary>
        /// SetLastError lets callers read the failure code with Marshal.GetLastWin32Error when one
        /// of the four channel calls returns false or IntPtr.Zero.
        /// </summary>
        [DllImport("Wtsapi32", EntryPoint = "WTSVirtualChannelRead", SetLastError = true)]
        protected static extern bool WTSVirtualChannelRead(IntPtr hChannelHandle, int timeOut, Byte[] buffer, int bufferSize, ref int pBytesRead);

        [DllImport("Wtsapi32", EntryPoint = "WTSVirtualChannelOpen", SetLastError = true)]
        protected static extern IntPtr WTSVirtualChannelOpen(IntPtr hServer, Int32 SessionId, string pVirtualName);

        [DllImport("Wtsapi32", EntryPoint = "WTSVirtualChannelClose", SetLastError = true)]
        protected static extern bool WTSVirtualChannelClose(IntPtr hChannelHandle);

        [DllImport("Wtsapi32", EntryPoint = "WTSVirtualChannelWrite", SetLastError = true)]
        protected static extern bool WTSVirtualChannelWrite(IntPtr hChannelHandle, byte[] buffer, int length, ref int pBytesWritten);

        [DllImport("Wtsapi32.dll")]
        protected static extern bool WTSQuerySessionInformation(IntPtr hServer, int sessionId, WTS_INFO_CLASS wtsInfoClass, out IntPtr ppBuffer, out uint pBytesReturned);

        [DllImport("wtsapi32.dll")]
        protected static extern void WTSFreeMemory(IntPtr pMemory);
        #endregion
    }
}
