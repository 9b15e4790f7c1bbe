/*
 * Maps ContextApp.PROGRAM_TYP to the matching Podmiot creator bound to the given program. Because
 * it is an extension method, callers can write program.GetPodmiotCreator().
 */
using Common.Enova.Logic;
using Common.Enums;
using Common.Insert.Creators;
using Common.InsertNexo.Creators;
using Common.JpkProgram.Creators;
using Common.MojeBiuro.Creators;
using Common.Optima.Creators;
using Common.Symfonia.Creators;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using System;

namespace Common.FK.Core
{
    public static class MainPodmiotCreator
    {
        /// <summary>
        /// The switch reads the static program type, not the type of the program argument, so the
        /// two have to agree. Seven types are covered. Any other type, such as plain Symfonia,
        /// throws an exception whose message names the type.
        /// </summary>
        public static ICreatorItem GetPodmiotCreator(this IProgramFKClass program)
        {
            switch (ContextApp.PROGRAM_TYP)
            {
                case ProgramFKTyp.Optima:
                    return new PodmiotOptimaCreator(program);
                case ProgramFKTyp.Insert:
                    return new PodmiotInsertCreator(program);
                case ProgramFKTyp.Enova:
                    return new PodmiotEnovaCreator(program);
                case ProgramFKTyp.SymfoniaFiK:
                    return new PodmiotSageSymfoniaCreator(program);
                case ProgramFKTyp.MojeBiuro:
                    return new PodmiotMojeBiuroCreator(program);
                case ProgramFKTyp.InsertNexo:
                    return new PodmiotInsertNexoCreator(program);
                case ProgramFKTyp.MeltalixJpk:
                    return new PodmiotJpkMeltalixCreator(program);
                default:
                    throw new Exception($"Brak kreatora podmiotu dla {ContextApp.PROGRAM_TYP}");
            }
        }
    }
}
