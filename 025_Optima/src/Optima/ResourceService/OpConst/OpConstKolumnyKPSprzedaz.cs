/*
 * Exposes to COM clients a fixed lookup of four KPSprzedaz column entries, keyed 0, 1, 2 and 8,
 * whose names come from constKolumnyKPSprzedaz_Resources. The constructor runs LoadCollection,
 * which first fills resourcesDict from the resources and then builds itemsDictionary from it.
 * getItemByKey and getItemByName only read itemsDictionary after that and return null when nothing
 * matches, so a key such as 3 gives null.
 */
using ResourceServer.Properties;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
    /// <summary>
    /// This is a dual interface, so COM callers can bind either through IDispatch by DispId or
    /// through the vtable. DispIds 2 and 3 must keep their numbers for late-bound callers.
    /// </summary>
    [Guid("F91775D2-C5F7-4D9E-8B98-AE1BB443254C")]
    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IOpConstKolumnyKPSprzedaz
    {
        /// <summary>
        /// Zweryfikowanie czy istnieje element o podanym dla typu Id
        /// </summary>
        [DispId(2)]
        IOpConstKolumnaKPSprzedaz? getItemByKey(int _itemKey);

        /// <summary>
        /// Zweryfikowanie czy istnieje status o podanym ident
        /// </summary>
        [DispId(3)]
        IOpConstKolumnaKPSprzedaz? getItemByName(string _itemName);


    }

    [ProgId("Optima.ResourceService.OpConst.KolumnyKPSprzedaz")]
    [Guid("E61D2E67-8CC4-4CBB-A54A-DEE67231FD22")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstKolumnyKPSprzedaz))]
    public class OpConstKolumnyKPSprzedaz : IOpConstKolumnyKPSprzedaz
    {
        #region Variables
        
        /// <summary>
        /// Filled only by LoadCollection and read by both lookups. It is public, so any change made
        /// to it from outside is what the lookups see next, because neither of them reloads it.
        /// </summary>
        public Dictionary<int, IOpConstKolumnaKPSprzedaz> itemsDictionary = new Dictionary<int, IOpConstKolumnaKPSprzedaz>();
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();

        #endregion Variables

        public OpConstKolumnyKPSprzedaz() => LoadCollection();

        /// <summary>
        /// Metoda umozliwajaca pobranie wartosci obiektu o podanym kluczu
        /// </summary>
        /// <param name="_itemKey">numer z kolumny Id</param>
        public IOpConstKolumnaKPSprzedaz? getItemByKey(int _itemKey) => (itemsDictionary.TryGetValue(_itemKey, out var _const)) ? _const : null;

        /// <summary>
        /// Walks the entries and compares both sides after current-culture ToUpper, so "abc"
        /// matches an entry named "Abc". The first match in enumeration order is returned. A null
        /// _itemName throws as soon as the loop reaches its first entry.
        /// </summary>
        public IOpConstKolumnaKPSprzedaz? getItemByName(string _itemName)
        {
            foreach (var itemKeyValue in itemsDictionary)
            {
                string nameToComparer = _itemName.ToUpper();
                if (itemKeyValue.Value.name.ToUpper() == nameToComparer)
                    return itemKeyValue.Value; // return object
            }
            return null; // retrun null when object not found
        }

        private void LoadCurrentResources()
        {
            resourcesDict.Clear();
            resourcesDict.Add(1, constKolumnyKPSprzedaz_Resources.Sprzedaz);
            resourcesDict.Add(2, constKolumnyKPSprzedaz_Resources.Pozostale);
            resourcesDict.Add(8, constKolumnyKPSprzedaz_Resources.Zaszlosci);
            resourcesDict.Add(0, constKolumnyKPSprzedaz_Resources.NieKsiegowac);
        }

        /// <summary>
        /// Keys 1, 2, 8 and 0 are each registered in LoadCurrentResources, so every TryGetValue
        /// below finds its text. A key used here but missing there would get a null name. Clear
        /// keeps a repeat call from tripping Add's duplicate-key exception.
        /// </summary>
        private void LoadCollection()
        {
            LoadCurrentResources();
            itemsDictionary.Clear();
            var key = 1;
            resourcesDict.TryGetValue(key, out var value);
            itemsDictionary.Add(key, new OpConstKolumnaKPSprzedaz(key, value));
            key = 2;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstKolumnaKPSprzedaz(key, value));
            key = 8;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstKolumnaKPSprzedaz(key, value));
            key = 0;
            resourcesDict.TryGetValue(key, out value);
            itemsDictionary.Add(key, new OpConstKolumnaKPSprzedaz(key, value));
        }


    }
}
