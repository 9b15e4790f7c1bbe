using System.Windows.Forms;

namespace Meltalix.Business.Interfaces
{
    /// <summary>
    /// Moduł uruchamiany z menu programu: dostaje kontekst, podaje nazwę i otwiera swoje okno
    /// (null, gdy okno nie zostaje po wywołaniu, np. dialog modalny).
    /// </summary>
    public interface IModuleLoader
    {
        ContextApp Context { get; set; }
        string NazwaModulu { get; }
        Form StartModule();
    }
}
