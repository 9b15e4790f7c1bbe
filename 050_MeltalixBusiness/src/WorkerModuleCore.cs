using Common.Enums;
using Meltalix.Business.Modules;

namespace Meltalix.Business
{
    /// <summary>
    /// Podstawa modułów menu bez własnego okna modułu (otwierają dialog, okno narzędzia albo
    /// program): niesie kontekst i opis modułu; kroki menu i ładowania okna nic tu nie robią.
    /// </summary>
    public class WorkerModuleCore
    {
        public Module Module { get; set; }
        public string HelpUrl { get; set; } = string.Empty;
        public ContextApp Context { get; set; }
        public ModuleType TypModulu => ModuleType.Worker;

        public virtual void CreateMenu(string module_name)
        {
        }

        public virtual void InitMenuLang()
        {
        }

        public virtual void AfterLoad()
        {
        }

        public virtual void LoadModuleFinish()
        {
        }
    }
}
