namespace Meltalix.Business.Worker
{
    /// <summary>
    /// Wynik jednego przebiegu zadania; Success zostaje false, dopóki praca się nie uda.
    /// </summary>
    public class WorkerResult
    {
        public bool Success { get; set; }
    }
}
