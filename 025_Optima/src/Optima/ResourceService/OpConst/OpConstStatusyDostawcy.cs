/*
 * Builds, in its constructor, a fixed lookup of seven StatusDostawcy entries keyed 0, 1, 3, 4, 5,
 * 8 and 9, with names from constStatusyDostawcy_Resources, and serves them to COM clients by key
 * or by name. LoadCollection fills resourcesDict first and then wraps each key's text in a new
 * OpConstStatusDostawcy inside itemsDictionary. The two lookups only read that dictionary. Keys 2,
 * 6 and 7 are absent, so getItemByKey(6) returns null.
 */
using ResourceServer.Properties;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    /// <summary>
    /// Dual dispatch interface. Late-bound COM callers reach the lookups by DispIds 2 and 3, so
    /// those numbers must stay as they are.
    /// </summary>
    [Guid("C7196F09-6650-4A33-ABB3-4EF3079D3AD1")]
    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IOpConstStatusyDostawcy
    {
        /// <summary>
        /// Zweryfikowanie czy istnieje element o podanym dla typu Id
        /// </summary>
        [DispId(2)]
        IOpConstStatusDostawcy? getItemByKey(int _itemKey);

        /// <summary>
        /// Zweryfikowanie czy istnieje status o podanym ident
        /// </summary>
        [DispId(3)]
        IOpConstStatusDostawcy? getItemByName(string _itemName);


    }

    [ProgId("Optima.ResourceService.OpConst.StatusyDostawcy")]
    [Guid("A651E74E-535F-4E78-9563-3C191C492189")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstStatusyDostawcy))]
    public class OpConstStatusyDostawcy : IOpConstStatusyDostawcy
    {
        #region Variables
        
        /// <summary>
        /// Filled only by LoadCollection. It is public, so outside code can change what both
        /// lookups see.
        /// </summary>
        public Dictionary<int, IOpConstStatusDostawcy> itemsDictionary = new Dictionary<int, IOpConstStatusDostawcy>();
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();

        #endregion Variables

        public OpConstStatusyDostawcy() => LoadCollection();

        /// <summary>
        /// Metoda umozliwajaca pobranie wartosci obiektu o podanym kluczu
        /// </summary>
        /// <param name="_itemKey">numer z kolumny Id</param>
        public IOpConstStatusDostawcy? getItemByKey(int _itemKey) => (itemsDictionary.TryGetValue(_itemKey, out var _const)) ? _const : null;

        /// <summary>
        /// Upper-cases both sides with the current culture, so "abc" matches "ABC". It returns the
        /// first matching entry in enumeration order, or null when none match. A null _itemName
        /// throws once the loop reaches its first entry.
        /// </summary>
        public IOpConstStatusDostawcy? getItemByName(string _itemName)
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
        /// Registers the text for keys 0, 3, 4, 1, 5, 8 and 9. The keys, not the insertion order,
        /// decide the lookup, and listing a key twice would make Add throw.
        /// </summary>
        private void LoadCurrentResources()
        {
            resourcesDict.Clear();
            resourcesDict.Add(0, constStatusyDostawcy_Resources.Krajowa);
            resourcesDict.Add(3, constStatusyDostawcy_Resources.NabycieWewnatrzunijne);
            resourcesDict.Add(4, constStatusyDostawcy_Resources.NabycieWewnatrzunijneTrojstronne);
            resourcesDict.Add(1, constStatusyDostawcy_Resources.Import);
            resourcesDict.Add(5, constStatusyDostawcy_Resources.KrajowaPodatnikiemJestNabywca);
            resourcesDict.Add(8, constStatusyDostawcy_Resources.WewnatrzunijnyPodatnikiemJestNabywca);
            resourcesDict.Add(9, constStatusyDostawcy_Resources.PozaunijnyPodatnikiemJestNabywca);
        }

        /// <summary>
        /// Every key used below is registered in LoadCurrentResources, so no entry gets a null name
        /// from a missed TryGetValue. Adding a status needs a matching line in both methods. Clear
        /// keeps a repeat run from hitting duplicate-key exceptions.
        /// </summary>
        private void LoadCollection()
        {
            LoadCurrentResources();
            itemsDictionary.Clear();
            var key = 0;
            resourcesDict.TryGetValue(key, out var value);
            itemsDictionary.Add(key, new OpConstStatusDostawcy(key, value));
            key = 3;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusDostawcy(key, value));
            key = 4;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusDostawcy(key, value));
            key = 1;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusDostawcy(key, value));
            key = 5;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusDostawcy(key, value));
            key = 8;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusDostawcy(key, value));
            key = 9;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstStatusDostawcy(key, value));

        }


    }
}
