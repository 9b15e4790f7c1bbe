/*
 * Loads a DRA declaration row from the ZUSDRA table and maps it onto a DraDocument. GetZusDra
 * builds a query keyed by period and NIP and runs it through the supplied DbClass. When at least
 * one row matches, it copies the columns of the first row into the document's P_ fields, each as a
 * string. A few fields get fixed values instead of columns.
 */
using Common.Enums;
using Meltalix.Business.ExternalApi;
using Meltalix.DB;
using Meltalix.Data.Items;
using System;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Text;

namespace Common.Synchronizacja.Classes
{
    public class ZUS
    {

        /// <summary>
        /// db must not be null, because SelectData is called on it with no check or catch.
        /// </summary>
        public static bool GetZusDra(string nip, DbClass db, DateTime okres)
        {

            StringBuilder sql = new StringBuilder();
            // The period is written as a two-digit month followed by a four-digit year, so month 7
            // starts with "07". A null nip becomes an empty string, and each single quote is
            // doubled, so O'K is written as O''K inside the SQL literal.
            sql.AppendFormat("select *  from dbo.ZUSDRA where I_2_2OKRESDEKLAR='{0}' and II_1_NIP='{1}'", okres.ToString("MMyyyy"), (nip ?? string.Empty).Replace("'", "''"));
            DataTable dt = db.SelectData(sql.ToString());
            // When no row matches, the mapping is skipped entirely.
            if (dt.Rows.Count > 0)
            {
                // Only the first row is used. The query has no ORDER BY, so if several rows match,
                // the database's return order decides which one that is.
                DataRow drz = dt.Rows[0];
                DraDocument d = new DraDocument();

                // ToString turns a DBNull column into an empty string instead of throwing. A
                // column name missing from the result throws ArgumentException.
                d.P_I_1 = "X";
                d.P_II_1 = drz["II_1_NIP"].ToString();
                d.P_II_2 = drz["II_2_REGON"].ToString();
                d.P_II_3 = drz["II_3_PESEL"].ToString();
                d.P_II_6 = drz["II_6_NAZWASKR"].ToString();
                d.P_II_7 = drz["II_7_NAZWISKO"].ToString();
                d.P_II_8 = drz["II_8_IMIEPIERW"].ToString();
                d.P_II_9 = drz["II_9_DATAURODZ"].ToString();
                d.P_III_1 = drz["III_1_LUBEZP"].ToString();
                d.P_III_3 = drz["III_3_PLMASTPRCHR"].ToString();
                d.P_IV_1 = drz["IV_1_SSKLUBEM"].ToString();
                d.P_IV_2 = drz["IV_2_SSKLUBR"].ToString();
                d.P_IV_3 = drz["IV_3_SSKLUBEMR"].ToString();
                d.P_IV_4 = drz["IV_4_KWSKEMFUBD"].ToString();
                d.P_IV_5 = drz["IV_5_KWSKRENFUB"].ToString();
                d.P_IV_6 = drz["IV_6_SUMAKWEMRFPUB"].ToString();
                d.P_IV_7 = drz["IV_7_KWSKEMFPL"].ToString();
                d.P_IV_8 = drz["IV_8_KWSKRENFPL"].ToString();
                d.P_IV_9 = drz["IV_9_SKWEMIRENPPL"].ToString();
                d.P_IV_10 = drz["IV_10_KWSKEMBPD"].ToString();
                d.P_IV_11 = drz["IV_11_KWSKRENFBP"].ToString();
                d.P_IV_12 = drz["IV_12_SUMAKWEMRPBP"].ToString();
                d.P_IV_13 = drz["IV_13_KWSKEMFPF"].ToString();
                d.P_IV_14 = drz["IV_14_KWSKRENFPF"].ToString();
                d.P_IV_15 = drz["IV_15_SKWEMIRENPPF"].ToString();
                d.P_IV_16 = drz["IV_16_KWSKEMFKD"].ToString();
                d.P_IV_17 = drz["IV_17_KWSKRENFFK"].ToString();
                d.P_IV_18 = drz["IV_18_SKWEMIRENPFK"].ToString();
                d.P_IV_19 = drz["IV_19_SSKLUBCH"].ToString();
                d.P_IV_20 = drz["IV_20_SSKLUBWYP"].ToString();
                d.P_IV_21 = drz["IV_21_SSKLUBCHWYP"].ToString();
                d.P_IV_23 = drz["IV_23_KWSKWFUB"].ToString();
                d.P_IV_24 = drz["IV_24_SKWCHIWYPPUB"].ToString();
                d.P_IV_25 = drz["IV_25_KWSKWFPL"].ToString();
                d.P_IV_26 = drz["IV_26_SKWCHIWYPPPL"].ToString();
                d.P_IV_27 = drz["IV_27_KWSKCHFPF"].ToString();
                d.P_IV_28 = drz["IV_28_KWSKWFPF"].ToString();
                d.P_IV_29 = drz["IV_29_SKWCHIWYPPPF"].ToString();
                d.P_IV_30 = drz["IV_30_KWSKWFFK"].ToString();
                d.P_IV_31 = drz["IV_31_SKWCHIWYPPFK"].ToString();
                d.P_IV_32 = drz["IV_32_KWSKSPOL"].ToString();
                d.P_V_1 = drz["V_1_KWWYPSWZUBCH"].ToString();
                d.P_V_2 = drz["V_2_KWNALWYNCH"].ToString();
                d.P_V_3 = drz["V_3_KWWYPSWZUBWYP"].ToString();
                d.P_V_4 = drz["V_4_KWWYPSWFINPBP"].ToString();
                d.P_V_5 = drz["V_5_LKWDOPOTRDRA"].ToString();
                d.P_VI_1 = drz["VI_1_KWDOZWROTU_VI"].ToString();
                d.P_VI_2 = drz["VI_2_KWDOZAPP_VI"].ToString();
                d.P_VII_1 = drz["VII_1_KWSKDPRZPL"].ToString();
                d.P_VII_2 = drz["VII_2_KWSKLADFPFK"].ToString();
                d.P_VII_3 = drz["VII_3_KWNALEZWY"].ToString();
                d.P_VII_4 = drz["VII_4_KWZAP"].ToString();
                // P_VII_5, P_IX_2, P_IX_3 and P_XI_1 are set to empty strings rather than read
                // from the row.
                d.P_VII_5 = "";
                d.P_VIII_1 = drz["VIII_1_KWNALSKLFP"].ToString();
                d.P_VIII_2 = drz["VIII_2_KWNALSKFGSP"].ToString();
                d.P_VIII_3 = drz["VIII_3_KWZAPL_VIII"].ToString();
                d.P_IX_1 = drz["IX_1_LSUMAKWDOZAPL"].ToString();
                d.P_IX_2 = "";
                d.P_IX_3 = "";
                d.P_X_1 = drz["X_1_KWDOPLNAUBSPOL"].ToString();
                d.P_X_2 = drz["X_2_KWDOPLNAUBZDR"].ToString();
                d.P_X_3 = drz["X_3_KWDOPFPIFGSP"].ToString();
                d.P_X_4 = drz["X_4_LKWDOPLAT"].ToString();
                // P_X_5, like P_I_1 above, is set to the fixed mark X rather than read from the
                // row.
                d.P_X_5 = "X";
                d.P_XI_1 = "";



            }

            return false;
        }
    }
}
