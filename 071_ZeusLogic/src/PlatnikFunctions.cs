using System;
using System.Diagnostics;
using System.IO;
using Common.Functions;

namespace Zeus.Logic
{
    /// <summary>
    /// Finding the running Płatnik. Płatnik is the program installed under the display name
    /// PlatnikDisplayName (its InstallLocation from the uninstall entries); while it runs it keeps
    /// its process id in Platnik.pid in that folder.
    /// </summary>
    public static class PlatnikFunctions
    {
        public const string PlatnikDisplayName = "Płatnik 10.02.002";

        public const string PidFileName = "Platnik.pid";

        public static string PlatnikPath
        {
            get { return Tools.ProgramInstallPath(PlatnikDisplayName); }
        }

        /// <summary>
        /// The running Płatnik process, or null when it does not run.
        /// </summary>
        public static Process GetPlatnikProcessThread()
        {
            var path = PlatnikPath;
            if (string.IsNullOrEmpty(path))
                return null;

            var pidFile = Path.Combine(path, PidFileName);
            if (!File.Exists(pidFile))
                return null;

            try
            {
                var p = Process.GetProcessById(Convert.ToInt32(File.ReadAllText(pidFile).Trim()));
                return p.HasExited ? null : p;
            }
            catch
            {
                return null;
            }
        }

        public static bool IsPlatnikRun()
        {
            return GetPlatnikProcessThread() != null;
        }
    }
}
