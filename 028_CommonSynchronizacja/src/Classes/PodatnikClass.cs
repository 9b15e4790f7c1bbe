/*
 * Holds a company with one boolean flag per declaration kind, plus a Selected flag. Selected is
 * backed by a private field that starts false.
 */
using Meltalix.DB.Model;

namespace Common.Synchronizacja.Classes
{
    public class PodatnikClass
    {
        public Kontrahenci Firma{ get; set; }

        public bool Pit4R { get; set; }

        public bool Vat { get; set; }

        public bool ZUS { get; set; }

        public bool CIT { get; set; }

        public bool PIT { get; set; }

        public bool PIT_Roczny { get; set; }

        private bool selected = false;

        public bool Selected { get { return selected; } set { selected = value; } }
    }
}
