/*
 * Builds fixed, COM-exposed lookup tables that map integer codes to display names read from
 * resource classes, plus the small value objects stored in them. Each collection's constructor
 * calls LoadCollection, which first fills the private resourcesDict (code to text) and then builds
 * the public itemsDictionary, creating one item per code with the text found for that code.
 * Callers then read entries through getItemByKey or getItemByName. The reporting-period collection
 * can also take its texts from the pl-PL culture instead of the resource class properties, either
 * at construction or through a later reload. The bank-format element type holds extra formatting
 * defaults and sorts by name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst {

    #region OpConstKolumnyKPZakup
    /// <summary>klasa reprezentująca kolekcję OpConstKolumnyKPZakup</summary>
    [Guid("9B2A5A13-C2A8-4F50-9AFE-75576C647500")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstKolumnyKPZakup))]
    [ProgId("Optima.ResourceService.OpConst.KolumnyKPZakup")]
    public class OpConstKolumnyKPZakup : IOpConstKolumnyKPZakup {

        #region fields
        /// <summary>kolekcja obiektów typu OpConstKolumnaKPZakup</summary>
        public Dictionary<int, IOpConstKolumnaKPZakup> itemsDictionary = new Dictionary<int, IOpConstKolumnaKPZakup>();
        
        /// <summary>słownik stringów z wszystkimi napisami wymaganymi dla elementów kolekcji z bieżącego zasobu</summary>
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();
        #endregion

        #region constructors
        /// <summary>konstruktor inicjalizujący kolekcję OpConstKolumnyKPZakup</summary>
        public OpConstKolumnyKPZakup() {
            // The table is filled once, here. Names are read from the resource properties at this
            // moment, and this class has no public reload, so later changes to the culture or
            // resources do not reach an existing instance.
            LoadCollection();
        }
        #endregion

        #region methods public

        /// <summary>zwraca obiekt OpConstKolumnaKPZakup o zadanym kluczu</summary>
        /// <param name="_itemKey">klucz (UniqueID)</param>
        public IOpConstKolumnaKPZakup getItemByKey(int _itemKey) {
            // A missing key returns null rather than throwing KeyNotFoundException. For example,
            // keys 1 and 2 are never added by LoadCollection, so getItemByKey(1) returns null.
            if (itemsDictionary.TryGetValue(_itemKey, out IOpConstKolumnaKPZakup val)) { return val; } else return null;
        }
        
        /// <summary>zwraca obiekt OpConstKolumnaKPZakup o zadanej nazwie </summary>
        /// <param name="_itemName">nazwa (Name)</param>
        public IOpConstKolumnaKPZakup getItemByName(string _itemName) {
            // The search walks every entry, because the dictionary is keyed by code and has no
            // index by name. Cost grows with the table size.
            foreach (var itm in itemsDictionary) {
                // Both sides are upper-cased with the current culture, so "towary" and "TOWARY"
                // match. _itemName must not be null, and every stored name must be non-null, or
                // ToUpper throws NullReferenceException. A name left null by LoadCollection
                // therefore makes this search throw when the loop reaches that entry. The first
                // matching entry found during enumeration is returned.
                if (itm.Value.name.ToUpper() == _itemName.ToUpper()) { return itm.Value; }
            }
            // Reached when no name matches. An empty _itemName also ends here unless some entry's
            // name is empty too.
            return null;
        }
        #endregion

        #region methods private

        /// <summary>(re)Ładuje słownik wyników załadowany z bieżącego zasobu </summary>
        private void LoadCurrentResources() {
            // Clearing first matters because Dictionary.Add throws ArgumentException on a key that
            // is already present, so a second load without Clear would fail on key 3.
            resourcesDict.Clear();
            // The keys used here must be the same ids that LoadCollection asks for. This table
            // uses 3 through 12 and then 0, with no 1 or 2.
            resourcesDict.Add(3, ResourceServer.Properties.constKolumnyKPZakup_Resources.Towary);
            resourcesDict.Add(4, ResourceServer.Properties.constKolumnyKPZakup_Resources.Uboczne);
            resourcesDict.Add(5, ResourceServer.Properties.constKolumnyKPZakup_Resources.Reklama);
            resourcesDict.Add(6, ResourceServer.Properties.constKolumnyKPZakup_Resources.Wynagrodzenia);
            resourcesDict.Add(7, ResourceServer.Properties.constKolumnyKPZakup_Resources.Inne);
            resourcesDict.Add(8, ResourceServer.Properties.constKolumnyKPZakup_Resources.Zaszlosci);
            resourcesDict.Add(9, ResourceServer.Properties.constKolumnyKPZakup_Resources.Towary_i_KosztyBR);
            resourcesDict.Add(10, ResourceServer.Properties.constKolumnyKPZakup_Resources.Uboczne_i_KosztyBR);
            resourcesDict.Add(11, ResourceServer.Properties.constKolumnyKPZakup_Resources.Wynagrodzenia_i_KosztyBR);
            resourcesDict.Add(12, ResourceServer.Properties.constKolumnyKPZakup_Resources.Inne_i_KosztyBR);
            // Key 0 is added last, but insertion order does not affect lookup by key.
            resourcesDict.Add(0, ResourceServer.Properties.constKolumnyKPZakup_Resources.NieKsiegowac);
        }

        /// <summary>(re)Tworzy kolekcję OpConstKolumnyKPZakup </summary>
        private void LoadCollection() {
            
            // This must run before the items are built, because each item's name is read from
            // resourcesDict.
            LoadCurrentResources();

            // Cleared so that Add cannot throw on a key left from an earlier fill. The dictionary
            // object itself is kept, so code holding a reference to itemsDictionary sees the new
            // contents.
            itemsDictionary.Clear();
            // _name is reused for every id. TryGetValue overwrites it each time, setting it to
            // null when the id has no resource entry, so no earlier name carries over.
            int _id = 3; string _name;
            // A failed lookup is not checked. An id missing from resourcesDict yields an item
            // whose name is null instead of an error.
            resourcesDict.TryGetValue(_id, out _name);
            // The item's own id and its dictionary key are the same value, so getItemByKey(3)
            // returns the item built with id 3.
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 4; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 5; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 6; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 7; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 8; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 9; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 10; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 11; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            _id = 12; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
            // Id 0 is handled last, matching its position in LoadCurrentResources. Every id here
            // must be distinct, or Add throws ArgumentException.
            _id = 0; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstKolumnaKPZakup(_id, _name));
        }
        #endregion

    }
    #endregion

    #region OpConstStatusKontrahenta
    /// <summary>klasa reprezentująca element OpConstStatusKontrahenta</summary>
    [Guid("C688531D-3CD8-4eaf-9C74-AF317B3B0152")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstStatusKontrahenta))]
    [ProgId("Optima.ResourceService.OpConst.StatusKontrahenta")]
    public class OpConstStatusKontrahenta : IOpConstStatusKontrahenta {

        #region properties
        /// <summary>ID wartości w tabeli</summary>
        public int code { get; set; }

        /// <summary>Nazwa wartości w tabeli</summary>
        public string name { get; set; }
		#endregion

        #region constructors
		/// <summary>konstruktor inicjalizujący</summary>
        /// <param name="_code">ID wartości w tabeli</param>
        /// <param name="_name">Nazwa wartości w tabeli</param>
        public OpConstStatusKontrahenta(int _code, string _name) {
            // A plain value holder. The owning collection passes the same id it uses as the
            // dictionary key, so code matches that key for every item it builds. Both properties
            // have public setters, so a caller can change an item after it is stored.
            code = _code;
            name = _name;
        }
        #endregion

    }
    #endregion

    #region OpConstStatusyKontrahenta
    /// <summary>klasa reprezentująca kolekcję OpConstStatusyKontrahenta</summary>
    [Guid("9E5093E7-B3E4-4a02-B11B-78014B07CC9F")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstStatusyKontrahenta))]
    [ProgId("Optima.ResourceService.OpConst.StatusyKontrahenta")]
    public class OpConstStatusyKontrahenta : IOpConstStatusyKontrahenta {

        #region fields
        /// <summary>kolekcja obiektów typu OpConstStatusKontrahenta</summary>
        public Dictionary<int, IOpConstStatusKontrahenta> itemsDictionary = new Dictionary<int, IOpConstStatusKontrahenta>();
        
        /// <summary>słownik stringów z wszystkimi napisami wymaganymi dla elementów kolekcji z bieżącego zasobu</summary>
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();
        #endregion

        #region constructors
        /// <summary>konstruktor inicjalizujący kolekcję OpConstStatusyKontrahenta</summary>
        public OpConstStatusyKontrahenta() {
            // As with the other collections, the names are captured when the object is built.
            // There is no public way to refresh them afterwards.
            LoadCollection();
        }
        #endregion

        #region methods public

        /// <summary>zwraca obiekt OpConstStatusKontrahenta o zadanym kluczu</summary>
        /// <param name="_itemKey">klucz (UniqueID)</param>
        public IOpConstStatusKontrahenta getItemByKey(int _itemKey) {
            // Returns null for any code outside 0 to 10, which are the only keys LoadCollection
            // adds.
            if (itemsDictionary.TryGetValue(_itemKey, out IOpConstStatusKontrahenta val)) { return val; } else return null;
        }

        /// <summary>zwraca obiekt OpConstStatusKontrahenta o zadanej nazwie </summary>
        /// <param name="_itemName">nazwa (Name)</param>
        public IOpConstStatusKontrahenta getItemByName(string _itemName) {
            // Performs the same linear, case-insensitive scan as in the other collections. It
            // needs a non-null argument and non-null stored names.
            foreach (var itm in itemsDictionary) {
                if (itm.Value.name.ToUpper() == _itemName.ToUpper()) { return itm.Value; }
            }
            // Null signals that no status has that name.
            return null;
        }
        #endregion

        #region methods private

        /// <summary>(re)Ładuje słownik wyników załadowany z bieżącego zasobu </summary>
        private void LoadCurrentResources() {
            // Cleared before refilling for the same duplicate-key reason as in the other
            // collections.
            resourcesDict.Clear();
            // The codes cover 0 through 10 exactly once but are added out of numeric order (0, 5,
            // 3, 4, 10, 1, 2, 6, 7, 8, 9). Lookup is by key, so this order has no effect on
            // results.
            resourcesDict.Add(0, ResourceServer.Properties.constStatusyKontrahenta_Resources.Krajowy);
            resourcesDict.Add(5, ResourceServer.Properties.constStatusyKontrahenta_Resources.Podatnikiem_jest_nabywca);
            resourcesDict.Add(3, ResourceServer.Properties.constStatusyKontrahenta_Resources.Wewnątrzunijny);
            resourcesDict.Add(4, ResourceServer.Properties.constStatusyKontrahenta_Resources.Wewnątrzunijny_trójstronny);
            resourcesDict.Add(10, ResourceServer.Properties.constStatusyKontrahenta_Resources.ProceduraOSS);
            resourcesDict.Add(1, ResourceServer.Properties.constStatusyKontrahenta_Resources.Pozaunijny);
            resourcesDict.Add(2, ResourceServer.Properties.constStatusyKontrahenta_Resources.Pozaunijny_zwroty_VAT);
            resourcesDict.Add(6, ResourceServer.Properties.constStatusyKontrahenta_Resources.Poza_terytorium_kraju);
            resourcesDict.Add(7, ResourceServer.Properties.constStatusyKontrahenta_Resources.Poza_terytorium_kraju_stawka_NP);
            resourcesDict.Add(8, ResourceServer.Properties.constStatusyKontrahenta_Resources.Wewnątrzunijny_Podatnikiem_jest_nabywca);
            resourcesDict.Add(9, ResourceServer.Properties.constStatusyKontrahenta_Resources.Pozaunijny_Podatnikiem_jest_nabywca);
        }

        /// <summary>(re)Tworzy kolekcję OpConstStatusyKontrahenta </summary>
        private void LoadCollection() {
            
            // The resources are loaded first so that every id below finds its text.
            LoadCurrentResources();

            // Emptying the dictionary keeps a repeated load from failing on existing keys.
            itemsDictionary.Clear();
            // The ids follow the same sequence as in LoadCurrentResources, so each resource entry
            // has a matching item.
            int _id = 0; string _name;
            // When an id has no text, _name becomes null and the item is still added.
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 5; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 3; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 4; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 10; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 1; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 2; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 6; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 7; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 8; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
            _id = 9; 
            resourcesDict.TryGetValue(_id, out _name);
            // After this step the table holds 11 entries, one for each code from 0 to 10.
            itemsDictionary.Add(_id, new OpConstStatusKontrahenta(_id, _name));
        }
        #endregion

    }
    #endregion

    #region OpConstIzbaCelna
    /// <summary>klasa reprezentująca element OpConstIzbaCelna</summary>
    [Guid("934E0524-E2E5-450e-8D1F-10001E21321C")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstIzbaCelna))]
    [ProgId("Optima.ResourceService.OpConst.IzbaCelna")]
    public class OpConstIzbaCelna : IOpConstIzbaCelna {

        #region properties
        /// <summary>ID wartości w tabeli</summary>
        public int code { get; set; }

        /// <summary>Nazwa wartości w tabeli</summary>
        public string name { get; set; }
		#endregion

        #region constructors
		/// <summary>konstruktor inicjalizujący</summary>
        /// <param name="_code">ID wartości w tabeli</param>
        /// <param name="_name">Nazwa wartości w tabeli</param>
        public OpConstIzbaCelna(int _code, string _name) {
            // The code is the numeric key the owning collection uses for this entry, copied
            // unchanged.
            code = _code;
            name = _name;
        }
        #endregion

    }
    #endregion

    #region OpConstIzbyCelne
    /// <summary>klasa reprezentująca kolekcję OpConstIzbyCelne</summary>
    [Guid("3B7FAC04-BF54-48bc-BB1C-1614DF7A8C96")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstIzbyCelne))]
    [ProgId("Optima.ResourceService.OpConst.IzbyCelne")]
    public class OpConstIzbyCelne : IOpConstIzbyCelne {

        #region fields
        /// <summary>kolekcja obiektów typu OpConstIzbaCelna</summary>
        public Dictionary<int, IOpConstIzbaCelna> itemsDictionary = new Dictionary<int, IOpConstIzbaCelna>();
        
        /// <summary>słownik stringów z wszystkimi napisami wymaganymi dla elementów kolekcji z bieżącego zasobu</summary>
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();
        #endregion

        #region constructors
        /// <summary>konstruktor inicjalizujący kolekcję OpConstIzbyCelne</summary>
        public OpConstIzbyCelne() {
            // Builds all 16 entries at construction from the resource properties available at that
            // time.
            LoadCollection();
        }
        #endregion

        #region methods public

        /// <summary>zwraca obiekt OpConstIzbaCelna o zadanym kluczu</summary>
        /// <param name="_itemKey">klucz (UniqueID)</param>
        public IOpConstIzbaCelna getItemByKey(int _itemKey) {
            // The keys are multiples of 10000 from 300000 to 450000. Any other value, such as
            // 305000, returns null.
            if (itemsDictionary.TryGetValue(_itemKey, out IOpConstIzbaCelna val)) { return val; } else return null;
        }

        /// <summary>zwraca obiekt OpConstIzbaCelna o zadanej nazwie </summary>
        /// <param name="_itemName">nazwa (Name)</param>
        public IOpConstIzbaCelna getItemByName(string _itemName) {
            // A linear scan comparing upper-cased names. A null argument or a null stored name
            // throws.
            foreach (var itm in itemsDictionary) {
                if (itm.Value.name.ToUpper() == _itemName.ToUpper()) { return itm.Value; }
            }
            // Null when no entry's name matches.
            return null;
        }
        #endregion

        #region methods private

        /// <summary>(re)Ładuje słownik wyników załadowany z bieżącego zasobu </summary>
        private void LoadCurrentResources() {
            // The keys step by 10000 from 300000 to 450000, for 16 values in all. 340000 and
            // 380000 are added at the end rather than in numeric order, which does not affect
            // lookups.
            resourcesDict.Clear();
            resourcesDict.Add(300000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Białej_Podlaskiej);
            resourcesDict.Add(310000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Białymstoku);
            resourcesDict.Add(320000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Gdyni);
            resourcesDict.Add(330000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Katowicach);
            resourcesDict.Add(350000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Krakowie);
            resourcesDict.Add(360000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Łodzi);
            resourcesDict.Add(370000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Olsztynie);
            resourcesDict.Add(390000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Poznaniu);
            resourcesDict.Add(400000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Przemyślu);
            resourcesDict.Add(410000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Rzepinie);
            resourcesDict.Add(420000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Szczecinie);
            resourcesDict.Add(430000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Toruniu);
            resourcesDict.Add(440000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Warszawie);
            resourcesDict.Add(450000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_we_Wrocławiu);
            resourcesDict.Add(340000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Kielcach);
            resourcesDict.Add(380000, ResourceServer.Properties.constIzbyCelne_Resources.Izba_Celna_w_Opolu);
        }

        /// <summary>(re)Tworzy kolekcję OpConstIzbyCelne </summary>
        private void LoadCollection() {
            
            // The texts must be present before the items are created from them.
            LoadCurrentResources();

            // Reset so that each id can be added again without ArgumentException.
            itemsDictionary.Clear();
            // Each id is repeated exactly as in LoadCurrentResources. A typo in either place would
            // leave an item with a null name, not an error.
            int _id = 300000; string _name;
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 310000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 320000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 330000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 350000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 360000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 370000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 390000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 400000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 410000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 420000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 430000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 440000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 450000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            _id = 340000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
            // This is the last of the 16 entries. After it, itemsDictionary and resourcesDict hold
            // the same set of keys.
            _id = 380000; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstIzbaCelna(_id, _name));
        }
        #endregion

    }
    #endregion

    #region OpConstOkresRaportowKB
    /// <summary>klasa reprezentująca element OpConstOkresRaportowKB</summary>
    [Guid("BD5C44E9-2D26-41c2-B6A7-1FFFC04C82E8")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstOkresRaportowKB))]
    [ProgId("Optima.ResourceService.OpConst.OkresRaportowKB")]
    public class OpConstOkresRaportowKB : IOpConstOkresRaportowKB {

        #region properties
        /// <summary>ID wartości w tabeli</summary>
        public int number { get; set; }

        /// <summary>Nazwa wartości w tabeli</summary>
        public string name { get; set; }
		#endregion

        #region constructors
		/// <summary>konstruktor inicjalizujący</summary>
        /// <param name="_number">ID wartości w tabeli</param>
        /// <param name="_name">Nazwa wartości w tabeli</param>
        public OpConstOkresRaportowKB(int _number, string _name) {
            // The code is stored as number here, not code. The owning collection passes the same
            // value it uses as the key.
            number = _number;
            name = _name;
        }
        #endregion

    }
    #endregion

    #region OpConstOkresyRaportowKB
    /// <summary>klasa reprezentująca kolekcję OpConstOkresyRaportowKB</summary>
    [Guid("EFF3539C-0DFB-4792-B55D-EFC4066E97E7")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstOkresyRaportowKB))]
    [ProgId("Optima.ResourceService.OpConst.OkresyRaportowKB")]
    public class OpConstOkresyRaportowKB : IOpConstOkresyRaportowKB {

        #region fields
        /// <summary>kolekcja obiektów typu OpConstOkresRaportowKB</summary>
        public Dictionary<int, IOpConstOkresRaportowKB> itemsDictionary = new Dictionary<int, IOpConstOkresRaportowKB>();
        
        /// <summary>słownik stringów z wszystkimi napisami wymaganymi dla elementów kolekcji z bieżącego zasobu</summary>
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();
        #endregion

        #region constructors
        /// <summary>konstruktor inicjalizujący kolekcję OpConstOkresyRaportowKB</summary>
        public OpConstOkresyRaportowKB() {
            // The default path reads texts through the resource class properties, the same way the
            // other collections do.
            LoadCollection(false);
        }

        ///<summary>konstruktor inicjalizujący kolekcję OpConstOkresyRaportowKB. parametr _forceDefaultLanguage - jeżeli ustawiony na true - napisy są wczytywane z zasobu domyślnego (pl-PL) zamiast z bieżącej kultury</summary>
        public OpConstOkresyRaportowKB(bool _forceDefaultLanguage) {
            // Passing true takes the texts from the pl-PL culture through the ResourceManager.
            // Passing false behaves like the parameterless constructor.
            LoadCollection(_forceDefaultLanguage);
        }

        ///<summary>Ponownie wczytuje obiekty kolekcji z zasobu domyślnego (pl-PL)</summary>
        public void ReloadCollectionWithDefaultResources() {
            // Rebuilds the table in place with pl-PL texts. Items fetched earlier keep their old
            // names because new item objects replace them in the same dictionary. There is no
            // matching public reload back to the resource properties.
            LoadCollection(true);
        }
        #endregion

        #region methods public

        /// <summary>zwraca obiekt OpConstOkresRaportowKB o zadanym kluczu</summary>
        /// <param name="_itemKey">klucz (UniqueID)</param>
        public IOpConstOkresRaportowKB getItemByKey(int _itemKey) {
            // Valid keys are 0 through 4. Anything else returns null.
            if (itemsDictionary.TryGetValue(_itemKey, out IOpConstOkresRaportowKB val)) { return val; } else return null;
        }

        /// <summary>zwraca obiekt OpConstOkresRaportowKB o zadanej nazwie </summary>
        /// <param name="_itemName">nazwa (Name)</param>
        public IOpConstOkresRaportowKB getItemByName(string _itemName) {
            // A case-insensitive linear scan. Because the texts depend on how the table was
            // loaded, the same name may match after one load and not after another.
            foreach (var itm in itemsDictionary) {
                if (itm.Value.name.ToUpper() == _itemName.ToUpper()) { return itm.Value; }
            }
            // Null when no period has that name.
            return null;
        }
        #endregion

        #region methods private

        /// <summary>(re)Ładuje słownik wyników załadowany z bieżącego zasobu </summary>
        private void LoadCurrentResources() {
            // Cleared so the Add calls cannot collide with keys from a previous load.
            resourcesDict.Clear();
            // Keys 0 to 4 are contiguous and must match the ids in LoadCollection and the resource
            // names in LoadDefaultResources.
            resourcesDict.Add(0, ResourceServer.Properties.constOkresyRaportowKB_Resources.Niestandardowy);
            resourcesDict.Add(1, ResourceServer.Properties.constOkresyRaportowKB_Resources.Dzienny);
            resourcesDict.Add(2, ResourceServer.Properties.constOkresyRaportowKB_Resources.Tygodniowy);
            resourcesDict.Add(3, ResourceServer.Properties.constOkresyRaportowKB_Resources.Dekadowy);
            resourcesDict.Add(4, ResourceServer.Properties.constOkresyRaportowKB_Resources.Miesięczny);
        }

        /// <summary>wczytuje słownik wyników załadowany z zasobu domyślnego (projektu)</summary>
        private void LoadDefaultResources() {
            // Cleared first because the table may already hold texts from an earlier load in
            // either mode.
            resourcesDict.Clear();
            // The culture is built on each call. If no pl-PL resources exist, ResourceManager
            // falls back to the neutral resources.
            CultureInfo _culture = new CultureInfo("pl-PL");
            // Takes the same ResourceManager that backs the resource class properties, so both
            // load paths read one resource set and differ only in the culture requested.
            ResourceManager _rm = ResourceServer.Properties.constOkresyRaportowKB_Resources.ResourceManager;
            // The string keys must match the resource names exactly, including Polish letters as
            // in "Miesięczny". GetString returns null for an unknown name, which would yield an
            // item with a null name.
            resourcesDict.Add(0, _rm.GetString("Niestandardowy", _culture));
            resourcesDict.Add(1, _rm.GetString("Dzienny", _culture));
            resourcesDict.Add(2, _rm.GetString("Tygodniowy", _culture));
            resourcesDict.Add(3, _rm.GetString("Dekadowy", _culture));
            resourcesDict.Add(4, _rm.GetString("Miesięczny", _culture));
        }

        /// <summary>(re)Tworzy kolekcję OpConstOkresyRaportowKB </summary>
        /// <param name="_forceDefaultLanguage">jeżeli ustawiony na true - napisy są wczytywane z zasobu domyślnego (pl-PL) zamiast z bieżącej kultury</param>
        private void LoadCollection(bool _forceDefaultLanguage) {
            
            // This is the only switch between the two sources. The item-building steps below are
            // the same for both.
            if (!_forceDefaultLanguage) {
                LoadCurrentResources(); }
            else {
                LoadDefaultResources(); }

            // Reuses the same dictionary instance, so references to itemsDictionary stay valid
            // across reloads.
            itemsDictionary.Clear();
            // As in the other collections, _name is overwritten on each lookup and becomes null
            // for an id without text.
            int _id = 0; string _name;
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstOkresRaportowKB(_id, _name));
            _id = 1; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstOkresRaportowKB(_id, _name));
            _id = 2; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstOkresRaportowKB(_id, _name));
            _id = 3; 
            resourcesDict.TryGetValue(_id, out _name);
            itemsDictionary.Add(_id, new OpConstOkresRaportowKB(_id, _name));
            _id = 4; 
            resourcesDict.TryGetValue(_id, out _name);
            // After this step the table holds five entries, keyed 0 through 4.
            itemsDictionary.Add(_id, new OpConstOkresRaportowKB(_id, _name));
        }
        #endregion

    }
    #endregion

    #region OpConstBnkFormatyRodzajElementu
    /// <summary>klasa reprezentująca element OpConstBnkFormatyRodzajElementu</summary>
    [Guid("72CA481A-C2A1-4143-B8AC-011FDF0A016A")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IOpConstBnkFormatyRodzajElementu))]
    [ProgId("Optima.ResourceService.OpConst.OpConstBnkFormatyRodzajElementu")]
    public class OpConstBnkFormatyRodzajElementu : IOpConstBnkFormatyRodzajElementu, IComparable<IOpConstBnkFormatyRodzajElementu> {

        #region properties
        /// <summary>ID elementu w tabeli bnkformatyrodzajelementu</summary>
        public int number { get; set; }

        /// <summary>Nazwa elementu w tabeli bnkformatyrodzajelementu</summary>
        public string name { get; set; }

        /// <summary>Domyślne formatowanie elementu</summary>
        public int defaultType { get; set; }

        /// <summary>Domyślna szerokość elementu</summary>
        public int defaultWidth { get; set; }

        /// <summary>Wymagany</summary>
        public bool isRequired { get; set; }

        /// <summary>Pole wartości ma być edytowalne</summary>
        public bool isValueEditable { get; set; }
		#endregion

        #region constructors
		/// <summary>konstruktor inicjalizujący</summary>
        /// <param name="_number">ID elementu w tabeli bnkformatyrodzajelementu</param>
        /// <param name="_name">Nazwa elementu w tabeli bnkformatyrodzajelementu</param>
        /// <param name="_defaultType">Domyślne formatowanie elementu</param>
        /// <param name="_defaultWidth">Domyślna szerokość elementu</param>
        /// <param name="_isRequired">Wymagany</param>
        /// <param name="_isValueEditable">Pole wartości ma być edytowalne</param>
        public OpConstBnkFormatyRodzajElementu(int _number, string _name, int _defaultType, int _defaultWidth, bool _isRequired, bool _isValueEditable) {
            // Only copies the values; none is checked. The values come from the caller, since this
            // type holds no lookup logic of its own.
            number = _number;
            name = _name;
            defaultType = _defaultType;
            defaultWidth = _defaultWidth;
            // isRequired and isValueEditable are stored independently, so a required element may
            // still be non-editable.
            isRequired = _isRequired;
            isValueEditable = _isValueEditable;
        }
        #endregion

        #region methods public
        ///<summary>metoda używana przez .Sort() do sortowania obiektów, do porównywania obiektów w kolekcji używa name</summary>
        ///<param name="other">drugi obiekt do porównania</param>
        public int CompareTo(IOpConstBnkFormatyRodzajElementu other) {
            // Ordering depends only on name, using string.CompareTo, which compares under the
            // current culture. For example, "B" against "A" gives a positive result, so "A" sorts
            // first. The number and default values play no part. Elements with equal names compare
            // as 0 even when their numbers differ. A null name on this object, or a null other,
            // throws NullReferenceException.
            return name.CompareTo(other.name);
        }
        #endregion

    }
    #endregion
}
