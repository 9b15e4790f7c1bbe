/*
 * Defines two VAT line types on a shared base that takes the list of VAT rates. PozycjaVatFiK
 * keeps a list of registers, and when its register ID is set it copies that register's marker,
 * rate ID, EU flag and service flag onto itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meltalix.Data.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Data.ProgramFkItems;

namespace Common.Symfonia.Classes
{
    public class PozycjaVatSymfonia : PozycjaVatBase
    {
        public Common.FK.Items.DaneClass Odliczenie { get; set; }
        public Common.FK.Items.DaneClass Kolumna { get; set; }
        public Common.FK.Items.DaneClass Rejestr { get; set; }
        public DateTime Okres { get; set; }
        public Common.FK.Items.DaneClass ABCD { get; set; }

        public PozycjaVatSymfonia(List<StawkaVat> stawki_vat) : base(stawki_vat)
        {
            IdStawka = 100001;
        }
    }

    public class PozycjaVatFiK : PozycjaVatBase
    {
        public int ABCD { get; set; } = 1;
        private int rejestr_id;
        private DateTime okres;
        readonly List<Rejestr> rejestry;

        /// <summary>
        /// The constructor stores the register ID without a lookup, so IdStawka stays 23 and ABCD
        /// stays 1 until RejestrID is assigned through the property.
        /// </summary>
        public PozycjaVatFiK(List<StawkaVat> stawki_vat, int rejestr_id, List<Rejestr> rejestry) : base(stawki_vat)
        {
            IdStawka = 23;
            this.rejestry = rejestry;
            this.rejestr_id = rejestr_id;
        }

        public int RejestrID
        {
            get
            {
                return rejestr_id;
            }
            set
            {
                rejestr_id = value;
                OnNazwaChange();

            }
        }
        public int DefinicjaRejestru { get; set; }
        public bool UE { get; set; }
        public bool Usluga { get; set; }
        public string JpkVat { get; set; }

        /// <summary>
        /// Reads back as the first day of the stored month at midnight, so a value set on the 17th
        /// at noon reads as the 1st at 00:00.
        /// </summary>
        public DateTime Okres
        {
            get
            {
                return new DateTime(okres.Year, okres.Month, 1);
            }
            set
            {
                okres = value;
            }
        }

        /// <summary>
        /// A register ID not found in the list leaves every copied value as it was.
        /// </summary>
        private void OnNazwaChange()
        {
            var r = rejestry.FirstOrDefault(q => q.ID == RejestrID);
            if(r == null)
            {
                return;
            }
            ABCD = r.ZnacznikID;
            IdStawka = r.StawkaVatID;
            UE = r.EU;
            Usluga = r.Usluga;
        }
    }
}
