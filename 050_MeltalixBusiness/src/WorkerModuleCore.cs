namespace Meltalix.Business
{
    /// <summary>
    /// Podstawa modułów menu, które nie mają własnego okna modułu (otwierają dialog albo okno
    /// narzędzia); niesie kontekst programu.
    /// </summary>
    public class WorkerModuleCore
    {
        public ContextApp Context { get; set; }
    }
}
