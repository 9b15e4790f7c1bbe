using System.Windows.Forms;

namespace Common.IOHelper
{
    /// <summary>
    /// Asks for one (or, with multiSelect, several) existing files; GetFile says whether the user
    /// confirmed, and Files holds the chosen paths.
    /// </summary>
    public class FileHelper
    {
        private readonly bool multiSelect;
        private readonly FileFilters filters = new FileFilters();

        public FileHelper(bool multiSelect)
        {
            this.multiSelect = multiSelect;
        }

        public string[] Files { get; private set; } = new string[0];

        /// <summary>
        /// A whole filter line as a file dialog takes it, e.g. "Pliki CSV|*.csv".
        /// </summary>
        public void AddFilter(string filter)
        {
            filters.Add(filter);
        }

        public bool GetFile()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = filters.ToString();
                dialog.Multiselect = multiSelect;
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                Files = dialog.FileNames;
                return Files.Length > 0;
            }
        }
    }
}
