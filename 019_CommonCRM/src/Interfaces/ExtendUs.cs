/*
 * Holds the NazwaUS, Kod and OkresZapisu strings together with a Kontrahent reference.
 */
using Meltalix.DB.Model;

namespace Common.CRM.Interfaces
{
    public class ExtendUs
    {
        public string NazwaUS { get; set; }

        public string Kod { get; set; }

        public string OkresZapisu { get; set; }

        public Kontrahenci Kontrahent { get; set; }
    }
}
