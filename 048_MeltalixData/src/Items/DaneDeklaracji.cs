/*
 * Pairs a Kontrahenci record, null until set, with a list of Podatek entries that starts empty.
 */
using Meltalix.DB.Model;
using System.Collections.Generic;

namespace Meltalix.Data.Items
{
    public class DaneDeklaracji
    {
        public Kontrahenci Firma { get; set; } 

        public List<Podatek> Podatek { get; set; } = new List<Podatek>();
    }
}
