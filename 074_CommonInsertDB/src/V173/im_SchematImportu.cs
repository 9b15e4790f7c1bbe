/*
 * Row of im_SchematImportu. Its three source-document columns are nullable; Fixup sets no relation
 * on it.
 */
namespace Common.Insert.DB.V173
{
    public partial class im_SchematImportu
    {
        public int si_TypDokZrodlowego { get; set; }

        public int? si_IdKatDokZrodlowego { get; set; }

        public int? si_IdEwidVATDokZrodlowego { get; set; }

        public int si_Id { get; set; }

        public int? si_TransakcjaVATDokZrodlowego { get; set; }

        public int si_IdRejestruKs { get; set; }

        public int si_KontrolaBilansowania { get; set; }
    }
}
