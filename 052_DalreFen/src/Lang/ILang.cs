/*
 * Contract for one language's recognition settings, all get-only. It holds string arrays and
 * single strings that serve as keywords or regex patterns, lists and dictionaries of patterns,
 * default values, an array of decimal rates and tables keyed by decimals. Each implementation
 * decides what these hold.
 */
using Common.Functions;
using System;
using System.Collections.Generic;

namespace DalreFen.Lang
{
    public interface ILang
    {
        String[] WzorceNipNumer
        {
            get;
        }

        String[] NipNamePrefix
        {
            get;
        }

        String NipRegex
        {
            get;
        }

        List<String> RegioReplace
        {
            get;
        }

        String[] Wykluczenia
        {
            get;
        }

        String[] Nr_fvat_patterns
        {
            get;
        }

        String[] Slashes_special_word
        {
            get;
        }

        String[] Prefix_words
        {
            get;
        }

        String[] Keys_words
        {
            get;
        }

        String[] Static_words
        {
            get;
        }

        String[] Sum_words
        {
            get;
        }

        String Faktura_word
        {
            get;
        }

        List<String> Data_patterns
        {
            get;
        }

        String DataWord
        {
            get;
        }

        Dictionary<Int32, String> Miesiace
        {
            get;
        }

        /// <summary>
        /// Each string key maps to several patterns, which allows alternatives for one key.
        /// </summary>
        Dictionary<String, String[]> Patterns_przelew
        {
            get;
        }

        String DefaultForma
        {
            get;
        }

        /// <summary>
        /// WalutaAnalizer writes a value of this name, taken from the language's translation
        /// object, when neither keywords nor symbol counts decide the currency.
        /// </summary>
        String DefaultCurrency
        {
            get;
        }

        String[] CartOrCash
        {
            get;
        }

        String[] Mpp_keywords
        {
            get;
        }

        String[] MetodaKasowa_keywords
        {
            get;
        }

        String[] Key_words
        {
            get;
        }

        String[] Wzorce_konta
        {
            get;
        }

        Decimal[] Stawki_vat
        {
            get;
        }

        Dictionary<Decimal, List<String>> Search_words
        {
            get;
        }

        /// <summary>
        /// This table has the same decimal-to-decimal shape as DELTA_KWOTY_OD1000. Callers choose
        /// which of the two applies.
        /// </summary>
        Dictionary<Decimal, Decimal> DELTA_KWOTY_DO1000
        {
            get;
        }

        Dictionary<Decimal, Decimal> DELTA_KWOTY_OD1000
        {
            get;
        }
    }
}
