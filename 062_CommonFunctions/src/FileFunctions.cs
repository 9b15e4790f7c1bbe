using System;
using System.IO;

namespace Common.Functions
{
    public static class FileFunctions
    {
        /// <summary>
        /// The file's content as Base64 text.
        /// </summary>
        public static string GetBase64Doc(FileInfo file)
        {
            return Convert.ToBase64String(File.ReadAllBytes(file.FullName));
        }

        /// <summary>
        /// True while another program holds the file (e.g. a scanner still writing it), so that it
        /// can't be opened for exclusive use.
        /// </summary>
        public static bool IsLocked(FileInfo file)
        {
            try
            {
                using (file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }
    }
}
