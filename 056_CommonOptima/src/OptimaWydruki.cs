using Common.Enums;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Optima.Common.Logic.DynamicParametersLanguage;
using Optima.Common.Logic.Wydruki;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Common.Optima
{
    /// <summary>
    /// Prints through Optima's printouts: a printout definition file run with its dynamic
    /// variables (the filter among them) into a PDF file. FileName is the file made, Error the
    /// reason of a failure.
    /// </summary>
    public class OptimaWydruki : IWydruk
    {
        /// <summary>The dynamic variable that carries the printout's filter.</summary>
        public const string FILTR = "CDN_FILTR";

        public string Error { get; set; } = string.Empty;

        public string FileName { get; set; } = string.Empty;

        public IProgramFKClass Program { get; set; }

        private OptimaClass Optima => (OptimaClass)Program;

        public OptimaWydruki(IProgramFKClass program)
        {
            Program = program;
        }

        /// <summary>
        /// Prints document id_dok (filterName = id_dok) with printout wydruk_id (its definition
        /// file) into dest_path as nazwa.pdf.
        /// </summary>
        public bool Print(string id_dok, string wydruk_id, string dest_path, string nazwa, string filterName)
        {
            var zmienne = new Dictionary<string, WydrukVar>
            {
                { FILTR, new WydrukVar { Name = FILTR, Value = filterName + " = " + id_dok, VarType = VarType.Text } }
            };
            WydrukResult r = DoPrint(wydruk_id, nazwa, null, zmienne);
            if (!r.Ok)
            {
                return false;
            }
            try
            {
                Directory.CreateDirectory(dest_path);
                string cel = Path.Combine(dest_path, Path.GetFileName(FileName));
                File.Copy(FileName, cel, true);
                File.Delete(FileName);
                FileName = cel;
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Employee printout: the selected records' ids go into the filter.
        /// </summary>
        public WydrukResult PrintPrac(string wydruk_id, Dictionary<string, WydrukVar> zmienneDyn, IList<object> zaznaczenia)
        {
            var zmienne = new Dictionary<string, WydrukVar>(zmienneDyn ?? new Dictionary<string, WydrukVar>());
            if (zaznaczenia != null && zaznaczenia.Count > 0)
            {
                zmienne[FILTR] = new WydrukVar { Name = FILTR, Value = "PRI_PraId IN (" + string.Join(",", zaznaczenia) + ")", VarType = VarType.Text };
            }
            return DoPrint(wydruk_id, Path.GetFileNameWithoutExtension(wydruk_id), null, zmienne);
        }

        /// <summary>
        /// Runs the printout definition report_file into the temporary folder as nazwa; filtrApp,
        /// when given, is the filter.
        /// </summary>
        public WydrukResult DoPrint(string report_file, string nazwa, string filtrApp, Dictionary<string, WydrukVar> zmienneDyn)
        {
            Error = string.Empty;
            FileName = string.Empty;
            Wydruk w = Optima.CreateWydruk(report_file);
            if (w == null)
            {
                Error = string.Format("Brak pliku wydruku {0}", report_file);
                return new WydrukResult { Ok = false, Message = Error };
            }
            var zmienne = new Dictionary<string, DynamicVariable>();
            if (zmienneDyn != null)
            {
                foreach (var z in zmienneDyn)
                {
                    zmienne[z.Key] = new DynamicVariable(z.Value.Name, z.Value.Value);
                }
            }
            if (!string.IsNullOrEmpty(filtrApp))
            {
                zmienne[FILTR] = new DynamicVariable(FILTR, filtrApp);
            }
            string error = string.Empty;
            if (!Optima.WykonajWydruk(w, nazwa, zmienne, out string file, ref error))
            {
                Error = error;
                return new WydrukResult { Ok = false, Message = error };
            }
            FileName = file;
            return new WydrukResult { Ok = true, Message = file };
        }
    }
}
