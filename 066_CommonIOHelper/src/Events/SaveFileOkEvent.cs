namespace Common.IOHelper.Events
{
    public delegate void SaveFileOkHandler(SaveFileOkEvent e);

    /// <summary>
    /// The file the user confirmed in a save or open dialog, and the item the caller handed to Save.
    /// </summary>
    public class SaveFileOkEvent
    {
        public SaveFileOkEvent(string fileName, object item)
        {
            FileName = fileName;
            Item = item;
        }

        public string FileName { get; private set; }
        public object Item { get; private set; }
    }
}
