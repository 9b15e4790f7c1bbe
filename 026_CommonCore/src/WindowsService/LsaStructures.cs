/*
 * Native memory layouts for LSA calls made through P/Invoke.
 */
using System;
using System.Runtime.InteropServices;

namespace Common.Core.WindowsService
{
    internal struct LSA_OBJECT_ATTRIBUTES
    {
        internal int Length;
        internal IntPtr RootDirectory;
        internal IntPtr ObjectName;
        internal int Attributes;
        internal IntPtr SecurityDescriptor;
        internal IntPtr SecurityQualityOfService;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct LSA_UNICODE_STRING
    {
        /// <summary>
        /// Counts bytes rather than characters and excludes the terminator, so a 5-character string
        /// has Length 10.
        /// </summary>
        internal ushort Length;
        internal ushort MaximumLength;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string Buffer;
    }
}
