/*
 * Builds a fixed list of five entries, numbered 0 to 4, whose names come from the
 * constFormatyDanychBankowych_Resources strings, and lets callers look one up by number or by
 * name. The constructor runs LoadCollection, which first fills resourcesDict through
 * LoadCurrentResources and then wraps each name in an OpConstFormatDanychBankowych keyed by the
 * same number. The lookups therefore see a complete dictionary as soon as the object exists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Optima.ResourceService.OpConst;

namespace Optima.ResourceService.OpConst
{
    [ComVisible(true)]
    [Guid("6E73FB83-9A26-441b-A1EB-93F3762CD9AD")]
    [ComDefaultInterface(typeof(IOpConstFormatyDanychBankowych))]
    [ProgId("Optima.ResourceService.OpConst.FormatyDanychBankowych")]
    public class OpConstFormatyDanychBankowych : IOpConstFormatyDanychBankowych
    {
        /// <summary>
        /// Keyed by entry number; it is public, so callers can also reach entries without the
        /// lookup methods.
        /// </summary>
        public Dictionary<int, IOpConstFormatDanychBankowych> itemsDictionary = new Dictionary<int, IOpConstFormatDanychBankowych>();
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();

        public OpConstFormatyDanychBankowych()
            : base()
        {
            LoadCollection();
        }

        // Returns element by key (ID)
        public IOpConstFormatDanychBankowych getItemByKey(int _itemKey)
        {
            if (itemsDictionary.TryGetValue(_itemKey, out IOpConstFormatDanychBankowych element))
                return element;
            else
                return null;
        }

        // Returns element by Name
        public IOpConstFormatDanychBankowych getItemByName(string _itemName)
        {
            foreach (KeyValuePair<int, IOpConstFormatDanychBankowych> item in itemsDictionary)
            {
                // Upper-casing both sides makes the match case-insensitive, so a name "Abc" is
                // found by "aBC". A null _itemName throws NullReferenceException here, because the
                // dictionary is never empty after construction. If several names are equal, the
                // first one enumerated wins.
                string search = _itemName.ToUpper();
                if (item.Value.name.ToUpper() == search)
                    return item.Value;
            }

            return null;
        }

        private void LoadCurrentResources()
        {
            // Clearing first keeps a repeated call from throwing on duplicate keys in Add.
            resourcesDict.Clear();
            resourcesDict.Add(0, global::ResourceServer.Properties.constFormatyDanychBankowych_Resources.nazwa__brak_);
            resourcesDict.Add(1, global::ResourceServer.Properties.constFormatyDanychBankowych_Resources.nazwa_Elixir);
            resourcesDict.Add(2, global::ResourceServer.Properties.constFormatyDanychBankowych_Resources.nazwa_Bresok);
            resourcesDict.Add(3, global::ResourceServer.Properties.constFormatyDanychBankowych_Resources.nazwa_Kredyt_Bank);
            resourcesDict.Add(4, global::ResourceServer.Properties.constFormatyDanychBankowych_Resources.nazwa_Videotel);
        }

        private void LoadCollection()
        {
            LoadCurrentResources();

            itemsDictionary.Clear();

            int number = 0;
            string name;
            // LoadCurrentResources added every number from 0 to 4, so TryGetValue always finds a
            // name here; a number missing from it would leave name null.
            resourcesDict.TryGetValue(number, out name);
            itemsDictionary.Add(number, new OpConstFormatDanychBankowych(number, name));

            number = 1;
            resourcesDict.TryGetValue(number, out name);
            itemsDictionary.Add(number, new OpConstFormatDanychBankowych(number, name));

            number = 2;
            resourcesDict.TryGetValue(number, out name);
            itemsDictionary.Add(number, new OpConstFormatDanychBankowych(number, name));

            number = 3;
            resourcesDict.TryGetValue(number, out name);
            itemsDictionary.Add(number, new OpConstFormatDanychBankowych(number, name));

            number = 4;
            resourcesDict.TryGetValue(number, out name);
            itemsDictionary.Add(number, new OpConstFormatDanychBankowych(number, name));
        }
    }

}
