/*
 * Holds one Kontrahenci client together with two lists of document strings, DocZakup and
 * DocSprzedaz; CountAll adds up the sizes of both lists.
 */
using Meltalix.DB.Model;
using System.Collections.Generic;

namespace SpyService.Wrapper.Items
{
    public class ClientOcrDocs
    {
        public Kontrahenci Klient { get; set; }

        public List<string> DocZakup { get; set; } = new List<string>();
        public List<string> DocSprzedaz { get; set; } = new List<string>();
        public int CountAll => DocSprzedaz.Count + DocZakup.Count;
    }
}
