/*
 * Produces a print file for an IWydrukParam and returns its path. Drukuj makes a TMP folder under
 * ContextApp.PROGRAM_DATA_DIR and dispatches on the parameter's Rodzaj. Faktura goes through the
 * IWydruk from WydrukInit. NotaOdsetkowa loads a custom report definition and the note from the
 * program, then exports a PDF. Both paths pass the document number through ClearNr before using it
 * in a file name.
 */
using Common.Enums;
using Common.FK.Core.WydrukParams;
using Common.FK.Items;
using Common.FK.Wydruki;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using System;
using System.IO;

namespace Common.FK.Core
{
    public class WydrukMain
    {
        private readonly IProgramFKClass program;

        public WydrukMain(IProgramFKClass program)
        {
            this.program = program;
        }

        public string Drukuj(IWydrukParam wydrukParam, string idWydruk)
        {
            string path_tmp = Path.Combine(ContextApp.PROGRAM_DATA_DIR, "TMP");
            // CreateDirectory does nothing when the folder already exists, so it can run on every
            // call.
            Directory.CreateDirectory(path_tmp);

            switch (wydrukParam.Rodzaj)
            {
                case RodzajWydruku.Faktura:
                    // Each cast relies on Rodzaj matching the parameter class. A parameter that
                    // reports one Rodzaj but belongs to another class throws InvalidCastException.
                    return DrukujFakture((WydrukFakturaParam)wydrukParam, idWydruk, path_tmp);
                case RodzajWydruku.NotaOdsetkowa:
                    return DrukujNoteOdsetk((WydrukNotaParam)wydrukParam, idWydruk, path_tmp);
                default:
                    throw new Exception($"Brak typu wydruku {wydrukParam.Rodzaj}");
            }
        }

        private string DrukujFakture(WydrukFakturaParam p, string idWydruk, string tmp_path)
        {
            IWydruk drukowanie = WydrukInit.InitWydruk(program);

            string f_nr = ClearNr(p.NrFaktury);

            // A false result from Print becomes an exception carrying drukowanie.Error.
            if (drukowanie.Print(p.IdDokumentu, idWydruk, tmp_path, f_nr, "TrN_TrNID"))
                return drukowanie.FileName;
            else
                throw new Exception(drukowanie.Error);
        }

        private string DrukujNoteOdsetk(WydrukNotaParam p, string idWydruk, string tmp_path)
        {
            // idWydruk must be an integer string here, or Convert.ToInt32 throws FormatException.
            WydrukDaneClass custom_wydruk = program.GetCustomWydruk(Convert.ToInt32(idWydruk));

            if (custom_wydruk == null)
                throw new Exception("Brak wydruku z ID " + idWydruk);

            NotaOdsetkItem note = program.GetNotaOdsetkowa(p.IdDokumentu);

            if (note == null)
                throw new Exception("Brak noty z ID " + p.IdDokumentu);

            // The report type is created through its parameterless constructor and must implement
            // ICustomReport.
            ICustomReport report = (ICustomReport)Activator.CreateInstance(custom_wydruk.WydrukInstance);

            report.Init(note);

            string path_file = Path.Combine(tmp_path, "Nota odsetkowa " + ClearNr(note.Numer) + ".pdf");

            report.ExportToPdfFile(path_file);

            return path_file;
        }

        /// <summary>
        /// Replaces every character that is not a letter or digit with an underscore, so "FA/12-3"
        /// becomes "FA_12_3". It loops over the unchanged copy in test while editing nazwa, so a
        /// repeated character is simply replaced again with no effect. A null value throws
        /// NullReferenceException.
        /// </summary>
        private static string ClearNr(string nazwa)
        {
            string test = nazwa;
            for (int i = 0; i < test.Length; i++)
            {
                char c = test[i];
                if (!char.IsLetterOrDigit(c))
                {
                    nazwa = nazwa.Replace(c.ToString(), "_");
                }
            }
            return nazwa;
        }
    }
}
