/*
 * Defines a bank-specific reader of statement positions. Init takes the currency and language,
 * FindStartList receives text with an index, and Analize builds Pozycje from the lines together
 * with the opening and closing balances.
 */
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.WyciagBnk.Classes;
using System;
using System.Collections.Generic;

namespace DalreFen.WyciagBnk.PositionReader
{
    /// <summary>
    /// Czytnik listy pozycji wyciągu; WyciagAnalizer wybiera go po atrybucie BankType.
    /// </summary>
    public interface IPositionReader
    {
        WyciagBankowy WyciagBankowy { get; set; }
        Dictionary<int, Pozycja> Pozycje { get; set; }
        int PozycjeCountMap { get; }
        DateTime OkresOd { get; }
        DateTime OkresDo { get; }

        void Init(string waluta, Languages lang);
        void FindStartList(string text, int i);
        void Analize(List<LineItem> lines, decimal saldoPoczatkowe, decimal saldoKoncowe);
    }
}
