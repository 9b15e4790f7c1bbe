using System.Windows.Forms;
using Common.IOHelper.Events;

namespace Common.IOHelper
{
    /// <summary>
    /// Asks where to save a file (proposing the given name) and raises SaveFileOkEvent with the
    /// chosen path when the user confirms; nothing is raised when the dialog is cancelled.
    /// </summary>
    public class SaveFileHelper
    {
        private readonly string fileName;
        private readonly FileFilters filters = new FileFilters();

        public SaveFileHelper(string fileName)
        {
            this.fileName = fileName;
        }

        public event SaveFileOkHandler SaveFileOkEvent;

        public void AddFilter(string name, params string[] extensions)
        {
            filters.Add(name, extensions);
        }

        public void Save()
        {
            Save(null);
        }

        /// <summary>
        /// The item comes back in the event, for the handler to write.
        /// </summary>
        public void Save(object item)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.FileName = fileName;
                dialog.Filter = filters.ToString();
                dialog.OverwritePrompt = true;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                SaveFileOkEvent?.Invoke(new SaveFileOkEvent(dialog.FileName, item));
            }
        }
    }
}
