namespace Zeus.Logic.Interfaces
{
    /// <summary>
    /// User of the Płatnik program.
    /// </summary>
    public interface IUzytkownik
    {
        int ID { get; set; }
        string Login { get; set; }
        string Imie { get; set; }
        string Nazwisko { get; set; }
        string Status { get; set; }
    }
}
