using Common.Migrations.Symfonia;

namespace Common.Migrations.RvatConverters.Symfonia2Optima
{
    /// <summary>
    /// informacja na temat rejestru fa
    /// </summary>
    public class SymfoniaInfo : SymfoniaItemCore, ISymfoniaItem
    {
        /// <summary>
        /// wersja szablonu
        /// </summary>
        [SymfoniaElement("Wersja szablonu")]
        public string WersjaSzablonu { get; set; } = string.Empty;


        /// <summary>
        /// WersjaSzablonu selects which document class is used. Only "3" and "4" are handled.
        /// </summary>
        public SymfoniaInfo(string[] lines)
            : base(lines)
        {
        }
    }
}
