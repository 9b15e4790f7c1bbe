/*
 * Holds an id, a short name and two identifier strings, all empty rather than null by default, and
 * shows as "12 - ABC".
 */
namespace Platnik.DB.Items
{
    public class PlatnikItem
    {
        public int PlatnikId { get; set; }
        public string NazwaSkr { get; set; } = string.Empty;
        public string NIP { get; set; } = string.Empty;
        public string PESEL { get; set; } = string.Empty;

        public override string ToString()
        {
            return string.Format("{0} - {1}", PlatnikId, NazwaSkr);
        }
    }
}
