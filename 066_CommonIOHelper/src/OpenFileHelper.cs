using System.Windows.Forms;
using Common.IOHelper.Events;

namespace Common.IOHelper
{
    /// <summary>
    /// Asks for an existing file and raises SaveFileOkEvent with its path when the user confirms;
    /// nothing is raised when the dialog is cancelled.
    /// </summary>
    public class OpenFileHelper
    {
        private readonly FileFilters filters = new FileFilters();

        public event SaveFileOkHandler SaveFileOkEvent;

        public void AddFilter(string name, params string[] extensions)
        {
            filters.Add(name, extensions);
        }

        public void Open()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = filters.ToString();
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                SaveFileOkEvent?.Invoke(new SaveFileOkEvent(dialog.FileName, null));
            }
        }
    }
}
