/*
 * Builds, in its constructor, a fixed lookup of eleven StatusOdbiorcy entries keyed 0 through 10,
 * with names from constStatusyOdbiorcy_Resources, and serves them to COM clients by key or by
 * name. LoadCollection fills resourcesDict first and then wraps each key's text in a new
 * OpConstStatusOdbiorcy in itemsDictionary. The lookups only read that dictionary, so a key
 * outside 0–10, such as 11 or -1, returns null.
 */
using ResourceServer.Properties;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    /// <summary>
    /// Dual dispatch interface. Late-bound COM callers use DispIds 2 and 3, so those numbers must
    /// not change.
    /// </summary>
    [Guid("81F05AD1-1E0A-43AE-8402-CB17B3E3BC10")]
    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IOpConstStatusyOdbiorcy
    {
        /// <summary>
        /// Zweryfikowanie czy istnieje element o podanym dla typu Id
        /// </summary>
        [DispId(2)]
        IOpConstStatusOdbiorcy? getItemByKey(int _itemKey);

        /// <summary>
        /// Zweryfikowanie czy istnieje status o podanym ident
        /// </summary>
        [DispId(3)]
        IOpConstStatusOdbiorcy? getItemByName(string _itemName);

    }

    [ProgId("Optima.ResourceService.OpConst.StatusyOdbiorcy")]
    [Guid("4073AA8B-4DD1-43C2-A9DE-4E5B65E83419")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstStatusyOdbiorcy))]
    public class OpConstStatusyOdbiorcy : IOpConstStatusyOdbiorcy
    {
        #region Variables
        
        /// <summary>
        /// Filled only by LoadCollection. It is public, so outside changes are seen directly by
        /// both lookups.
        /// </summary>
        public Dictionary<int, IOpConstStatusOdbiorcy> itemsDictionary = new Dictionary<int, IOpConstStatusOdbiorcy>();
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();

        #endregion Variables

        /// <summary>
        /// The constructor is the only caller of LoadCollection, so the table is built once per
        /// instance, when the object is created.
        /// </summary>
        public OpConstStatusyOdbiorcy() => LoadCollection();

        /// <summary>
        /// Metoda umozliwajaca pobranie wartosci obiektu o podanym kluczu
        /// </summary>
        /// <param name="_itemKey">numer z kolumny Id</param>
        public IOpConstStatusOdbiorcy? getItemByKey(int _itemKey) => (itemsDictionary.TryGetValue(_itemKey, out var _const)) ? _const : null;

        /// <summary>
        /// Compares after current-culture ToUpper on both sides, so "abc" matches "Abc". It returns
        /// the first match in enumeration order, or null when none match. A null _itemName throws
        /// at the first entry the loop reaches.
        /// </summary>
        public IOpConstStatusOdbiorcy? getItemByName(string _itemName)
        {
            foreach (var itemKeyValue in itemsDictionary)
            {
                string nameToComparer = _itemName.ToUpper();
                if (itemKeyValue.Value.name.ToUpper() == nameToComparer)
                    return itemKeyValue.Value; // return object
            }
            return null; // retrun null when object not found
        }

        /// <summary>
        /// Each of the eleven keys gets its text here, and LoadCollection reads these values back
        /// by key. The keys must stay unique, or Add throws.
        /// </summary>
        private void LoadCurrentResources()
        {
            resourcesDict.Clear();
            resourcesDict.Add(0, constStatusyOdbiorcy_Resources.Krajowa);
            resourcesDict.Add(3, constStatusyOdbiorcy_Resources.DostawaWewnatrzunijna);
            resourcesDict.Add(4, constStatusyOdbiorcy_Resources.DostawaWewnatrzunijnaTrojstronna);
            resourcesDict.Add(1, constStatusyOdbiorcy_Resources.Eksport);
            resourcesDict.Add(2, constStatusyOdbiorcy_Resources.EksportZwrotVAT);
            resourcesDict.Add(5, constStatusyOdbiorcy_Resources.KrajowaPodatnikiemJestNabywca);
            resourcesDict.Add(6, constStatusyOdbiorcy_Resources.DostawaPozaTerytoriumKraju);
            resourcesDict.Add(7, constStatusyOdbiorcy_Resources.PozaTerytoriumKraju_StawkaNP);
            resourcesDict.Add(8, constStatusyOdbiorcy_Resources.WewnatrzunijnyPodatnikiemJestNabywca);
            resourcesDict.Add(9, constStatusyOdbiorcy_Resources.PozaunijnyPodatnikiemJestNabywca);
            resourcesDict.Add(10, constStatusyOdbiorcy_Resources.ProceduraOSS);
        }

        /// <summary>
        /// Each key is looked up in resourcesDict and wrapped in a new OpConstStatusOdbiorcy. All
        /// eleven keys used below are registered in LoadCurrentResources, so none misses. Clear
        /// lets a repeat run avoid Add's duplicate-key exception.
        /// </summary>
        private void LoadCollection()
        {
            LoadCurrentResources();
            itemsDictionary.Clear();
            var key = 0;
            resourcesDict.TryGetValue(key, out var value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 3;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 4;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 1;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 2;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 5;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 6;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 7;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 8;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 9;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
            key = 10;
            resourcesDict.TryGetValue(key, out value);
            // Key 10 pairs with the constStatusyOdbiorcy_Resources.ProceduraOSS text. A new status
            // needs both a line in LoadCurrentResources and a pair of lines like these.
            itemsDictionary.Add(key, new OpConstStatusOdbiorcy(key, value));
        }


    }
}
