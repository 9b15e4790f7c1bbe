/*
 * Describes one VAT line on top of PozycjaVatBase, adding IDs, flags and a group number; both
 * constructors hand the base a rate list.
 */
using Common.FK.Items;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System.Collections.Generic;

namespace Common.Enova.Logic.Classes
{
    public class PozycjaVatEnova : PozycjaVatBase
    {
        public PozycjaVatEnova(List<StawkaVat> stawki_vat) : base(stawki_vat)
        {
            // The rate ID 10 is set only by this constructor, and an object initializer can
            // replace it afterwards.
            IdStawka = 10;
        }

        public PozycjaVatEnova() : base(new List<StawkaVat>())
        { }

        public int OdliczenieID { get; set; }
        public int RodzajID { get; set; }
        public bool NSS { get; set; }
        public bool PSD { get; set; }

        public int Grupa { get; set; }
    }
}
