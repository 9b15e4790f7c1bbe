namespace Common.Migrations.Symfonia
{
    /// <summary>
    /// Element (sekcja) pliku wymiany Symfonii wczytywany z linii pliku
    /// </summary>
    public interface ISymfoniaItem
    {
    }
}
