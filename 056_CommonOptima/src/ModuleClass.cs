/*
 * Carries which Optima modules a login should open. It has one bool per module, each mirrored as
 * an int (1 when set, 0 when not) for the login call, plus IsAnyKBModule.
 */
using Meltalix.Data.Interfaces;

namespace Common.Optima
{
    /// <summary>
    /// The Optima modules a login asks for. The Int forms are the flags Login takes (1 asked, 0 not).
    /// </summary>
    public class ModuleClass : IModuleClass
    {
        private readonly OptimaClass optima;

        public ModuleClass(OptimaClass optima)
        {
            this.optima = optima;
        }

        public bool ModulKP { get; set; }
        public bool ModulKH { get; set; }
        public bool ModulKHP { get; set; }
        public bool ModulKadry { get; set; }
        public bool ModulKadryPlus { get; set; }
        public bool ModulKB { get; set; }
        public bool ModulKBP { get; set; }

        /// <summary>
        /// For example, ModulKadry set to true gives ModulKadryInt 1.
        /// </summary>
        public int ModulKPInt => ModulKP ? 1 : 0;
        public int ModulKHInt => ModulKH ? 1 : 0;
        public int ModulKHPInt => ModulKHP ? 1 : 0;
        public int ModulKadryInt => ModulKadry ? 1 : 0;
        public int ModulKadryPlusInt => ModulKadryPlus ? 1 : 0;
        public int ModulKBInt => ModulKB ? 1 : 0;
        public int ModulKBPInt => ModulKBP ? 1 : 0;

        /// <summary>
        /// True when ModulKB or ModulKBP is set, or both.
        /// </summary>
        public bool IsAnyKBModule()
        {
            return ModulKB || ModulKBP;
        }
    }
}
