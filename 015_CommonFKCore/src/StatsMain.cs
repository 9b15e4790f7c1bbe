/*
 * Returns the IStatsFk implementation for ContextApp.PROGRAM_TYP, built on the given program.
 */
using Common.Enums;
using Common.Insert;
using Common.Optima;
using Common.Symfonia;
using Meltalix.Business;
using Meltalix.Data.Interfaces;

namespace Common.FK.Core
{
    public class StatsMain
    {
        public static IStatsFk InitStats(IProgramFKClass program)
        {
            switch (ContextApp.PROGRAM_TYP)
            {
                case ProgramFKTyp.Optima:
                    return new OptimaStats(program);
                case ProgramFKTyp.Insert:
                    return new InsertStats(program);
                case ProgramFKTyp.SymfoniaFiK:
                    return new SageStats(program);
                default:
                    // Types other than Optima, Insert and SymfoniaFiK get null rather than an
                    // exception, so callers must check the result.
                    return null;
            }
        }
    }
}
