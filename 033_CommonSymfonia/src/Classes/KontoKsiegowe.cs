/*
 * Describes a ledger account whose number is a synthetic part with up to five subparts, rendered
 * as a dash-joined string that serves both display and matching accounts by text.
 */
namespace Common.Symfonia.Classes
{
    public class KontoKsiegowe
    {
        #region Model

        public int ID { get; set; }
        public string Skrot { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
        public int Konto { get; set; }
        public int Wart1 { get; set; }
        public int Wart2 { get; set; }
        public int Wart3 { get; set; }
        public int Wart4 { get; set; }
        public int Wart5 { get; set; }
        public bool Listek { get; set; }

        public int Rozrachunkowe { get; set; }

        public string KontoStr
        {
            get
            {
                // Synthetic part is padded to three digits and zero subparts are skipped, so Konto
                // 20, Wart1 1, Wart2 0, Wart3 5 gives "020-1-5"; when Rozrachunkowe is 2 the
                // result gains "-x", e.g. "020-1-5-x".
                string longKonto = string.Format("{0:000}", Konto);
                if (Wart1 > 0) longKonto = longKonto + "-" + Wart1.ToString();
                if (Wart2 > 0) longKonto = longKonto + "-" + Wart2.ToString();
                if (Wart3 > 0) longKonto = longKonto + "-" + Wart3.ToString();
                if (Wart4 > 0) longKonto = longKonto + "-" + Wart4.ToString();
                if (Wart5 > 0) longKonto = longKonto + "-" + Wart5.ToString();
                if (Rozrachunkowe == 2) longKonto += "-x";
                return longKonto;
            }
        }
        /// <summary>
        /// Full name Konto | Skrot
        /// </summary>
        /// <returns>Konto | Skrot</returns>
        public string FullName => $"{KontoStr} | {Skrot}";
        #endregion

        public override string ToString()
        {
            return $"{KontoStr} - {Skrot}";
        }


    }
}
