/*
 * Holds one settable DeklStatus per declaration kind, alongside a load call that takes a start
 * date, a stop date and a client string.
 */
using Meltalix.Data.Items;
using System;

namespace Meltalix.Data.Interfaces
{
    public interface IDekalracjeFK
    {
        DeklStatus Vat7 { get; set; }
        DeklStatus Pit4 { get; set; }
        DeklStatus Pit5 { get; set; }
        DeklStatus Vat27 { get; set; }
        DeklStatus Pit5L { get; set; }
        DeklStatus VatUE { get; set; }
        DeklStatus Jpk { get; set; }
        DeklStatus JpkV7 { get; set; }
        DeklStatus Vat9M { get; set; }
        DeklStatus ZusDRA { get; set; }
        DeklStatus PPK { get; set; }
        DeklStatus VIU_DO { get; set; }
        DeklStatus VAT8 { get; set; }
        /// <summary>
        /// The method returns nothing, so whatever it loads can reach callers only through the
        /// DeklStatus properties or other shared state.
        /// </summary>
        void LoadDeklaracje(DateTime start, DateTime stop,string klient);
    }
}
