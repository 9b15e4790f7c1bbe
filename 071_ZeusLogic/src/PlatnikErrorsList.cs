using System.Collections.Generic;
using System.Linq;

namespace Zeus.Logic
{
    /// <summary>
    /// Verification errors of a set, given by their numbers in the Płatnik database (BLAD_MIEDZY).
    /// </summary>
    public static class PlatnikErrorsList
    {
        /// <summary>
        /// One text for the report: the error numbers, e.g. [3, 17] gives "Błędy nr: 3, 17".
        /// </summary>
        public static string GetErrorsMsg(List<int> errors)
        {
            if (errors == null || errors.Count == 0)
                return string.Empty;

            return "Błędy nr: " + string.Join(", ", errors.Select(x => x.ToString()));
        }
    }
}
