/*
 * Pairs a numeric ID with an error text as one result.
 */
namespace Common.Symfonia.Classes
{
    public class ReturnSymfoniaItem
    {
        public int ID { get; set; }
        public string Error { get; set; }
    }
}
