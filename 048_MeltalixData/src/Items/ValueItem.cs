namespace Meltalix.Data.Items
{
    /// <summary>
    /// An id/value pair. ToString gives "Id - Value", for example "3 - abc", and a null member
    /// prints as empty.
    /// </summary>
    public class ValueItem
    {
        /// <summary>
        /// Id elementu
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// wartosc
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="id">element id</param>
        /// <param name="v">wartość elementu</param>
        public ValueItem(object id, object v)
        {
            Id = id;
            Value = v;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ValueItem()
        {
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", Id,Value);
        }
    }
}
