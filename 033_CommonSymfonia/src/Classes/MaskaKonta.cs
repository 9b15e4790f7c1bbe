/*
 * Holds the account numbers used for one document type, with preset defaults chosen by a type
 * code.
 */
namespace Common.Symfonia.Classes
{
    public class MaskaKonta
    {
        public string TypDokumentu { get; set; }
        public string kontoKontrahent { get; set; }
        public string KontoNetto { get; set; }
        public string KontoVat { get; set; }
        public bool Default { get; set; }

        public MaskaKonta()
        {
            kontoKontrahent = "202-2-1-x";
            KontoVat = "221";
            KontoNetto = "";
        }

        /// <summary>
        /// Type 1 sets net account "330" and VAT "221-2", type 2 changes only VAT to "221-1", and
        /// any other value keeps the base set. Every call marks the mask as Default, which the
        /// parameterless constructor does not.
        /// </summary>
        public MaskaKonta(int typ)
        {
            kontoKontrahent = "202-2-1-x";
            KontoVat = "221";
            KontoNetto = "";

            if (typ == 1)
            {
                KontoNetto = "330";
                KontoVat = "221-2";
            }
            if (typ == 2)
            {
                KontoVat = "221-1";
            }
            Default = true;
        }
    }
}
