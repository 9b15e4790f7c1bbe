/*
 * Logs into the FK system for the given company and program type, loads print parameters from a
 * JSON file and runs the print. Reports one console line, "OK|" or "ERR|" followed by the message,
 * also when an exception occurs.
 */
using System;
using System.IO;
using Meltalix.Business;
using Meltalix.Data.Items;
using Common.Enums;
using Common.FK.Core;
using Common.Functions;

namespace EvsaRo
{
    public class Print
    {
        public void Wykonaj(string user, string pass, string firma,  int typFk, string fileOpt)
        {
            // UTF-8 output keeps non-ASCII characters in the result messages intact.
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            try
            {
                ContextApp.PROGRAM_TYP = (ProgramFKTyp)typFk;
                var login = LoginFkCore.SimpleLogin(user, pass, firma, (ProgramFKTyp)typFk);
                var wydruk = WydrukInit.InitWydruk(login);
                var fileContent = File.ReadAllText(fileOpt);
                // The file is deleted right after reading and before parsing, so it is removed
                // even when its JSON is invalid.
                File.Delete(fileOpt);
                var wydrukParams = Serialization.JsonStringToObject<WydrykParams>(fileContent);
                WydrukResult wynik = wydruk.PrintPrac(wydrukParams.IdWydruk.ToString(), wydrukParams.Vars, wydrukParams.Zaznaczenia);


                Console.WriteLine(wynik.Ok ? $"OK|{wynik.Message}" : $"ERR|{wynik.Message}");
                login.Wyloguj();
            }
            catch (Exception e)
            {
                Console.WriteLine($"ERR|{e.ToErrorMsg()}");
            }
        }
    }
}
