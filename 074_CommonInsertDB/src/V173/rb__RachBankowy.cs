/*
 * Holds rb_ columns: rb_TypObiektu and rb_IdObiektu as a pair of ints, text details and a set of
 * independent boolean flags.
 */
namespace Common.Insert.DB.V173
{
    public partial class rb__RachBankowy
    {
        public int rb_Id { get; set; }

        public int rb_TypObiektu { get; set; }

        public string rb_Nazwa { get; set; }

        public string rb_Numer { get; set; }

        public string rb_Bank { get; set; }

        public bool rb_IBAN { get; set; }

        public string rb_IdWaluty { get; set; }

        /// <summary>
        /// rb_Podstawowy and rb_PodstawowyWirtualny are separate flags; nothing here stops several
        /// records from having them set.
        /// </summary>
        public bool rb_Podstawowy { get; set; }

        /// <summary>
        /// rb_Status is a string rather than a flag, so its type does not limit its values.
        /// </summary>
        public string rb_Status { get; set; }

        public int rb_IdObiektu { get; set; }

        public bool rb_ZFSS { get; set; }

        public bool rb_US { get; set; }

        public bool rb_PodstawowyWirtualny { get; set; }

        public int rb_Licznik { get; set; }

        public bool rb_Wirtualny { get; set; }

        public int rb_TypIdentyfikacjiPlatnosci { get; set; }

        public bool rb_Ebank { get; set; }

        public string rb_Dik { get; set; }

        public bool rb_Indywidualny { get; set; }

        public bool rb_RachunekVAT { get; set; }
    }
}
