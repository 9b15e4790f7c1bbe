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
    }
}
