using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Common.PDF
{
    /// <summary>
    /// Magick.NET's native library for Linux carries its own GLib. Where System.Drawing (libgdiplus)
    /// has already loaded the system GLib, the two clash and the process aborts; loaded with
    /// RTLD_DEEPBIND, the library keeps to its own copy. Runs once, before any class of this
    /// assembly is used; does nothing on Windows.
    /// </summary>
    internal static class MagickNativeLoader
    {
        private const int RTLD_NOW = 2;
        private const int RTLD_DEEPBIND = 8;

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int flags);

        [ModuleInitializer]
        internal static void Load()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix) return;
            string arch = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";
            string file = Path.Combine(Path.GetDirectoryName(typeof(ImageMagick.MagickImage).Assembly.Location), "libMagick.Native-Q8-" + arch + ".dll.so");
            if (File.Exists(file)) dlopen(file, RTLD_NOW | RTLD_DEEPBIND);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The attribute C# 9 looks for (not in .NET Framework 4.8).</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
