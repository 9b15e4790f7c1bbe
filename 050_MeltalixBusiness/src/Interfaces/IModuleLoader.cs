using Common.Enums;
using Meltalix.Business.Modules;
using System.Windows.Forms;

namespace Meltalix.Business.Interfaces
{
    /// <summary>
    /// Moduł uruchamiany z menu programu. Program ustawia Module, Context i HelpUrl, woła
    /// CreateMenu z nazwą modułu i InitMenuLang, potem StartModule (okno modułu albo null, gdy okno
    /// nie zostaje po wywołaniu, np. dialog modalny), a na gotowym oknie AfterLoad
    /// i LoadModuleFinish. TypModulu mówi, w jakim oknie moduł się pokazuje.
    /// </summary>
    public interface IModuleLoader
    {
        Module Module { get; set; }
        string HelpUrl { get; set; }
        ContextApp Context { get; set; }
        ModuleType TypModulu { get; }
        string NazwaModulu { get; }
        Form StartModule();
        void CreateMenu(string module_name);
        void InitMenuLang();
        void AfterLoad();
        void LoadModuleFinish();
    }
}
