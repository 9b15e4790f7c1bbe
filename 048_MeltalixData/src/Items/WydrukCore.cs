/*
 * Base for printouts that keeps the accounting program object passed to its constructor.
 */
using Meltalix.Data.Interfaces;

namespace Meltalix.Data.Items
{
    public class WydrukCore
    {
        public IProgramFKClass Program { get; set; }

        public WydrukCore(IProgramFKClass program)
        {
            this.Program = program;
        }
    }
}
