/*
 * Base for the statement header analyzers: Init stores the statement to fill and the OCR results
 * to read, and both stay null until it runs; Lang falls back to
 * LangManager.InitLang(Languages.Unknow) when Vars.LangItem is null.
 */
using DalreFen.Core;
using DalreFen.Core.DocItems;
using DalreFen.WyciagBnk.Classes;
using DalreFen.WyciagBnk.Langs;
using System.Collections.Generic;

namespace DalreFen.WyciagBnk.AnalizeItems
{
    public abstract class BaseAnalize : IAnalizeItem
    {
        protected WyciagBankowy Wyciag { get; private set; }
        protected List<ResultsItem> Results { get; private set; }
        protected ILangItem Lang => Vars.LangItem ?? LangManager.InitLang(Languages.Unknow);

        public void Init(WyciagBankowy wyciag, List<ResultsItem> results)
        {
            Wyciag = wyciag;
            Results = results;
        }

        public abstract void DoAnalize();
    }
}
