/*
 * Plain data holder for one bank: an integer ID plus four string fields that start empty rather
 * than null.
 */
namespace Meltalix.Data.Items
{
    public class BankItem
    {

        public int ID { get; set; }

        public string Nazwa { get; set; } = string.Empty;

        public string Akronim { get; set; } = string.Empty;

        public string NrRozliczeniowy { get; set; } = string.Empty;

        public string Miasto { get; set; } = string.Empty;

    }
}
