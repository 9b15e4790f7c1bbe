/*
 * Returns an OptimaWydruki for the given program when the current type is Optima. Any other
 * ContextApp.PROGRAM_TYP throws an exception.
 */
using Common.Enums;
using Common.Optima;
using Meltalix.Business;
using Meltalix.Data.Interfaces;

namespace Common.FK.Core
{
    public static class WydrukInit
    {
        public static IWydruk InitWydruk(IProgramFKClass program)
        {
            if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Optima)
                return new OptimaWydruki(program);

            throw new System.Exception("Nieobsługiwany typ programu");
        }
    }
}
