using System.ComponentModel;

namespace Common.Enums
{
    public enum JpkKodRodzaj
    {
        /// <summary>
        /// Brak has no Description, so its name is shown as it stands.
        /// </summary>
        Brak = 0,
        [Description("Kod towarowy")]
        KodTowarowy = 1,
        [Description("Kod procedur")]
        Procedura = 2,
        [Description("Typ dokumentu")]
        TypDokumentu = 3
    }
}
