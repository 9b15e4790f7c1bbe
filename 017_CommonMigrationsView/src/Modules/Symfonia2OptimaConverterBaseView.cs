using Common.Core.View.Views;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace Common.Migrations.View.Modules
{
    /// <summary>
    /// Okno konwertera pliku innego programu do programu FK: lista wczytanych wpisów (mainView),
    /// grupa "Opcje" z "Wczytaj plik..." (OnFileLoad, filtr okna wyboru pliku w filters) i
    /// "Importuj wpisy" (OnImport, dostępne po zalogowaniu do programu FK).
    /// </summary>
    public class Symfonia2OptimaConverterBaseView : BaseGridFkView
    {
        /// <summary>
        /// Filtr okna wyboru pliku, np. Langs.Migrations.PlikiEPP
        /// </summary>
        protected string filters = string.Empty;

        protected RibbonPageGroup plik_group;

        protected BarButtonItem loadFileItem;

        protected BarButtonItem importItem;

        public override void CreateMenu(string module_name)
        {
            base.CreateMenu(module_name);

            plik_group = CreateGroup(Langs.Migrations.Opcje);
            loadFileItem = CreateButtonItem(Langs.Migrations.WczytajPlik, plik_group, 3, (s, e) => OnFileLoad());
            importItem = CreateButtonItem(Langs.Migrations.ImportujWpisy, plik_group, 4, (s, e) => OnImport());
            importItem.Enabled = program != null;
        }

        /// <summary>
        /// enable = true: niezalogowany (importu brak), false: zalogowany
        /// </summary>
        protected override void EnableDisableControls(bool enable)
        {
            base.EnableDisableControls(enable);
            if (importItem != null)
            {
                importItem.Enabled = !enable;
            }
        }

        /// <summary>
        /// Wczytanie pliku - nadpisywane w klasach pochodnych
        /// </summary>
        protected virtual void OnFileLoad()
        {
        }

        /// <summary>
        /// Import zaznaczonych wpisów do programu FK - nadpisywany w klasach pochodnych
        /// </summary>
        protected virtual void OnImport()
        {
        }
    }
}
