/*
 * Contract for an analyzer that fills one field of a Faktura from text lines. Init hands over the
 * analyzer host, the invoice, the results, the language and the parameters, and SearchItem then
 * works from these.
 */
using DalreFen.Analizers;
using DalreFen.Core.DocItems;
using DalreFen.DaneFaktury;
using DalreFen.Interfaces;
using DalreFen.Lang;
using System.Collections.Generic;

namespace DalreFen.AnalizeItems
{
    public interface IFakturaItem
    {
        Faktura Faktura
        {
            get;
        }

        List<LineItem> Lines { get; }

        AnalizerParams AnalizerParams { get; set; }

        Lang.Lang Lang { get; set; }

        void SearchItem();

        void Init(IItemAnalizer itemAnalizer, Faktura faktura, List<ResultsItem> lines, Lang.Lang lang, AnalizerParams analizerParams);
        void AfterSearch();
    }
}
