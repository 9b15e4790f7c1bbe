/*
 * Returns a KadryOptima built on the given program when ContextApp.PROGRAM_TYP is Optima, and null
 * for every other program type.
 */
using Common.Enums;
using Common.Optima;
using Meltalix.Business;
using Meltalix.Data.Interfaces;

namespace Common.FK.Core
{
    public class KadryInitializer
    {
        public static IKadryFk Init(IProgramFKClass program)
        {
            if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Optima)
                return new KadryOptima(program);
            return null;
        }
    }
}
