/*
 * Builds a program through FkInit.InitFk and logs it in to company firm with the given user and
 * pass. A non-empty error string is turned into an exception.
 */
using Common.Enums;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using System;

namespace Common.FK.Core
{
    public class ProgramFkLogger
    {
        public static IProgramFKClass Login(ProgramFKTyp program_typ, ContextApp context, string user, string pass, string firm)
        {
            var program = FkInit.InitFk(program_typ, context);

            // A null program from InitFk, for any type other than Optima, Insert or Enova, is
            // returned without attempting a login.
            if (program != null)
            {
                program.Zaloguj("", firm, user, pass, false, null, out string error);

                if (!string.IsNullOrEmpty(error))
                    throw new Exception(error);
            }

            return program;
        }
    }
}
