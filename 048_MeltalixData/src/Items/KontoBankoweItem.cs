/*
 * One bank account entry; Iban defaults to true and Domyslne to false.
 */
namespace Meltalix.Data.Items
{
    public class KontoBankoweItem
    {
        public bool Domyslne { get; set; }
        public string Numer { get; set; } = string.Empty;
        public string Bank { get; set; } = string.Empty;
        public bool Iban { get; set; } = true;
    }
}
