/*
 * Immutable pair of NIP and name, set only through the constructor.
 */
namespace Meltalix.Data.AiItems
{
    public class PodmiotAi
    {
        public PodmiotAi(string nip, string nazwa)
        {
            this.Nip = nip;
            this.Nazwa = nazwa;
        }

        public string Nip { get; }

        public string Nazwa { get; }
    }
}
