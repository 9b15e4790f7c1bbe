using System.Collections.Generic;

namespace DalreFen.WyciagBnk.Langs
{
    /// <summary>
    /// Słowa i wzorce (wyrażenia regularne, bez rozróżniania wielkości liter), po których
    /// analizatory poznają elementy wyciągu w danym języku.
    /// </summary>
    public interface ILangItem
    {
        /// <summary>Kod języka wzorców początku listy, np. "pl".</summary>
        string Code { get; }
        string[] SaldoPoczWords { get; }
        string[] SaldoKonWords { get; }
        string[] OkresWords { get; }
        /// <summary>Wzorce numeru wyciągu; numer w grupie "nr".</summary>
        string[] NrWyciaguPatterns { get; }
        string[] NrKontaWords { get; }
        string[] WalutaWords { get; }
        string[] Waluty { get; }
        /// <summary>Nagłówek tabeli, po którym zaczyna się lista pozycji.</summary>
        string[] StartListPatterns { get; }
        /// <summary>Stopka strony (koniec pozycji na stronie).</summary>
        string[] EndPageWords { get; }
        string[] VatWords { get; }
        /// <summary>Linia adresu: kod pocztowy, ulica.</summary>
        string[] AdresPatterns { get; }
        /// <summary>Rodzaj operacji (nazwa zapisywana w pozycji) i wzorce, dłuższe wcześniej.</summary>
        Dictionary<string, string[]> TypyOperacji { get; }
    }
}
