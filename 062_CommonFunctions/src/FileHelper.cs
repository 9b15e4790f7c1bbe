using System.Diagnostics;

namespace Common.Functions
{
    public static class FileHelper
    {
        /// <summary>
        /// Runs a program, or opens a document with the program the system has for it.
        /// </summary>
        public static void StartProcess(string file)
        {
            Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
        }
    }
}
