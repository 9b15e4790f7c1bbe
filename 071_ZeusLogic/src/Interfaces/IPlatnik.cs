namespace Zeus.Logic.Interfaces
{
    /// <summary>
    /// Płatnik (payer) row of the Płatnik database, as the ZeUS logic reads it.
    /// </summary>
    public interface IPlatnik
    {
        int ID { get; set; }
        string NAZWASKR { get; set; }
    }
}
