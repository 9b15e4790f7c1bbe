/*
 * Reads the state of one client's monthly tax declarations and JPK files from that client's
 * database and stores it in the inherited declaration status objects. LoadDeklaracje first marks
 * each declaration either as not applicable or as not ready, depending on whether DeklaracjaEnable
 * reports it for the client. It then reads every DeklNag row for the month and refines each
 * applicable flag through CheckDeklaracjaStatus. Finally, JpkExist reads the newest JPK file
 * status. The explicit IDekalracjeFK properties give callers access to the same inherited status
 * objects that LoadDeklaracje fills in.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Linq;
using CDNDeklaracje;
using ADODB;
using Common.Enums;


namespace Common.Optima
{
    public class OptimaDeklaracje : DeklaracjaCore, IDekalracjeFK
    {
        /// <summary>
        /// Casts the inherited program object passed to the constructor, so every query here needs
        /// the program to be an OptimaClass; any other IProgramFKClass throws InvalidCastException
        /// on first use.
        /// </summary>
        private OptimaClass Optima { get => (OptimaClass)program; }
        public OptimaDeklaracje(IProgramFKClass program) : base(program)
        {
        }

        /// <summary>
        /// Only the month and year of start are used; stop is not read. Any exception is swallowed,
        /// so the flags keep whatever values they had reached at that point.
        /// </summary>
        public void LoadDeklaracje(DateTime start, DateTime stop, string klient)
        {
            var deklaracjeList = new List<DeklaracjaStatusItem>();
            try
            {
                // Year and month as six digits, the format DkN_RokMiesiac is compared against here
                // and the format JpkExist later splits.
                var okres = start.ToString("yyyyMM");
                var baza = Optima.GetDatabaseName(klient);
                var q =
                    $"select DkN_EDekl_Status, DkN_TypDeklar from {baza}.cdn.DeklNag where DkN_RokMiesiac='{okres}'";
                var rec = Optima.GetConfigValue(q, true);
                // Each declaration starts as Niegotowy when enabled for this database, otherwise
                // NieDotyczy; only the Niegotowy ones are refined from DeklNag below.
                Vat7.Flag = Optima.DeklaracjaEnable(baza, 1771) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                Pit5.Flag = Optima.DeklaracjaEnable(baza, 1773) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                Pit5L.Flag = Optima.DeklaracjaEnable(baza, 1774) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                Vat27.Flag = Optima.DeklaracjaEnable(baza, 3022) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                VatUE.Flag = Optima.DeklaracjaEnable(baza, 1772) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                Pit4.Flag = Optima.DeklaracjaEnable(baza, 1768) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                Vat9M.Flag = Optima.DeklaracjaEnable(baza, 3000) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                ZusDRA.Flag = Optima.DeklaracjaEnable(baza, 1775) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                VIU_DO.Flag = Optima.DeklaracjaEnable(baza, 3241) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                VAT8.Flag = Optima.DeklaracjaEnable(baza, 3137) ? BoolDeklFlag.Niegotowy : BoolDeklFlag.NieDotyczy;
                // PPK has no enable check, so it is always treated as applicable.
                PPK.Flag = BoolDeklFlag.Niegotowy;
                // With no rows for the month, every applicable declaration stays Niegotowy.
                if (rec != null && rec.RecordCount > 0)
                {
                    rec.MoveFirst();
                    // Loops by RecordCount while stepping with MoveNext; column 1 is the
                    // declaration type code and column 0 is the e-filing status text.
                    for (int i = 0; i < rec.RecordCount; i++)
                    {
                        deklaracjeList.Add(new DeklaracjaStatusItem()
                        {
                            TypDeklaracji = Convert.ToInt32(rec.Fields[1].Value.ToString()),
                            StatusEdek = rec.Fields[0].Value.ToString()

                        });
                        rec.MoveNext();
                    }
                    // The NieDotyczy guard keeps the status of a declaration that is not enabled
                    // from being overwritten by a matching DeklNag row.
                    if (Vat7.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        Vat7.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.Vat7);
                    }
                    if (Pit5.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        Pit5.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.Pit5);
                    }
                    if (Pit5L.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        Pit5L.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.Pit5L);
                    }
                    if (Vat27.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        Vat27.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.Vat27);
                    }
                    if (VatUE.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        VatUE.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.VatUE);
                    }
                    if (Pit4.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        Pit4.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.Pit4);
                    }
                    if (Vat9M.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        Vat9M.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.Vat9M);
                    }
                    if (ZusDRA.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        ZusDRA.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.ZusDRA);
                    }
                    if (PPK.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        PPK.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.PPK);
                    }
                    if (VIU_DO.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        VIU_DO.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.VIU_DO);
                    }
                    if (VAT8.Flag != BoolDeklFlag.NieDotyczy)
                    {
                        VAT8.Flag = CheckDeklaracjaStatus(deklaracjeList, TypDeklarEnum.VAT8);
                    }
                }
                // The plain JPK flag is always queried, whatever the declaration flags are.
                Jpk.Flag = JpkExist(baza, okres, "JPK_VAT");
                // JPK_V7 status follows Vat7: when Vat7 does not apply neither does this file,
                // otherwise the newer of either of the two JPK_V7 types is checked.
                JpkV7.Flag = Vat7.Flag == BoolDeklFlag.NieDotyczy ? BoolDeklFlag.NieDotyczy : JpkExist(baza, okres, "JPK_V7K", "JPK_V7M");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps the status of the newest JPK file of the given types for the month to a flag; typ
        /// holds one or more JPK_Typ values that are ORed together.
        /// </summary>
        BoolDeklFlag JpkExist(string baza, string okres, params string[] typ)
        {
            // okres is the yyyyMM text, so the first four characters are the year and the rest the
            // month; a trailing "07" becomes 7, matching the integer Jpk_Miesiac column.
            var rok = Convert.ToInt32(okres.Substring(0, 4));
            var miesiac = Convert.ToInt32(okres.Substring(4));
            var list = new List<string>();
            try
            {
                // For typ {"JPK_V7K", "JPK_V7M"} this builds "JPK_Typ='JPK_V7K' or
                // JPK_Typ='JPK_V7M'" for the WHERE clause.
                foreach (var typJpk in typ)
                {
                    list.Add($"JPK_Typ='{typJpk}'");
                }

                // top 1 with descending creation date picks only the most recently created file,
                // so older files for the same month are ignored.
                var jpk_q = $"select top 1 [JPK_Status] from {baza}.CDN.[PlikiJPK] where [Jpk_Rok]={rok} and [Jpk_Miesiac]={miesiac} and ({string.Join(" or ", list)}) order by JPK_DataUtworzenia desc";  
                var rec = Optima.GetConfigValue(jpk_q, true);
                if (rec != null)
                {
                    rec.MoveFirst();
                    var result = BoolDeklFlag.Niewiadomy;
                    // Status "2" maps to Blad, "0" or an empty value to DoWyslania, "3" to
                    // Potwierdzony, and any other value stays Niewiadomy.
                    switch (rec.Fields[0].Value.ToString())
                    {
                        case "2":
                            result = BoolDeklFlag.Blad;
                            break;
                        case "0":
                        case "":
                            result = BoolDeklFlag.DoWyslania;
                            break;
                        case "3":
                            result = BoolDeklFlag.Potwierdzony;
                            break;
                    }
                    return result;
                }

                // A null recordset means no result, reported as Niegotowy; any exception,
                // including reading the first row, gives Niewiadomy.
                return BoolDeklFlag.Niegotowy;
            }
            catch
            {
                return BoolDeklFlag.Niewiadomy;
            }
        }

        /// <summary>
        /// Looks only at the first item of the given type. A missing item gives Niegotowy, an empty
        /// status gives DoWyslania, and otherwise the numeric status decides the flag.
        /// </summary>
        public static BoolDeklFlag CheckDeklaracjaStatus(List<DeklaracjaStatusItem> deklaracjeList, TypDeklarEnum t)
        {
            var obj = deklaracjeList.FirstOrDefault(z => z.TypDeklaracji == (int)t);
            if (obj == null)
                return BoolDeklFlag.Niegotowy;
            if (string.IsNullOrEmpty(obj.StatusEdek))
                return BoolDeklFlag.DoWyslania;

            // A status that is not an integer throws FormatException to the caller; in
            // LoadDeklaracje that exception is swallowed.
            var s = Convert.ToInt32(obj.StatusEdek);
            if (s == 200)
                return BoolDeklFlag.Potwierdzony;
            // Codes 300 to 399 count as errors, so "301" gives Blad, while "100" or "250" fall
            // through to Niewiadomy.
            if (s >= 300 && s < 400)
                return BoolDeklFlag.Blad;
            return BoolDeklFlag.Niewiadomy;
        }

        /// <summary>
        /// True when at least one item has the given type, whatever its status.
        /// </summary>
        public static bool IsDekalracja(List<DeklaracjaStatusItem> deklaracjeList, TypDeklarEnum t)
        {
            return deklaracjeList.Count(q => q.TypDeklaracji == (int)t) > 0 ? true : false;
        }

        /// <summary>
        /// These explicit IDekalracjeFK members read and replace the inherited status objects of
        /// the same names, so changes made through the interface show up in LoadDeklaracje's flags.
        /// </summary>
        DeklStatus IDekalracjeFK.Vat7
        {
            get => Vat7;
            set => Vat7 = value;
        }

        DeklStatus IDekalracjeFK.Pit4
        {
            get => Pit4;
            set => Pit4 = value;
        }

        DeklStatus IDekalracjeFK.Pit5
        {
            get => Pit5;
            set => Pit5 = value;
        }

        DeklStatus IDekalracjeFK.Vat27
        {
            get => Vat27;
            set => Vat27 = value;
        }

        DeklStatus IDekalracjeFK.Pit5L
        {
            get => Pit5L;
            set => Pit5L = value;
        }

        DeklStatus IDekalracjeFK.VatUE
        {
            get => VatUE;
            set => VatUE = value;
        }

        DeklStatus IDekalracjeFK.Jpk
        {
            get => Jpk;
            set => Jpk = value;
        }

        DeklStatus IDekalracjeFK.JpkV7
        {
            get => JpkV7;
            set => JpkV7 = value;
        }

        DeklStatus IDekalracjeFK.Vat9M
        {
            get => Vat9M;
            set => Vat9M = value;
        }

        DeklStatus IDekalracjeFK.ZusDRA
        {
            get => ZusDRA;
            set => ZusDRA = value;
        }

        DeklStatus IDekalracjeFK.PPK
        {
            get => PPK;
            set => PPK = value;
        }

        DeklStatus IDekalracjeFK.VIU_DO
        {
            get => VIU_DO;
            set => VIU_DO = value;
        }

        DeklStatus IDekalracjeFK.VAT8
        {
            get => VAT8;
            set => VAT8 = value;
        }
    }
}
