/*
 * Statistics queries: document counts per database, date range and register type, and staff and
 * contract counts for a company at a date.
 */
using System;
using Meltalix.Data.Items;

namespace Meltalix.Data.Interfaces
{
    public interface IStatsFk
    {
        int GetFkDocCount(string baza, DateTime start, DateTime stop, Common.Enums.TypRejestru typ);
        KadryIloscPracUmowItem GetKadryStat(string firma, DateTime dt);
    }
}
