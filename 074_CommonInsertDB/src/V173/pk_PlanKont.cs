/*
 * Holds ko_ columns as plain properties: ko_Id references, mostly as non-nullable ints and two as
 * nullable ints, together with boolean flags and text fields.
 */
namespace Common.Insert.DB.V173
{
    public partial class pk_PlanKont
    {
        public string ko_Nr { get; set; }

        public bool ko_Rozrachunkowe { get; set; }

        public bool ko_Kartotekowe { get; set; }

        public int ko_IdKartoteki { get; set; }

        public int ko_Id { get; set; }

        public int ko_IdElementuKartoteki { get; set; }

        /// <summary>
        /// ko_RozrachObj_Id and ko_RozrachObj_Typ are two separate ints; both read 0 when unset.
        /// </summary>
        public int ko_RozrachObj_Id { get; set; }

        public bool ko_Powiazane { get; set; }

        public bool ko_JestLisciem { get; set; }

        public string ko_Nazwa { get; set; }

        public int ko_IdRokuObrotowego { get; set; }

        public int ko_RozrachObj_Typ { get; set; }

        public int ko_IdBiezacejKartoteki { get; set; }

        public int ko_Poziom { get; set; }

        public int? ko_IdStawkiVAT { get; set; }

        public bool ko_Bilansowe { get; set; }

        /// <summary>
        /// ko_IdKartoteki01 and ko_IdStawkiVAT are the only nullable ids here, so only they can
        /// express no value apart from 0.
        /// </summary>
        public int? ko_IdKartoteki01 { get; set; }

        public string ko_Syntetyka { get; set; }

        public string ko_NazwaObca1 { get; set; }

        public string ko_NazwaObca2 { get; set; }

        public string ko_Opis { get; set; }
    }
}
