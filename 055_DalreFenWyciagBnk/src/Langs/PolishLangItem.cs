/*
 * Supplies the Polish words and case-insensitive regex patterns the statement analyzers match
 * against. Each property builds a new array or dictionary on every read, so a caller can change
 * what it gets without affecting later reads. Character classes such as [ńn], [ęe] and [ąa] let
 * the patterns match text both with and without Polish diacritics.
 */
using System.Collections.Generic;

namespace DalreFen.WyciagBnk.Langs
{
    public class PolishLangItem : ILangItem
    {
        public string Code => "pl";

        public string[] SaldoPoczWords => new[] { @"saldo\s+pocz", @"saldo\s+otwarcia", @"saldo\s+poprzednie" };

        public string[] SaldoKonWords => new[] { @"saldo\s+ko[ńn]c", @"saldo\s+zamkni[ęe]cia", @"saldo\s+na\s+koniec" };

        public string[] OkresWords => new[] { @"okres" };

        /// <summary>
        /// The statement number is taken from the group "nr". For example, "Nr wyciągu: 15/A"
        /// yields "15/A" by the first pattern, and "Wyciąg bankowy nr 7" yields "7" by the second.
        /// </summary>
        public string[] NrWyciaguPatterns => new[]
        {
            @"(?:numer|nr)\.?\s+wyci[ąa]gu\s*:?\s*(?<nr>[\w/.\-]+)",
            @"wyci[ąa]g\w*\s+(?:bankowy\s+)?(?:numer|nr)\.?\s*:?\s*(?<nr>[\w/.\-]+)"
        };

        public string[] NrKontaWords => new[] { @"rachun", @"(?:nr|numer)\s+konta", @"iban" };

        public string[] WalutaWords => new[] { @"walut" };

        public string[] Waluty => new[] { "PLN", "EUR", "USD", "GBP", "CHF", "CZK", "SEK", "NOK", "DKK" };

        /// <summary>
        /// The second pattern is anchored with ^, so it matches only when "Lp" begins the tested
        /// text.
        /// </summary>
        public string[] StartListPatterns => new[] { @"data\s+(?:operacji|ksi[ęe]gowania|transakcji|waluty)", @"^lp\.?\s+data" };

        /// <summary>
        /// Matches page footers such as "Strona 2 z 5" or "Strona 2/5", and carry-over lines such
        /// as "do przeniesienia".
        /// </summary>
        public string[] EndPageWords => new[] { @"strona\s+\d+\s*(?:z|/)\s*\d+", @"(?:do|z)\s+przeniesienia" };

        public string[] VatWords => new[] { @"\bvat\b" };

        /// <summary>
        /// The first pattern matches a postal code such as "12-345"; the second matches an
        /// abbreviated street prefix such as "ul." followed by a word character.
        /// </summary>
        public string[] AdresPatterns => new[] { @"\b\d{2}-\d{3}\b", @"\b(?:ul|al|pl|os)\.\s*\w" };

        /// <summary>
        /// The last key, "Przelew", matches any text containing "przelew", so it also matches every
        /// text that the more specific transfer keys above it match.
        /// </summary>
        public Dictionary<string, string[]> TypyOperacji => new Dictionary<string, string[]>
        {
            { "Przelew przychodzący", new[] { @"przelew\s+przychodz[ąa]cy", @"uznanie" } },
            { "Przelew wychodzący", new[] { @"przelew\s+wychodz[ąa]cy", @"obci[ąa][żz]enie" } },
            { "Przelew podatkowy", new[] { @"przelew\s+(?:podatkowy|do\s+us)" } },
            { "Przelew ZUS", new[] { @"przelew\s+(?:do\s+)?zus" } },
            { "Zlecenie stałe", new[] { @"zlecenie\s+sta[łl]e" } },
            { "Polecenie zapłaty", new[] { @"polecenie\s+zap[łl]aty" } },
            { "Płatność kartą", new[] { @"(?:p[łl]atno[śs][ćc]|transakcja)\s+kart[ąa]" } },
            { "Wypłata z bankomatu", new[] { @"wyp[łl]ata\s+(?:z\s+)?bankomat\w*" } },
            { "Wpłata gotówkowa", new[] { @"wp[łl]ata\s+got[óo]wk\w*" } },
            { "Opłata", new[] { @"op[łl]ata" } },
            { "Prowizja", new[] { @"prowizja" } },
            { "Odsetki", new[] { @"(?:kapitalizacja\s+)?odsetk\w*" } },
            { "Przelew", new[] { @"przelew" } }
        };
    }
}
