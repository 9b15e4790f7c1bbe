/*
 * Removes spaces and dashes, then puts the first two letters found into IsoCode and everything
 * else into Nip. For example, "PL 123-456" gives NipIso "PL123456". Fewer than two letters leaves
 * IsoCode shorter without error.
 */
namespace Meltalix.Data.Items
{
    public class NipType
    {
        public string IsoCode { get; set; } = string.Empty;
        public string Nip { get; set; } = string.Empty;
        public string NipIso => IsoCode + Nip;
        private readonly char[] toReplace = new char[] { ' ', '-' };
        public NipType(string nip)
        {
            nip = ClearNip(nip);
            foreach (var item in nip)
            {
                if (char.IsLetter(item) && IsoCode.Length < 2)
                    IsoCode += item.ToString();
                else
                    Nip += item.ToString();
            }
        }

        private string ClearNip(string nip)
        {
            foreach (var c in toReplace)
            {
                nip = nip.Replace(c.ToString(), "");
            }
            return nip;
        }
    }
}
