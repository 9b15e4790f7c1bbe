/*
 * Returns a FakturaFkCreator for the given program when ContextApp.PROGRAM_TYP is Optima. Any
 * other type throws instead of returning null.
 */
using Common.Enums;
using Common.Optima.Creators;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using System;

namespace Common.FK.Core
{
    public class MainFakturyCreator
    {
        public static ICreatorItem Init(IProgramFKClass program)
        {
            if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Optima)
                return new FakturaFkCreator(program);

            throw new Exception("Nieobsługiwany typ programu");
        }
    }
}
