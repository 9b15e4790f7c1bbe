/*
 * Holds the IProgramFKClass instance passed in at construction.
 */
using Meltalix.Data.Interfaces;

namespace Meltalix.Data.Items
{
    public class KadryFkCore
    {
        public IProgramFKClass ProgramFK { get; set; }

        public KadryFkCore(IProgramFKClass programFK)
        {
            ProgramFK = programFK;
        }
    }


}
