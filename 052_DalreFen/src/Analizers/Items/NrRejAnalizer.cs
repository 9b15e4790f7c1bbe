/*
 * Extracts a registration number into Faktura.NumerRejestracyjny.Text. SearchItem finds lines
 * holding a registration keyword or its misread forms. ReturnNumer then searches that line, the
 * previous one and the next. SearchNrRej cuts the text at each prefix from
 * AnalizerParams.PowiatyNrRej and matches plate shapes anchored at the cut, and CheckPowiat
 * confirms the prefix. Any exception is swallowed, keeping whatever was already assigned.
 */
using DalreFen.AnalizeItems;
using DalreFen.DaneFaktury.Attributes;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DalreFen.Analizers.Items
{

    [AnalizeAttribute(AnalizeDataType.NumerRejestracyjny)]
    public class NrRejAnalizer : CoreAnalizer, IFakturaItem
    {

        /// <summary>
        /// Each shape is two or three letters, an optional whitespace, then four or five characters
        /// mixing digits and letters; for example, "AB 12345" matches the first. Order matters,
        /// because the first pattern with an accepted match supplies the result.
        /// </summary>
        private readonly string[] patterns = new string[] {  "[a-zA-Z]{2}[\\s]?[0-9]{5}" ,
                                                   "[a-zA-Z]{2}[\\s]?[0-9]{4}[a-zA-Z]{1}",
                                                  "[a-zA-Z]{2}[\\s]?[0-9]{3}[a-zA-Z]{2}",
                                                  "[a-zA-Z]{2}[\\s]?[0-9]{1}[a-zA-Z]{1}[0-9]{3}",
                                                  "[a-zA-Z]{2}[\\s]?[0-9]{1}[a-zA-Z]{2}[0-9]{2}",
                                                  "[a-zA-Z]{3}[\\s]?[a-zA-Z]{1}[0-9]{3}",
                                                  "[a-zA-Z]{3}[\\s]?[0-9]{2}[a-zA-Z]{2}",
                                                  "[a-zA-Z]{3}[\\s]?[0-9]{1}[a-zA-Z]{1}[0-9]{2}",
                                                  "[a-zA-Z]{3}[\\s]?[0-9]{2}[a-zA-Z]{1}[0-9]{2}",
                                                  "[a-zA-Z]{3}[\\s]?[0-9]{1}[a-zA-Z]{2}[0-9]{1}",
                                                  "[a-zA-Z]{3}[\\s]?[0-9]{2}[a-zA-Z]{2}",
                                                  "[a-zA-Z]{3}[\\s]?[0-9]{5}",
                                                  "[a-zA-Z]{3}[\\s]?[0-9]{4}[a-zA-Z]{1}",
                                                  "[a-zA-Z]{3}[\\s]?[0-9]{3}[a-zA-Z]{2}",
                                                  "[a-zA-Z]{3}[\\s]?[a-zA-Z]{1}[0-9]{2}[a-zA-Z]{1}",
                                                  "[a-zA-Z]{3}[\\s]?[a-zA-Z]{1}[0-9]{1}[a-zA-Z]{2}"
                                                  };
       
        public override void SearchItem()
        {
            try
            {
                string miejsce = string.Empty;
                for (int n=0; n < Lines.Count; n++)
                {
                    string tmp = Lines[n].Text.ToUpper();
                    // Any line containing REJ, RĘJ or REI qualifies, while RE' counts only
                    // together with NR. Matching is done on the uppercased text.
                    if (tmp.IndexOf("REJ") > -1 && tmp.IndexOf("NR") > -1)
                        miejsce = ReturnNumer(tmp, this.AnalizerParams.PowiatyNrRej, n, Lines);
                    else if(tmp.IndexOf("REJ") > -1)
                        miejsce = ReturnNumer(tmp, this.AnalizerParams.PowiatyNrRej, n, Lines);
                    else if(tmp.IndexOf("RĘJ") > -1)
                        miejsce = ReturnNumer(tmp, this.AnalizerParams.PowiatyNrRej, n, Lines);
                    else if(tmp.IndexOf("REI") > -1)
                        miejsce = ReturnNumer(tmp, this.AnalizerParams.PowiatyNrRej, n, Lines);
                    else if (tmp.IndexOf("RE'") > -1 && tmp.IndexOf("NR") > -1)
                        miejsce = ReturnNumer(tmp, this.AnalizerParams.PowiatyNrRej, n, Lines);

                    // miejsce is not reset between lines and only a non-empty value is written, so
                    // the last keyword line that yields a number decides the result.
                    if (!string.IsNullOrEmpty(miejsce))
                    {
                        Faktura.NumerRejestracyjny.Text = miejsce;
                    }
                }



            }
            catch { }
            return;

        }

        /// <summary>
        /// The keyword line is searched first. Only if it yields nothing are the previous line and
        /// then the next line tried, each uppercased and bounds-checked, so the first and last
        /// lines have only one neighbour.
        /// </summary>
        private string ReturnNumer(string line_nospace, List<string> powiaty, int i, List<LineItem> lines)
        {
            string miejsce = SearchNrRej(line_nospace, powiaty);
            if (!string.IsNullOrEmpty(miejsce))
                return miejsce;
            else
            {
                if( i > 0)
                {
                    line_nospace = lines[i - 1].Text.ToUpper();
                    miejsce = SearchNrRej(line_nospace, powiaty);
                    if (!string.IsNullOrEmpty(miejsce))
                        return miejsce;
                }
                if(i < lines.Count - 1)
                {
                    line_nospace = lines[i + 1].Text.ToUpper();
                    miejsce = SearchNrRej(line_nospace, powiaty);
                    if (!string.IsNullOrEmpty(miejsce))
                        return miejsce;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Example: with "AB" listed, the line "NR REJ. AB 12345" is cut to "AB 12345". The
        /// ^-anchored first pattern matches it, CheckPowiat confirms "AB", and "AB12345" is
        /// returned with the space removed.
        /// </summary>
        private string SearchNrRej(string line, List<string> powiaty)
        {

            List<string> strings_po_wyrazie_rej = new List<string>();
            // Only the first occurrence of each prefix is used. The comparison is case-sensitive
            // against uppercased text, so prefixes must be uppercase to match.
            foreach (string p in powiaty)
            {
                int index = line.IndexOf(p);
                if (index > -1)
                {
                    string miejsce = line.Substring(index);
                    strings_po_wyrazie_rej.Add(miejsce);
                }
            }
            List<string> mists_nrs = new List<string>();
            foreach (string p in patterns)
            {

                Regex r = new Regex(@"^" + p);

                foreach (string s in strings_po_wyrazie_rej)
                {
                    foreach (Match mr in r.Matches(s))
                        if (CheckPowiat(mr.Value, powiaty))
                            mists_nrs.Add(mr.Value.Replace(" ", ""));
                        else
                        {
                            // A match whose prefix is not listed is retried with every L turned
                            // into I.
                            string tmp_miejsce = mr.Value.Replace("L", "I");
                            if (CheckPowiat(tmp_miejsce, powiaty))
                                mists_nrs.Add(tmp_miejsce.Replace(" ", ""));
                        }

                }
            }
            if (mists_nrs.Count > 0)
                return mists_nrs[0];

            return "";
        }

        /// <summary>
        /// Uses a three-letter prefix when the third character is a letter, and two letters
        /// otherwise: "AB12345" checks "AB" and "ABC1234" checks "ABC". Every pattern match has at
        /// least seven characters, so input[2] exists.
        /// </summary>
        private bool CheckPowiat(string input, List<string> powiaty)
        {
            char c = input[2];
            bool isLetter = char.IsLetter(c);
            string pl = input.Substring(0, 2);
            if (isLetter)
                pl = input.Substring(0, 3);
            int found = powiaty.Where(g => g == pl).Count();
            return found > 0;
        }
    }
}
