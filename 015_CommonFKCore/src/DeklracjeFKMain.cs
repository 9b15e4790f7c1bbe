/*
 * Returns the IDekalracjeFK implementation for the program type in ContextApp.PROGRAM_TYP and
 * passes the given program to its constructor. Only Optima, Insert and InsertNexo are handled.
 * Every other type gets null, so callers must check the result.
 */
using Common.Enums;
using Common.Insert;
using Common.InsertNexo;
using Common.Optima;
using Meltalix.Business;
using Meltalix.Data.Interfaces;

namespace Common.FK.Core
{
    public static class DeklracjeFKMain
    {
        public static IDekalracjeFK InitDekalracjeLoader(IProgramFKClass program)
        {
            switch (ContextApp.PROGRAM_TYP)
            {
                case ProgramFKTyp.Optima:
                    return new OptimaDeklaracje(program);
                case ProgramFKTyp.Insert:
                    return new InsertDeklaracje(program);
                case ProgramFKTyp.InsertNexo:
                    return new InsertNexoDekalracje(program);
                default:
                    return null;
            }
        }
    }
}
