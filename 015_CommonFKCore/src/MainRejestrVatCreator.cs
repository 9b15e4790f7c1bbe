/*
 * Maps ContextApp.PROGRAM_TYP to the matching RejestrVat creator bound to the given program.
 * Because it is an extension method, callers can write program.GetRvatCreator().
 */
using Common.Enova.Logic;
using Common.Enums;
using Common.Insert.Creators;
using Common.InsertNexo.Creators;
using Common.JpkProgram.Creators;
using Common.Optima.Creators;
using Common.Symfonia.Creators;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Lang;
using System;

namespace Common.FK.Core
{
    public static class MainRejestrVatCreator
    {
        /// <summary>
        /// Covers Optima, Insert, SymfoniaFiK, Enova, MeltalixJpk and InsertNexo. Unlike
        /// GetPodmiotCreator it has no MojeBiuro branch, so MojeBiuro and all other types throw
        /// with MainLang.program_unsupport_funct as the message.
        /// </summary>
        public static ICreatorItem GetRvatCreator(this IProgramFKClass program)
        {
            switch (ContextApp.PROGRAM_TYP)
            {
                case ProgramFKTyp.Optima:
                    return new RejestrVatCretor(program);
                case ProgramFKTyp.Insert:
                    return new RejestrVatInsertCretor(program);
                case ProgramFKTyp.SymfoniaFiK:
                    return new RejestrVatSageSymfoniaCretor(program);
                case ProgramFKTyp.Enova:
                    return new RejestrVatEnovaCretor(program);
                case ProgramFKTyp.MeltalixJpk:
                    return new RejestrVatJpkMeltalixCretor(program);
                case ProgramFKTyp.InsertNexo:
                    return new RejestrVatInsertNexoCretor(program);
                default:
                    throw new Exception(MainLang.program_unsupport_funct);
            }
        }
    }
}
