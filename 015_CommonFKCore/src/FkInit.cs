/*
 * Creates the program object for the requested type and calls Init with the context before
 * returning it. Unlike most factories here, it switches on the program_typ argument rather than on
 * ContextApp.PROGRAM_TYP.
 */
using Common.Enova.Logic;
using Common.Enums;
using Common.Insert;
using Common.Optima;
using Common.Symfonia;
using Meltalix.Business;
using Meltalix.Data.Interfaces;

namespace Common.FK.Core
{
    public static class FkInit
    {
        public static IProgramFKClass InitFk(ProgramFKTyp program_typ, ContextApp context)
        {
            IProgramFKClass program = null;

            switch (program_typ)
            {
                case ProgramFKTyp.Optima:
                    {
                        program = new OptimaClass();
                        break;
                    }
                case ProgramFKTyp.Insert:
                    {
                        program = new InsertClass();
                        break;
                    }
                case ProgramFKTyp.Enova:
                    {
                        program = new EnovaClass();
                        break;
                    }
            }

            // Only Optima, Insert and Enova are built. Any other type leaves program null, which
            // skips Init and returns null.
            if (program != null)
                program.Init(context);

            return program;
        }
    }
}
