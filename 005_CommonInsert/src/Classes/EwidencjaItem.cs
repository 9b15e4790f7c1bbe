/*
 * Holds an ID, a name and a TransakcjaVat integer; nothing is computed.
 */
namespace Common.Insert.Classes {
    public class EwidencjaItem
    {
        #region Property

        public int ID { get; set; }
        public string Nazwa { get; set; }
        public int TransakcjaVat { get; set; }
        #endregion
    }
}
