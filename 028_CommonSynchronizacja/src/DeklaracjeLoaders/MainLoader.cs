/*
 * Maps the static ContextApp.PROGRAM_TYP to a loader built with the given program and context.
 */
using Common.Enums;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Logic.Core;

namespace Common.Synchronizacja.DeklaracjeLoaders
{
    public class MainLoader
    {
        public static DeklLoaderCore InitLoader(IProgramFKClass program, ContextApp contextApp)
        {
            switch (ContextApp.PROGRAM_TYP)
            {
                case ProgramFKTyp.Optima:
                    return new OptimaDeklLoader(program, contextApp);
                case ProgramFKTyp.Insert:
                    // InsertDeklLoader later casts program to InsertClass.
                    return new InsertDeklLoader(program, contextApp);
                case ProgramFKTyp.Enova:
                    return new Common.Enova.Logic.EnovaDeklLoader(program, contextApp);
                default:
                    // Any other program type yields null, which callers receive as the loader.
                    return null;
            }
        }
    }
}
