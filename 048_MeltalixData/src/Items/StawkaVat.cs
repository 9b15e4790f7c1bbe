/*
 * A VAT rate with an id and a name, kept in percent.
 */
namespace Meltalix.Data.Items
{
    public class StawkaVat
    {
        public object ID { get; set; }

        public string Nazwa { get; set; } = string.Empty;

        public decimal Wartosc { get; set; }

        /// <summary>
        /// Converts percent to a fraction rounded to two places, so 23 gives 0.23 and 5.5 gives
        /// 0.06.
        /// </summary>
        public decimal WartoscProcent => System.Math.Round(this.Wartosc / 100, 2);

        public override string ToString()
        {
            return string.Format("{0} {1}", ID, Nazwa);
        }
    }
}
