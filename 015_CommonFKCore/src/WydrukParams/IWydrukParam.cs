namespace Common.FK.Core.WydrukParams
{
    /// <summary>
    /// Rodzaj dokumentu, który drukuje WydrukMain.Drukuj.
    /// </summary>
    public enum RodzajWydruku
    {
        Faktura,
        NotaOdsetkowa
    }

    /// <summary>
    /// Parametry wydruku; Rodzaj wybiera, jak WydrukMain.Drukuj drukuje dokument.
    /// </summary>
    public interface IWydrukParam
    {
        RodzajWydruku Rodzaj { get; }
    }
}
