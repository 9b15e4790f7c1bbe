/*
 * Extends PozycjaVatBase, handing the VAT rate list straight to its constructor, and adds a
 * Schemat string.
 */
using System.Collections.Generic;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Data.Items;

namespace Common.MojeBiuro.Class
{
    public class PozycjaVatMB : PozycjaVatBase
    {
        public PozycjaVatMB(List<StawkaVat> stawki_vat) : base(stawki_vat)
        {
        }

        public string Schemat { get; set; }
    }
}
