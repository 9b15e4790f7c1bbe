/*
 * Checks a document's text for the amount to be paid and for the invoice number. Each check that
 * fails adds a readable message and its numeric code.
 */
using Common.Enums;
using Common.Functions;
using System.Collections.Generic;
using System.Text;

namespace Common.Audyt.Checker
{
    public class ErrorChecker
    {
        readonly string txt = string.Empty;

        public List<string> ErrorMsg { get; private set; } = new List<string>();

        string error_types = string.Empty;
        /// <summary>
        /// Codes are collected as "code|" pieces, and the trailing pipe is trimmed here, so "a|b|"
        /// reads as "a|b".
        /// </summary>
        public string ErrorType { get { return error_types.TrimEnd("|".ToCharArray()); } }

        public ErrorChecker(string txt)
        {
            this.txt = txt;
        }

        public bool CheckError(decimal kwota, string nr_dok)
        {
            var error_typ = new StringBuilder();

            // Czy treść dokumentu zawiera cenę do zapłaty
            bool p = txt.Replace(".", ",").Replace(" ", "").IndexOf(kwota.ToString()) > -1;
            // Both sides are compared after dots become commas and spaces are dropped. "1 234.50"
            // in the text becomes "1234,50", which matches only if kwota.ToString() in the current
            // culture also prints "1234,50".
            if (!p)
            {
                ErrorMsg.Add(AudytTypBledu.Kwota.DescriptionAttr());
                error_typ.Append(((int)Enums.AudytTypBledu.Kwota).ToString()+"|");
            }

            // Czy treść dokumentu zawiera numer faktury
            bool b = txt.ToUpper().Replace(" ", "").IndexOf(nr_dok.ToUpper().Replace(" ", "")) > -1;
            if (!b)
            {
                ErrorMsg.Add(AudytTypBledu.NrDokumentu.DescriptionAttr());
                error_typ.Append(((int)Enums.AudytTypBledu.NrDokumentu).ToString() + "|");
            }

            // error_types is replaced on every call, while ErrorMsg keeps growing across calls on
            // the same instance.
            error_types = error_typ.ToString();
            return !p || !b;
        }
    }
}
