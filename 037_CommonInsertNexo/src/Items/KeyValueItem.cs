namespace Common.InsertNexo.Items
{
    /// <summary>
    /// An id with the text shown for it (e.g. a nexo product offered at login).
    /// </summary>
    public class KeyValueItem
    {
        public int Id { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
