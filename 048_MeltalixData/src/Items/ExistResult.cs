namespace Meltalix.Data.Items
{
    /// <summary>
    /// Answer of an existence check in the accounting program: whether the object exists and,
    /// when it does, its id there.
    /// </summary>
    public class ExistResult
    {
        public ExistResult(bool value)
        {
            Exist = value;
        }

        public bool Exist { get; set; }

        /// <summary>
        /// Null when the object does not exist.
        /// </summary>
        public int? ItemId { get; set; }
    }
}
