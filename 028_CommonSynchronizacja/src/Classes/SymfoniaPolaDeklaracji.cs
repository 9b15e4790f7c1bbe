/*
 * Plain data holder pairing two integer field numbers with a text description.
 */
namespace Common.Synchronizacja.Classes
{
    public class SymfoniaPolaDeklaracji
    {

        public int PoleDeklaracji { get; set; }

        public int NrPola { get; set; }

        public string OpisPola { get; set; }

    }
}
