/*
 * Name and value pair; ItemValue is typed object, so any value may be stored.
 */
namespace Meltalix.Data.EDI.ExchangeDoc
{
    public class Item
    {
        public string ItemName { get; set; }

        public object ItemValue { get; set; }
    }
}
