/*
 * Builds a table of element kinds used in bank formats. Each kind has an integer id, a display
 * name taken from localized resources, and fixed numeric and boolean settings. The table is
 * exposed to COM clients. A constructor or ReloadCollectionWithDefaultResources calls
 * LoadCollection. LoadCollection first fills resourcesDict with id-to-name strings, in either the
 * current or the pl-PL culture. It then builds one element per id, sorts the elements and stores
 * them in itemsDictionary. getItemByKey and getItemByName only read itemsDictionary, so they see
 * whatever the most recent load produced.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Optima.ResourceService.OpConst
{
    /// <summary>
    /// COM clients use the fixed Guid and ProgId to create this class, so changing either one
    /// breaks callers that are already registered. ComDefaultInterface makes
    /// IOpConstBnkFormatyRodzajeElementow the interface those clients receive by default.
    /// </summary>
    [ComVisible(true)]
    [Guid("66898E6F-1A6C-4c4d-BE38-B02545B76279")]
    [ProgId("Optima.ResourceService.OpConst.OpConstBnkFormatyRodzajeElementow")]
    [ComDefaultInterface(typeof(IOpConstBnkFormatyRodzajeElementow))]
    public class OpConstBnkFormatyRodzajeElementow : IOpConstBnkFormatyRodzajeElementow
    {
        /// <summary>
        /// Holds the loaded elements, keyed by id. LoadCollection clears and refills it on every
        /// load, adding entries in sorted order. Because the field is public, outside code can read
        /// or change it directly. getItemByName returns the first match in this dictionary's
        /// enumeration.
        /// </summary>
        public Dictionary<int, IOpConstBnkFormatyRodzajElementu> itemsDictionary =
            new Dictionary<int, IOpConstBnkFormatyRodzajElementu>();

        /// <summary>
        /// Maps each id to its display name for the current load. Only LoadCollection reads it,
        /// right after one of the two loaders has refilled it.
        /// </summary>
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();

        /// <summary>
        /// COM creation needs a public parameterless constructor. This one loads names in the
        /// current culture and includes element 30.
        /// </summary>
        public OpConstBnkFormatyRodzajeElementow()
        {
            LoadCollection(false, false);
        }

        /// <summary>
        /// Passes both flags straight to LoadCollection. For example, (true, true) gives pl-PL
        /// names and leaves out element 30, so 56 of the 57 ids are loaded.
        /// </summary>
        public OpConstBnkFormatyRodzajeElementow(bool _forceDefaultLanguage, bool _noBZWBKChecksum)
        {
            LoadCollection(_forceDefaultLanguage, _noBZWBKChecksum);
        }

        /// <summary>
        /// Always uses the pl-PL names and rebuilds both dictionaries with new element objects.
        /// Elements a caller got before the reload are not updated and are no longer the ones in
        /// itemsDictionary.
        /// </summary>
        public void ReloadCollectionWithDefaultResources(bool _noBZWBKChecksum)
        {
            LoadCollection(true, _noBZWBKChecksum);
        }

        /// <summary>
        /// Looks up the id in the dictionary's hash, so the cost does not depend on how many
        /// elements are loaded.
        /// </summary>
        public IOpConstBnkFormatyRodzajElementu getItemByKey(int _itemKey)
        {
            IOpConstBnkFormatyRodzajElementu item;
            // When the key is absent the method returns null, not an exception. That happens for
            // an id outside the list, such as 31, and for 30 when the collection was loaded with
            // _noBZWBKChecksum set to true.
            if (itemsDictionary.TryGetValue(_itemKey, out item))
            {
                return item;
            }
            return null;
        }

        /// <summary>
        /// Finds an element by display name without regard to case, by scanning every entry. The
        /// cost grows with the number of elements, unlike getItemByKey.
        /// </summary>
        public IOpConstBnkFormatyRodzajElementu getItemByName(string _itemName)
        {
            // The scan follows itemsDictionary's enumeration order. If two elements have the same
            // name, the first one met is returned.
            foreach (var item in itemsDictionary)
            {
                // Both sides are upper-cased with the current culture before comparing, so "abc"
                // matches "ABC". A null _itemName, or an element whose name is null, throws
                // NullReferenceException once the loop reaches it. On an empty collection the loop
                // never runs and the method returns null without touching the argument.
                if (item.Value.name.ToUpper() == _itemName.ToUpper())
                {
                    return item.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills resourcesDict through the generated resource properties. Those resolve strings
        /// through the resource class's own culture setting, not through a fixed culture.
        /// </summary>
        private void LoadCurrentResources()
        {
            // Dictionary.Add throws on a key that already exists. The dictionary must be emptied
            // first so that a second load does not fail.
            resourcesDict.Clear();

            // The ids here must match the ids that LoadCollection asks for. An id that
            // LoadCollection uses but that is missing here gives that element a null name.
            resourcesDict.Add(16, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Adres_banku_podmiotu__kod_i_miasto);
            resourcesDict.Add(17, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Adres_banku_podmiotu__ulica);
            resourcesDict.Add(10, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Adres_banku_własnego__kod_i_miasto);
            resourcesDict.Add(11, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Adres_banku_własnego__ulica);
            resourcesDict.Add(22, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Adres_podmiotu__kod_i_miasto);
            resourcesDict.Add(23, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Adres_podmiotu__ulica);
            resourcesDict.Add(27, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Adres_własny__kod_i_miasto);
            resourcesDict.Add(28, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Adres_własny__ulica);
            resourcesDict.Add(18, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Akronim_podmiotu);
            resourcesDict.Add(2, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Data_operacji);
            resourcesDict.Add(41, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Data_dokumentu);
            resourcesDict.Add(32, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Ilość_pozycji);
            resourcesDict.Add(100, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Kierunek_przepływu);
            resourcesDict.Add(46, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Kod_SWIFT_banku_kontrahenta);
            resourcesDict.Add(47, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Kod_SWIFT_banku_własnego);
            resourcesDict.Add(3, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Kwota_płatności);
            resourcesDict.Add(15, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_banku_podmiotu);
            resourcesDict.Add(9, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_banku_własnego);
            resourcesDict.Add(19, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_podmiotu_1);
            resourcesDict.Add(20, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_podmiotu_2);
            resourcesDict.Add(21, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_podmiotu_3);
            resourcesDict.Add(38, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_pliku);
            resourcesDict.Add(24, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_własna_1);
            resourcesDict.Add(25, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_własna_2);
            resourcesDict.Add(26, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Nazwa_własna_3);
            resourcesDict.Add(5, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Numer_dokumentu);
            resourcesDict.Add(1, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Numer_linii_w_zestawie);
            resourcesDict.Add(13, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Numer_rachunku_podmiotu);
            resourcesDict.Add(7, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Numer_rachunku_własnego);
            resourcesDict.Add(14, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Numer_rozliczeniowy_banku_podmiotu);
            resourcesDict.Add(8, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Numer_rozliczeniowy_banku_własnego);
            resourcesDict.Add(40, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Opis_do_banku_pierwsza_linijka);
            resourcesDict.Add(101, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Opis_do_banku_druga_linijka);
            resourcesDict.Add(102, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Opis_do_banku_trzecia_linijka);
            resourcesDict.Add(103, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Opis_do_banku_czwarta_linijka);
            resourcesDict.Add(39, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Opis_księgowy);
            resourcesDict.Add(12, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Pełny_numer_rachunku_podmiotu);
            resourcesDict.Add(6, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Pełny_numer_rachunku_własnego);
            // Id 30 is always loaded into resourcesDict, even when LoadCollection later leaves the
            // element out.
            resourcesDict.Add(30, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Suma_kontrolna_BZWBK);
            resourcesDict.Add(104, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Suma_kontrolna_rachunek_podmiotu);
            resourcesDict.Add(105, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Suma_kontrolna_rachunek_własny);
            resourcesDict.Add(33, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Suma_wartości);
            resourcesDict.Add(4, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Waluta_płatności);
            resourcesDict.Add(29, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Stała_wartość);
            resourcesDict.Add(43, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Zapytanie_SQL);
            resourcesDict.Add(106, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_US__Identyfikator);
            resourcesDict.Add(107, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_US__Okres);
            resourcesDict.Add(108, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_US__Symbol_formularza);
            resourcesDict.Add(109, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Inne_informacje);
            resourcesDict.Add(110, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Kwota_przychodu);
            resourcesDict.Add(111, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Kwota_rozchodu);
            resourcesDict.Add(112, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Kwota_płatności_w_walucie_systemowej);
            resourcesDict.Add(113, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Identyfikator_operacji);
            resourcesDict.Add(114, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Split_payment__VAT);
            resourcesDict.Add(115, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Split_payment__NIP);
            resourcesDict.Add(116, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Split_payment__Numer_dokumentu);
            resourcesDict.Add(117, ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.nazwa_Kod_kraju_podmiotu);
        }

        /// <summary>
        /// Fills resourcesDict with the same 57 ids as LoadCurrentResources, but reads every string
        /// in the pl-PL culture. The two lists must be kept in step when ids are added or removed.
        /// </summary>
        private void LoadDefaultResources()
        {
            resourcesDict.Clear();
            // This explicit culture is passed to every GetString call below. The names therefore
            // come from pl-PL resources, or from a fallback through parent cultures to the neutral
            // resources, whatever the thread culture is.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("pl-PL");
            // Uses the ResourceManager of the same resource class that backs the generated
            // properties, so the key strings below name the same entries. GetString returns null
            // for a missing key, and that null becomes the stored name.
            var rm = ResourceServer.Properties.constBnkFormatyRodzajeElementow_Resources.ResourceManager;

            // Each key string repeats the name of the matching generated property in
            // LoadCurrentResources. A typo here would give a null name only when default resources
            // are forced.
            resourcesDict.Add(16, rm.GetString("nazwa_Adres_banku_podmiotu__kod_i_miasto", ci));
            resourcesDict.Add(17, rm.GetString("nazwa_Adres_banku_podmiotu__ulica", ci));
            resourcesDict.Add(10, rm.GetString("nazwa_Adres_banku_własnego__kod_i_miasto", ci));
            resourcesDict.Add(11, rm.GetString("nazwa_Adres_banku_własnego__ulica", ci));
            resourcesDict.Add(22, rm.GetString("nazwa_Adres_podmiotu__kod_i_miasto", ci));
            resourcesDict.Add(23, rm.GetString("nazwa_Adres_podmiotu__ulica", ci));
            resourcesDict.Add(27, rm.GetString("nazwa_Adres_własny__kod_i_miasto", ci));
            resourcesDict.Add(28, rm.GetString("nazwa_Adres_własny__ulica", ci));
            resourcesDict.Add(18, rm.GetString("nazwa_Akronim_podmiotu", ci));
            resourcesDict.Add(2, rm.GetString("nazwa_Data_operacji", ci));
            resourcesDict.Add(41, rm.GetString("nazwa_Data_dokumentu", ci));
            resourcesDict.Add(32, rm.GetString("nazwa_Ilość_pozycji", ci));
            resourcesDict.Add(100, rm.GetString("nazwa_Kierunek_przepływu", ci));
            resourcesDict.Add(46, rm.GetString("nazwa_Kod_SWIFT_banku_kontrahenta", ci));
            resourcesDict.Add(47, rm.GetString("nazwa_Kod_SWIFT_banku_własnego", ci));
            resourcesDict.Add(3, rm.GetString("nazwa_Kwota_płatności", ci));
            resourcesDict.Add(15, rm.GetString("nazwa_Nazwa_banku_podmiotu", ci));
            resourcesDict.Add(9, rm.GetString("nazwa_Nazwa_banku_własnego", ci));
            resourcesDict.Add(19, rm.GetString("nazwa_Nazwa_podmiotu_1", ci));
            resourcesDict.Add(20, rm.GetString("nazwa_Nazwa_podmiotu_2", ci));
            resourcesDict.Add(21, rm.GetString("nazwa_Nazwa_podmiotu_3", ci));
            resourcesDict.Add(38, rm.GetString("nazwa_Nazwa_pliku", ci));
            resourcesDict.Add(24, rm.GetString("nazwa_Nazwa_własna_1", ci));
            resourcesDict.Add(25, rm.GetString("nazwa_Nazwa_własna_2", ci));
            resourcesDict.Add(26, rm.GetString("nazwa_Nazwa_własna_3", ci));
            resourcesDict.Add(5, rm.GetString("nazwa_Numer_dokumentu", ci));
            resourcesDict.Add(1, rm.GetString("nazwa_Numer_linii_w_zestawie", ci));
            resourcesDict.Add(13, rm.GetString("nazwa_Numer_rachunku_podmiotu", ci));
            resourcesDict.Add(7, rm.GetString("nazwa_Numer_rachunku_własnego", ci));
            resourcesDict.Add(14, rm.GetString("nazwa_Numer_rozliczeniowy_banku_podmiotu", ci));
            resourcesDict.Add(8, rm.GetString("nazwa_Numer_rozliczeniowy_banku_własnego", ci));
            resourcesDict.Add(40, rm.GetString("nazwa_Opis_do_banku_pierwsza_linijka", ci));
            resourcesDict.Add(101, rm.GetString("nazwa_Opis_do_banku_druga_linijka", ci));
            resourcesDict.Add(102, rm.GetString("nazwa_Opis_do_banku_trzecia_linijka", ci));
            resourcesDict.Add(103, rm.GetString("nazwa_Opis_do_banku_czwarta_linijka", ci));
            resourcesDict.Add(39, rm.GetString("nazwa_Opis_księgowy", ci));
            resourcesDict.Add(12, rm.GetString("nazwa_Pełny_numer_rachunku_podmiotu", ci));
            resourcesDict.Add(6, rm.GetString("nazwa_Pełny_numer_rachunku_własnego", ci));
            resourcesDict.Add(30, rm.GetString("nazwa_Suma_kontrolna_BZWBK", ci));
            resourcesDict.Add(104, rm.GetString("nazwa_Suma_kontrolna_rachunek_podmiotu", ci));
            resourcesDict.Add(105, rm.GetString("nazwa_Suma_kontrolna_rachunek_własny", ci));
            resourcesDict.Add(33, rm.GetString("nazwa_Suma_wartości", ci));
            resourcesDict.Add(4, rm.GetString("nazwa_Waluta_płatności", ci));
            resourcesDict.Add(29, rm.GetString("nazwa_Stała_wartość", ci));
            resourcesDict.Add(43, rm.GetString("nazwa_Zapytanie_SQL", ci));
            resourcesDict.Add(106, rm.GetString("nazwa_US__Identyfikator", ci));
            resourcesDict.Add(107, rm.GetString("nazwa_US__Okres", ci));
            resourcesDict.Add(108, rm.GetString("nazwa_US__Symbol_formularza", ci));
            resourcesDict.Add(109, rm.GetString("nazwa_Inne_informacje", ci));
            resourcesDict.Add(110, rm.GetString("nazwa_Kwota_przychodu", ci));
            resourcesDict.Add(111, rm.GetString("nazwa_Kwota_rozchodu", ci));
            resourcesDict.Add(112, rm.GetString("nazwa_Kwota_płatności_w_walucie_systemowej", ci));
            resourcesDict.Add(113, rm.GetString("nazwa_Identyfikator_operacji", ci));
            resourcesDict.Add(114, rm.GetString("nazwa_Split_payment__VAT", ci));
            resourcesDict.Add(115, rm.GetString("nazwa_Split_payment__NIP", ci));
            resourcesDict.Add(116, rm.GetString("nazwa_Split_payment__Numer_dokumentu", ci));
            resourcesDict.Add(117, rm.GetString("nazwa_Kod_kraju_podmiotu", ci));
        }

        /// <summary>
        /// Rebuilds the whole collection. It loads the names, creates one element per id with fixed
        /// settings, then copies the elements into itemsDictionary in sorted order. The names must
        /// be loaded before any element is created, because each element reads its name from
        /// resourcesDict.
        /// </summary>
        private void LoadCollection(bool _forceDefaultLanguage, bool _noBZWBKChecksum)
        {
            // A false flag uses the current-culture names and a true flag uses the pl-PL names.
            // Both paths fill resourcesDict with the same set of ids.
            if (_forceDefaultLanguage == false)
            {
                LoadCurrentResources();
            }
            else
            {
                LoadDefaultResources();
            }

            // itemsDictionary is cleared here but refilled only after every element is built and
            // sorted. If anything throws in between, the collection is left empty, not half
            // filled.
            itemsDictionary.Clear();
            // The elements are collected in this temporary dictionary first so that they can be
            // sorted as a whole before they go into itemsDictionary.
            Dictionary<int, IOpConstBnkFormatyRodzajElementu> cdn = new Dictionary<int, IOpConstBnkFormatyRodzajElementu>();

            // Every block below follows the same pattern: set id, fetch its name, add a new
            // element. The ids are not in numeric order. The order written here only matters for
            // elements that compare as equal during the sort at the end.
            int id = 16;
            // Shared by every block. TryGetValue overwrites it on each call, so no name carries
            // over from the previous id.
            string rName;
            // When the id is absent, TryGetValue sets rName to null. Every id used here has an
            // entry in both loaders, so in practice each name comes from the resources.
            resourcesDict.TryGetValue(id, out rName);
            // The arguments are the id, the name, two integers and two booleans, whose meaning the
            // element class defines. The eight entries from 16 through 28 all pass 1 and 60.
            // cdn.Add throws if an id is repeated, so each id may appear only once.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 60, false, false));

            id = 17;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 60, false, false));

            id = 10;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 60, false, false));

            id = 11;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 60, false, false));

            id = 22;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 60, false, false));

            id = 23;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 60, false, false));

            id = 27;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 60, false, false));

            id = 28;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 60, false, false));

            id = 18;
            resourcesDict.TryGetValue(id, out rName);
            // Ids 18, 46, 47 and 109 pass 1 and 20 as their integer settings.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 20, false, false));

            id = 2;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 10, false, false));

            id = 41;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 10, false, false));

            id = 32;
            resourcesDict.TryGetValue(id, out rName);
            // Ids 32 and 1 are the only ones passing 2 and 4. Elsewhere a first integer of 2
            // appears only on 115 and 116.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 2, 4, false, false));

            id = 100;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 2, false, false));

            id = 46;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 20, false, false));

            id = 47;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 20, false, false));

            id = 3;
            resourcesDict.TryGetValue(id, out rName);
            // Id 3 passes 3 and 18, the same pair used by ids 33, 110, 111 and 112.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 3, 18, false, false));

            id = 15;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 100, false, false));

            id = 9;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 100, false, false));

            id = 19;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 50, false, false));

            id = 20;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 50, false, false));

            id = 21;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 50, false, false));

            id = 38;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 12, false, false));

            id = 24;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 50, false, false));

            id = 25;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 50, false, false));

            id = 26;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 50, false, false));

            id = 5;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 150, false, false));

            id = 1;
            resourcesDict.TryGetValue(id, out rName);
            // Id 1 shares its settings with id 32 (2 and 4) but sits at a different point in the
            // build order.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 2, 4, false, false));

            id = 13;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 16, false, false));

            id = 7;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 16, false, false));

            id = 14;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 8, false, false));

            id = 8;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 8, false, false));

            id = 40;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 35, false, false));

            id = 101;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 35, false, false));

            id = 102;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 35, false, false));

            id = 103;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 35, false, false));

            id = 39;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 35, false, false));

            id = 12;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 28, false, false));

            id = 6;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 28, false, false));

            // Element 30 is added only when _noBZWBKChecksum is false. Loading therefore yields 57
            // elements when the flag is false and 56 when it is true, and getItemByKey(30) returns
            // null in the second case.
            if (_noBZWBKChecksum == false)
            {
                // The resource name for 30 is loaded either way. Only the element itself is
                // skipped.
                id = 30;
                resourcesDict.TryGetValue(id, out rName);
                cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 10, false, false));
            }

            // Ids 104 and 105 pass the same settings as 30 (1 and 10) but are always added,
            // whatever the flag.
            id = 104;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 10, false, false));

            id = 105;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 10, false, false));

            id = 33;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 3, 18, false, false));

            id = 4;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 3, false, false));

            id = 29;
            resourcesDict.TryGetValue(id, out rName);
            // Ids 29, 43 and 109 are the only elements whose last boolean is true. For every other
            // id both booleans are false.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 50, false, true));

            id = 43;
            resourcesDict.TryGetValue(id, out rName);
            // Id 43 has the largest second integer in the table, 200.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 200, false, true));

            id = 106;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 14, false, false));

            id = 107;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 5, false, false));

            id = 108;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 6, false, false));

            id = 109;
            resourcesDict.TryGetValue(id, out rName);
            // Id 109 passes the same integers as 18, 46 and 47 (1 and 20) but, like 29 and 43, has
            // its last boolean set to true.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 20, false, true));

            id = 110;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 3, 18, false, false));

            id = 111;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 3, 18, false, false));

            id = 112;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 3, 18, false, false));

            id = 113;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 13, false, false));

            // Id 114 has a first integer of 3 like the amount entries, but its second integer is
            // 13, not 18.
            id = 114;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 3, 13, false, false));

            id = 115;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 2, 14, false, false));

            id = 116;
            resourcesDict.TryGetValue(id, out rName);
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 2, 35, false, false));

            id = 117;
            resourcesDict.TryGetValue(id, out rName);
            // Id 117 is the last element built and shares 1 and 2 with id 100.
            cdn.Add(id, new OpConstBnkFormatyRodzajElementu(id, rName, 1, 2, false, false));

            // OrderBy uses the element itself as the key, so the default comparer for the
            // interface type decides the order, and the element objects must be comparable.
            // OrderBy is a stable sort, so elements that compare as equal keep the order in which
            // they were added to cdn above.
            foreach (KeyValuePair<int, IOpConstBnkFormatyRodzajElementu> pair in
                cdn.OrderBy(pair => pair.Value))
            {
                // The keys come from cdn, where they are already unique, so Add cannot meet a
                // duplicate. The entries go in in sorted order.
                itemsDictionary.Add(pair.Key, pair.Value);
            }
        }
    }
}
