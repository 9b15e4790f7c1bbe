using Meltalix.Data.Interfaces;

namespace Meltalix.Data.Items
{
    /// <summary>
    /// Base class that keeps the program instance for its subclasses.
    /// </summary>
    public class StatsFkCore
    {
        protected IProgramFKClass program;

        public StatsFkCore(IProgramFKClass program)
        {
            this.program = program;
        }

        /// <summary>
        /// Headcount and contracts of the company in the month of dt; null where the program keeps
        /// no HR data (programs that keep it write their own).
        /// </summary>
        public virtual KadryIloscPracUmowItem GetKadryStat(string firma, System.DateTime dt)
        {
            return null;
        }
    }
}
