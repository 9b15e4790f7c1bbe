namespace Aml.Items
{
    /// <summary>
    /// Jedna pozycja słownika AML (kod i jego opis), wczytana z pliku repozytorium.
    /// </summary>
    public class RepositoryItems
    {
        public string Kod { get; set; } = string.Empty;

        public string Wartosc { get; set; } = string.Empty;

        public override string ToString()
        {
            return Wartosc;
        }
    }
}
