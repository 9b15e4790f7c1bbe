/*
 * Tracks, for each tax or social-insurance declaration, which department type owns it and a flag
 * value. DeklaracjaCore creates one DeklStatus per declaration with a fixed department type and
 * keeps the program handle for subclasses to use. DeklaracjaStatusItem is a separate pair of a
 * numeric declaration type and its status text, used for display.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.ProgramFkItems;

namespace Meltalix.Data.Items
{
    public class DeklStatus
    {
        /// <summary>
        /// Fixed by the constructor; only Flag can be changed afterwards.
        /// </summary>
        public Common.Enums.TypDeklaracjiDzialFirmy Typ { get; private set; }

        public Common.Enums.BoolDeklFlag Flag { get; set; }


        public DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy typ)
        {
            Typ = typ;
        }
    }

    public class DeklaracjaCore
    {
        protected IProgramFKClass program;

        /// <summary>
        /// Each DeklaracjaCore gets its own fresh DeklStatus objects, so changing one instance's
        /// flags leaves another's alone; Pit4, ZusDRA and PPK are tied to Kadry, all the others to
        /// Ksiegowosc.
        /// </summary>
        public DeklStatus Vat7 { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        public DeklStatus Pit4 { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Kadry);
        public DeklStatus Pit5 { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        public DeklStatus Vat27 { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        public DeklStatus Pit5L { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        public DeklStatus VatUE { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        public DeklStatus Jpk { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        public DeklStatus JpkV7 { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        public DeklStatus Vat9M { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        public DeklStatus ZusDRA { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Kadry);
        public DeklStatus PPK { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Kadry);
        public DeklStatus VIU_DO { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);
        //VAT-8
        public DeklStatus VAT8 { get; set; } = new DeklStatus(Common.Enums.TypDeklaracjiDzialFirmy.Ksiegowosc);

        /// <summary>
        /// The handle is stored without a null check and is only read by subclasses.
        /// </summary>
        public DeklaracjaCore(IProgramFKClass program)
        {
            this.program = program;
        }
    }

    public class DeklaracjaStatusItem
    {
        public int TypDeklaracji { get; set; }
        public string StatusEdek { get; set; } = string.Empty;
        public override string ToString()
        {
            // For example type 7 with status "OK" prints as "7: OK".
            return string.Format("{0}: {1}", TypDeklaracji, StatusEdek);
        }
    }
}
