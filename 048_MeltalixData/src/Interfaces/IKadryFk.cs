/*
 * Personnel contract bound to an IProgramFKClass: lists PracownikItem records and adds
 * NieobecnoscItem and UmowaZlecenieItem entries.
 */
using Meltalix.Data.Items;
using System.Collections.Generic;

namespace Meltalix.Data.Interfaces
{
    public interface IKadryFk
    {
        IProgramFKClass ProgramFK { get; set; }
        /// <summary>
        /// withWlasciciele defaults to false, so a call without arguments leaves that flag off.
        /// </summary>
        List<PracownikItem> GetPracownicy(bool withWlasciciele = false);
        void AddNieobecnosc(NieobecnoscItem n);
        void AddCzasPracyUmowaZlecenie(UmowaZlecenieItem uz);
    }
}
