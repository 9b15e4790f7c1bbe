/*
 * Exposes the last run's error text and whether the work was done.
 */
namespace TelteVia.Analizer.Workers
{
    public interface IWorkerTelteVia
    {
        string Error { get; }
        bool WorkDone { get;  }
    }
}
