/*
 * A plain ID, Numer and Nazwa triple with no behaviour.
 */
namespace Meltalix.Data.Items
{
    public class KontoClassM
    {
        public int ID { get; set; }
        public string Numer { get; set; }
        public string Nazwa { get; set; }
    }
}
