/*
 * Code categories valued 0 to 13 without gaps. Every member except Brak, the zero default, has a
 * Polish Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum JpkKodRodzaj
    {
        Brak = 0,
        [Description("Kod towarowy")]
        KodTowarowy = 1,
        [Description("Kod procedur")]
        Procedura = 2,
        [Description("Typ dokumentu")]
        TypDokumentu = 3,

        [Description("Świadczenie usług")]
        Swiadcztwo = 4,
        [Description("Procedura krajowa")]
        ProceduraKraj = 5,
        [Description("Kod przedmiotowy zewnętrzny")]
        PrzedmiotowyZewn = 6,
        [Description("Procedura specjalna")]
        Span = 7,
        [Description("Import towarów")]
        Towar = 8,
        [Description("Eksport")]
        Eksport = 9,
        /// <summary>
        /// Member names mix case and letters: Usługa keeps a Polish letter, while nabycie and
        /// import below are lowercase, and ToString returns each exactly as written.
        /// </summary>
        [Description("Usługa")]
        Usługa = 10,
        [Description("Oznaczenie")]
        OznOznaczajaca = 11,
        [Description("Nabycie")]
        nabycie = 12,
        [Description("Import")]
        import = 13
    }
}
