/*
 * Row of im_SchematImportuPozDekretu; sid_IdSchematImportu stays a plain int because Fixup sets no
 * relation on it.
 */
namespace Common.Insert.DB.V173
{
    public partial class im_SchematImportuPozDekretu
    {
        public string sid_NrKonta { get; set; }

        public int sid_Strona { get; set; }

        public int? sid_IdStawkiVAT { get; set; }

        public int sid_Id { get; set; }

        public decimal sid_ProcentKwoty { get; set; }

        public int sid_IdKwoty { get; set; }

        public int sid_IdSchematImportu { get; set; }
    }
}
