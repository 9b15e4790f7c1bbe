namespace Zeus.Logic.Interfaces
{
    /// <summary>
    /// Identity data of a payer (NIP, REGON, PESEL, names) from the Płatnik database.
    /// </summary>
    public interface IPlatnIdent
    {
        int Id { get; set; }
        IPlatnik Platnik { get; set; }
        string Nip { get; set; }
        string Regon { get; set; }
        string Pesel { get; set; }
        string Nazwaskr { get; set; }
        string Nazwisko { get; set; }
        string Imiepierw { get; set; }
        string Nazwafirma { get; set; }
        string StatusDane { get; set; }
    }
}
