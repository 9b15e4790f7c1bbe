/*
 * Plain data holder pairing a file name, empty by default, with a flag that starts true.
 */
namespace Common.Scaning.Items
{
    public class FileItem
    {
        public string FileName { get; set; } = string.Empty;

        public bool FileOk { get; set; } = true;
    }
}
