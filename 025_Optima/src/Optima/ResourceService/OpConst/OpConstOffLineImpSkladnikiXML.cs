/*
 * Builds a fixed, COM-visible catalogue of the items offered for XML import, arranged as a
 * two-level tree of dictionary groups and document groups. The constructor calls LoadCollection.
 * It first fills two lookup tables that map each item code to its localized name and description
 * from resource properties. Then it clears the item map and adds one entry per code under
 * sequential integer keys. Callers read the result through Count and getItemByKey, or directly
 * through the public itemsDictionary. The name and description tables are shared state that
 * LoadCollection depends on, so LoadCurrentResources must run before any entry is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Optima.ResourceService.OpConst
{
    /// <summary>
    /// COM clients create this class by the ProgId and see it through
    /// IOpConstOffLineImpSkladnikiXML, the default interface named in the attribute; the fixed Guid
    /// is the class identity COM uses for it.
    /// </summary>
    [System.Runtime.InteropServices.Guid("DA07DF3F-55E3-4984-A705-E6A440A83BF4")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(Optima.ResourceService.OpConst.IOpConstOffLineImpSkladnikiXML))]
    [System.Runtime.InteropServices.ProgId("Optima.ResourceService.OpConst.OffLineImpSkladnikiXML")]
    public class OpConstOffLineImpSkladnikiXML : IOpConstOffLineImpSkladnikiXML
    {
        /// <summary>
        /// Maps each item's sequential key, 1 to 29 after construction, to its item; the key always
        /// equals the lp passed to that item's constructor. As a public field it can be changed by
        /// any caller, and Count and getItemByKey see such changes.
        /// </summary>
        public Dictionary<int, IOpConstOffLineImpSkladnikXML> itemsDictionary = new Dictionary<int, IOpConstOffLineImpSkladnikXML>();

        #region Przetwarzanie informacji o składnikach do importu XML

        /// <summary>
        /// Maps an item code to its localized display name, for example "SLO.ATR" to the
        /// nazwa_Atrybuty resource string; LoadCurrentResources fills it and only LoadCollection
        /// reads it.
        /// </summary>
        private Dictionary<string, string> resourcesDictName = new Dictionary<string, string>();
        /// <summary>
        /// Maps an item code to its localized description, keyed by the same 29 codes as
        /// resourcesDictName so that each lookup in LoadCollection finds a value.
        /// </summary>
        private Dictionary<string, string> resourcesDictDesc = new Dictionary<string, string>();


        /// <summary>
        /// Builds the whole catalogue at once, so an instance is fully populated as soon as it
        /// exists and needs no further setup call.
        /// </summary>
        public OpConstOffLineImpSkladnikiXML()
        {
            // LoadCollection does all the work, including loading resources, so nothing else has
            // to run before the object is usable.
            LoadCollection();
        }

        /// <summary>
        /// Number of entries currently in itemsDictionary: 29 right after construction, made up of
        /// two roots plus 18 dictionary items and 9 document items.
        /// </summary>
        public int Count
        {
            get {
                return (this.itemsDictionary.Count);
            }
        }

        /// <summary>
        /// Looks up an item by its sequential key and returns null instead of throwing when the key
        /// is absent, e.g. 0 or 30 on a freshly built instance; key 1 gives the SLO root and key 20
        /// gives the DOK root.
        /// </summary>
        public IOpConstOffLineImpSkladnikXML getItemByKey(int _itemKey)
        {
            IOpConstOffLineImpSkladnikXML v;

            // TryGetValue does a single lookup and leaves v null on a miss, which the fallback
            // return below then reports explicitly.
            if (this.itemsDictionary.TryGetValue(_itemKey, out v))
            {
                return (v);
            }

            return (null);
        }

        /// <summary>
        /// Refills both code lookup tables from the resource properties. Each string is read at
        /// call time, so the tables hold whatever those properties return at that moment. It adds
        /// the same 29 codes to each table, in the same order that LoadCollection uses them.
        /// </summary>
        private void LoadCurrentResources()
        {
            // Clear is needed before the Adds because Dictionary.Add throws ArgumentException on
            // an existing key, which would happen if this method ran a second time on the same
            // instance.
            this.resourcesDictName.Clear();
            // Codes form a dotted hierarchy: a bare prefix such as SLO names a root, and SLO.xxx
            // names one of its children. LoadCollection looks up these exact strings, so a typo
            // here leaves the matching item with a null name.
            this.resourcesDictName.Add("SLO", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Słowniki);
            this.resourcesDictName.Add("SLO.ATR", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Atrybuty);
            this.resourcesDictName.Add("SLO.DDF", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Definicje_dokumentów);
            this.resourcesDictName.Add("SLO.KAT", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Kategorie);
            this.resourcesDictName.Add("SLO.ZAK", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Zaklady);
            this.resourcesDictName.Add("SLO.BNA", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Banki);
            this.resourcesDictName.Add("SLO.URZ", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Urzędy);
            this.resourcesDictName.Add("SLO.PRC", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Pracownicy);
            this.resourcesDictName.Add("SLO.WSP", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Wspólnicy);
            this.resourcesDictName.Add("SLO.BRA", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Rachunki_kasowe_bankowe);
            this.resourcesDictName.Add("SLO.FPL", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Formy_płatności);
            this.resourcesDictName.Add("SLO.KNT", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Kontrahenci);
            this.resourcesDictName.Add("SLO.WNA", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Waluty);
            this.resourcesDictName.Add("SLO.WKU", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Kursy);
            this.resourcesDictName.Add("SLO.WNO", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Notowania);
            this.resourcesDictName.Add("SLO.LOK", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Lokalizacje);
            this.resourcesDictName.Add("SLO.DZL", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Wydziały);
            this.resourcesDictName.Add("SLO.PRJ", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Projekty);
            this.resourcesDictName.Add("SLO.TWP", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Typy_wypłat);
            this.resourcesDictName.Add("DOK", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Dokumenty);
            this.resourcesDictName.Add("DOK.RVS", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Rejestr_sprzedaży_VAT);
            this.resourcesDictName.Add("DOK.RVZ", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Rejestr_zakupów_VAT);
            this.resourcesDictName.Add("DOK.WEWP", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Dokumenty_inne_przychodowe);
            this.resourcesDictName.Add("DOK.WEWR", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Dokumenty_inne_kosztowe);
            this.resourcesDictName.Add("DOK.LPL", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Listy_płac);
            this.resourcesDictName.Add("DOK.BRK", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Raporty_kasowe_bankowe);
            this.resourcesDictName.Add("DOK.PLA", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Płatności);
            this.resourcesDictName.Add("DOK.ROZ", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Rozliczenia);
            this.resourcesDictName.Add("DOK.KPN", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.nazwa_Kompensaty);

            // The description table repeats the name table's key list exactly. Adding a code to
            // one table and not the other would give that item a null value, because TryGetValue
            // sets its out value to null on a miss.
            this.resourcesDictDesc.Clear();
            this.resourcesDictDesc.Add("SLO", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Słowniki);
            this.resourcesDictDesc.Add("SLO.ATR", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Atrybuty);
            this.resourcesDictDesc.Add("SLO.DDF", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Definicje_dokumentów);
            this.resourcesDictDesc.Add("SLO.KAT", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Kategorie);
            this.resourcesDictDesc.Add("SLO.ZAK", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Zaklady);
            this.resourcesDictDesc.Add("SLO.BNA", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Banki);
            this.resourcesDictDesc.Add("SLO.URZ", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Urzędy);
            this.resourcesDictDesc.Add("SLO.PRC", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Pracownicy);
            this.resourcesDictDesc.Add("SLO.WSP", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Wspólnicy);
            this.resourcesDictDesc.Add("SLO.BRA", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Rachunki_kasowe_bankowe);
            this.resourcesDictDesc.Add("SLO.FPL", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Formy_płatności);
            this.resourcesDictDesc.Add("SLO.KNT", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Kontrahenci);
            this.resourcesDictDesc.Add("SLO.WNA", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Waluty);
            this.resourcesDictDesc.Add("SLO.WKU", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Kursy);
            this.resourcesDictDesc.Add("SLO.WNO", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Notowania);
            this.resourcesDictDesc.Add("SLO.LOK", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Lokalizacje);
            this.resourcesDictDesc.Add("SLO.DZL", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Wydziały);
            this.resourcesDictDesc.Add("SLO.PRJ", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Projekty);
            this.resourcesDictDesc.Add("SLO.TWP", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Typy_wypłat);
            this.resourcesDictDesc.Add("DOK", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Dokumenty);
            this.resourcesDictDesc.Add("DOK.RVS", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Rejestr_sprzedaży_VAT);
            this.resourcesDictDesc.Add("DOK.RVZ", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Rejestr_zakupów_VAT);
            this.resourcesDictDesc.Add("DOK.WEWP", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Dokumenty_inne_przychodowe);
            this.resourcesDictDesc.Add("DOK.WEWR", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Dokumenty_inne_kosztowe);
            this.resourcesDictDesc.Add("DOK.LPL", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Listy_płac);
            this.resourcesDictDesc.Add("DOK.BRK", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Raporty_kasowe_bankowe);
            this.resourcesDictDesc.Add("DOK.PLA", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Płatności);
            this.resourcesDictDesc.Add("DOK.ROZ", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Rozliczenia);
            this.resourcesDictDesc.Add("DOK.KPN", ResourceServer.Properties.constOffLineImpSkladnikiXML_Resources.opis_Kompensaty);
        }

        /// <summary>
        /// Creates every item in a fixed order: the SLO root, its 18 dictionary children, the DOK
        /// root, then its 9 document children. Each block looks up the name and description for
        /// currKey and adds one item whose key and lp are both the current lp value. Each item is
        /// also tied to its schema file name currKey + ".XML" and to the XML element names for the
        /// list and for a single record.
        /// </summary>
        private void LoadCollection()
        {
            string currKey;
            string name, desc;

            // Resources must be loaded before any TryGetValue below; otherwise the tables would be
            // empty and every item would get a null name and description.
            this.LoadCurrentResources();
            // Clearing first keeps keys unique, since the numbering always restarts at 1 and Add
            // would throw if earlier entries with those keys remained.
            this.itemsDictionary.Clear();
            // Running position counter that serves both as the dictionary key and as the item's
            // lp. It grows by one per item and ends at 30 after the last entry, which has key 29.
            int lp = 1;
            // Struktura to:
            // - klucz główny
            // - id składnika nadrzędnego - potrzebne do budowania drzewa i zaznaczania załorowanych
            // - code  - kod składnika
            // - name  - nazwa składnika
            // - description  - opis składnika
            // - schema       - nazwa schematu XSD
            // - node_name    - nazwa węzła przechowującego składniki
            // - record_name  - nazwa węzła przechowującego pojedynczy składnik
            // - level        - poziom drzewa
            // - dbType       - typ danych
            // - itemType     - typ składnika
            // -------------------------------------------

            currKey = "SLO";
            // TryGetValue overwrites name and desc on every call and sets them to null if the code
            // is missing, so a value from the previous block never carries over.
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            // Add evaluates its key argument lp before the constructor argument lp++, so both get
            // the same value: here key 1 and lp 1, after which lp is 2. This root has parentID -3,
            // level 1 and itemType -1, with an empty schema and empty node names.
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -3, currKey, name, desc,
                                                        ""/*schema*/,
                                                        ""/*node_name*/,
                                                        ""/*record_name*/, 1, 3, -1));

            // Dictionary children carry parentID -1, which matches the SLO root's itemType of -1,
            // not its key of 1; level 2 places them one step below the root. Every entry in this
            // method passes dbType 3.
            currKey = "SLO.ATR";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "ATRYBUTY", "ATRYBUT", 2, 3, 0));

            // Node and record names come as a list/record pair for each code, e.g.
            // DEFINICJE_DOKUMENTOW holding DEFINICJA_DOKUMENTU entries; this entry gets key 3.
            currKey = "SLO.DDF";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "DEFINICJE_DOKUMENTOW", "DEFINICJA_DOKUMENTU", 2, 3, 1));

            // Unlike its siblings, SLO.KAT gets a schema file name but empty node and record
            // names.
            currKey = "SLO.KAT";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "", "", 2, 3, 2));

            // itemType does not follow the key: SLO.ZAK, at key 5, gets 33 while its neighbours
            // get 2 and 3. Item types must therefore be taken from these literals, not computed
            // from position.
            currKey = "SLO.ZAK";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "ZAKLADY", "ZAKLAD", 2, 3, 33));

            currKey = "SLO.BNA";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "BANKI", "BANK", 2, 3, 3));

            currKey = "SLO.URZ";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "URZEDY", "URZAD", 2, 3, 4));

            currKey = "SLO.PRC";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "PRACOWNICY", "PRACOWNIK", 2, 3, 5));

            currKey = "SLO.WSP";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "WSPOLNICY", "WSPOLNIK", 2, 3, 6));

            currKey = "SLO.BRA";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "RACHUNKI_KB", "RACHUNEK_KB", 2, 3, 7));

            currKey = "SLO.FPL";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "FORMY_PLATNOSCI", "FORMA_PLATNOSCI", 2, 3, 8));

            currKey = "SLO.KNT";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "KONTRAHENCI", "KONTRAHENT", 2, 3, 9));

            currKey = "SLO.WNA";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "WALUTY", "WALUTA", 2, 3, 10));

            currKey = "SLO.WKU";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "KURSY_WALUT", "KURS_WALUTY", 2, 3, 11));

            currKey = "SLO.WNO";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "NOTOWANIA_WALUT", "NOTOWANIE_WALUTY", 2, 3, 12));

            currKey = "SLO.LOK";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "LOKALIZACJE", "LOKALIZACJA", 2, 3, 13));

            currKey = "SLO.DZL";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "WYDZIALY", "WYDZIAL", 2, 3, 14));

            currKey = "SLO.PRJ";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "PROJEKTY", "PROJEKT", 2, 3, 15));

            // Last dictionary item, with key 19; the next entry starts the second branch at key
            // 20.
            currKey = "SLO.TWP";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -1, currKey, name, desc,
                                                        currKey + ".XML", "TYPY_WYPLAT", "TYP_WYPLATY", 2, 3, 16));

            // Second root, with key 20. It has parentID -3 and level 1 like SLO, but itemType -2,
            // which is the parentID given to every document child below.
            currKey = "DOK";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -3, currKey, name, desc,
                                                        ""/*schema*/,
                                                        ""/*node_name*/,
                                                        ""/*record_name*/, 1, 3, -2));

            // Document children use parentID -2 and item types between 21 and 32, with gaps at 23,
            // 26 and 27, so the numbers here can't be inferred from order either.
            currKey = "DOK.RVS";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            // The schema name is built from the code, giving "DOK.RVS.XML" here; the two element
            // names are a plural list node and a singular record node.
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "REJESTRY_SPRZEDAZY_VAT", "REJESTR_SPRZEDAZY_VAT", 2, 3, 21));

            currKey = "DOK.RVZ";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "REJESTRY_ZAKUPU_VAT", "REJESTR_ZAKUPU_VAT", 2, 3, 22));

            // DOK.WEWP and DOK.WEWR, with keys 23 and 24, take item types 24 and 25. Here item
            // type and key differ by one, so even within this branch the two numbers are
            // independent.
            currKey = "DOK.WEWP";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "DOKUMENTY_INNE_PRZYCHOD", "DOKUMENT_INNY_PRZYCHOD", 2, 3, 24));

            currKey = "DOK.WEWR";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "DOKUMENTY_INNE_ROZCHOD", "DOKUMENT_INNY_ROZCHOD", 2, 3, 25));

            // DOK.LPL has key 25 but itemType 28; from here on item types run from 28 to 32 while
            // keys run from 25 to 29.
            currKey = "DOK.LPL";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "LISTY_PLAC", "LISTA_PLAC", 2, 3, 28));

            currKey = "DOK.BRK";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "RAPORTY_KB", "RAPORT_KB", 2, 3, 29));

            currKey = "DOK.PLA";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "PLATNOSCI", "PLATNOSC", 2, 3, 30));

            currKey = "DOK.ROZ";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "ROZLICZENIA", "ROZLICZENIE", 2, 3, 31));

            // Final entry, with key 29 and itemType 32. A new item added after it would take key
            // 30 and needs its code in both resource tables first.
            currKey = "DOK.KPN";
            this.resourcesDictName.TryGetValue(currKey, out name);
            this.resourcesDictDesc.TryGetValue(currKey, out desc);
            this.itemsDictionary.Add(lp,
                       new OpConstOffLineImpSkladnikXML(lp++, -2, currKey, name, desc,
                                                        currKey + ".XML", "KOMPENSATY", "KOMPENSATA", 2, 3, 32));
        }

        #endregion
    }
}
