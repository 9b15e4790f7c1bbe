/*
 * Register line item that adds nothing of its own and passes the given VAT rate list to the
 * PozycjaVatBase constructor.
 */
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System.Collections.Generic;

namespace Common.JpkProgram.Items
{
    public class PozycjaRvatJpkItem : PozycjaVatBase
    {
        public PozycjaRvatJpkItem(List<StawkaVat> stawki_vat) : base(stawki_vat)
        {
        }
    }
}
