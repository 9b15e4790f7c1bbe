using System.Collections.Generic;

namespace TelteVia.Windykacja.Export
{
    /// <summary>
    /// Plik wymiany schematu windykacji: schemat, jego etapy i użyte szablony wiadomości, każde
    /// jako osobny tekst JSON. Szablony są kluczowane ID z bazy, z której eksportowano; -1 oznacza
    /// brak szablonu.
    /// </summary>
    public class ExportItem
    {
        public string Schemat { get; set; }

        public int SzablonWiadomosci { get; set; } = -1;

        public Dictionary<int, string> SzablonyWiadomosci { get; set; } = new Dictionary<int, string>();

        public List<ExportEtapWind> Etapy { get; set; } = new List<ExportEtapWind>();
    }

    /// <summary>Jeden etap schematu w pliku wymiany i klucz jego szablonu wiadomości (-1: brak).</summary>
    public class ExportEtapWind
    {
        public string Etap { get; set; }

        public int SzablonWiadomosci { get; set; } = -1;
    }
}
