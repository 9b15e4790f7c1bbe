/*
 * Loads the TypyHaMag rows from an XML file embedded in the assembly into a table of
 * OpConstTypHaMag records keyed by ID, and lets COM clients fetch a record by key. The constructor
 * runs LoadCollection once. LoadCollection opens the XML, walks the /data/row elements, turns each
 * row's Opis text into a resource key, takes Opis from the localized string for that key, and
 * fills the remaining fields from child values. A missing XML resource leaves the table empty,
 * while any exception during loading is rethrown with the current key, so construction fails.
 */
using ResourceServer.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Xml;

namespace Optima.ResourceService.OpConst
{
    /// <summary>
    /// Offers only a lookup by key, so COM clients cannot enumerate the IDs through this interface.
    /// </summary>
    [Guid("66CC39A1-7757-43B6-BE66-4E86329967F1")]
    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IOpConstTypyHaMag
    {
        /// <summary>
        /// Zweryfikowanie czy istnieje element o podanym dla typu Id
        /// </summary>
        [DispId(2)]
        IOpConstTypHaMag getItemByKey(int _itemKey);
    }

    [ProgId("Optima.ResourceService.OpConst.TypyHaMag")]
    [ComVisible(true)]
    [Guid("887ABC0A-A00A-A895-ABA4-A61BD17A1CA9")]
    [ComDefaultInterface(typeof(IOpConstTypyHaMag))]
    public class OpConstTypyHaMag : IOpConstTypyHaMag
    {
        #region Variables
        
        /// <summary>
        /// Maps ID to record. It is filled only by LoadCollection and read by getItemByKey.
        /// </summary>
        public Dictionary<int, IOpConstTypHaMag> itemsDictionary = new Dictionary<int, IOpConstTypHaMag>();
        private Dictionary<int, string> resourcesDict = new Dictionary<int, string>();

        #endregion Variables

        /// <summary>
        /// Loading happens here, so a broken XML or resource file makes object creation itself
        /// fail.
        /// </summary>
        public OpConstTypyHaMag() => LoadCollection();

        /// <summary>
        /// Metoda umozliwajaca pobranie wartosci obiektu o podanym kluczu
        /// </summary>
        /// <param name="_itemKey">numer z kolumny Id</param>
        public IOpConstTypHaMag? getItemByKey(int _itemKey) => (itemsDictionary.TryGetValue(_itemKey, out var _const)) ? _const : null;

        private void LoadCollection()
        {
            // Clear keeps a second run from hitting Add's duplicate-key exception for IDs already
            // loaded.
            itemsDictionary.Clear();
            // Set before the try so the catch can prefix its message even when the failure comes
            // before the first row. After that it holds the key derived for the row most recently
            // reached.
            var itemNameXml = string.Empty;
            try
            {
                // Opis strings come from this resource base name in the same assembly. A wrong
                // base name surfaces only at the first GetString call, as an exception that the
                // catch below wraps.
                ResourceManager resourceManager = new ResourceManager("ResourceServer.Properties.constTypyHaMag.Resources", typeof(OpConstTypyHaMag).Assembly);
                using Stream? xmlStream = GetType().Assembly.GetManifestResourceStream("ResourceServer.Resources.TypyHaMag.xml");
                var doc = new XmlDocument();
                // Without the embedded XML the method returns quietly, and every later
                // getItemByKey call returns null.
                if (xmlStream == null) return;
                doc.Load(xmlStream);
                // Only row elements directly under a root element named data are read. Any other
                // layout yields no entries.
                var nodes = doc.SelectNodes("/data/row");
                if (nodes == null)
                    return;
                foreach (XmlNode node in nodes)
                {
                    if (node == null)
                        continue;
                    // The raw Opis text of the row is kept, because it is the fallback value for
                    // Opis when no key can be derived.
                    var nameXml = node.GetValueText("Opis");
                    // These characters are passed with "_" to the Replace helper, and the result
                    // is used as the resource key. Changing the set changes which resource each
                    // description maps to.
                    var separators = new[] { ' ', ';', ',', '+', '-', '.', '/', '!', '(', ')' };
                    itemNameXml = nameXml.Replace(separators, "_");
                    // ID comes from the ID attribute, not from a child element, so a row without
                    // that attribute throws here and ends the whole load through the catch. When
                    // IsNullOrEmpty reports the derived key as empty, the raw text is kept as
                    // Opis. Otherwise GetString supplies it, and GetString yields null if no
                    // resource has that key.
                    var item = new OpConstTypHaMag
                    {
                        ID = node.Attributes!["ID"].Value.ToInteger(),
                        Opis = itemNameXml.IsNullOrEmpty()
                            ? nameXml
                            : resourceManager.GetString(itemNameXml),
                        n_put_podmiot = node.GetValueText("n_put_podmiot").ToInteger(),
                        n_put_odbiorca = node.GetValueText("n_put_odbiorca").ToInteger(),
                        n_put_vatlink = node.GetValueText("n_put_vatlink").ToInteger(),
                        n_put_paragonlink = node.GetValueText("n_put_paragonlink").ToInteger(),
                        n_put_faidlink = node.GetValueText("n_put_faidlink").ToInteger(),
                        n_put_bufor = node.GetValueText("n_put_bufor").ToInteger(),
                        n_put_fiskalna = node.GetValueText("n_put_fiskalna").ToInteger(),
                        n_przelicz_agregaty = node.GetValueText("n_przelicz_agregaty").ToInteger(),
                        n_zmiana_nb = node.GetValueText("_n_zmiana_nb").ToInteger(),
                        n_zmiana_numeratora = node.GetValueText("n_zmiana_numeratora").ToInteger(),
                        n_kopiowanie_dokumentow = node.GetValueText("n_kopiowanie_dokumentow").ToInteger(),
                        n_zmiana_rabatu_naglowka = node.GetValueText("n_zmiana_rabatu_naglowka").ToInteger(),
                        n_sprawdzanie_dostaw = node.GetValueText("n_sprawdzanie_dostaw").ToInteger(),
                        n_fiskalizacja = node.GetValueText("n_fiskalizacja").ToInteger(),
                        n_autonum_lp = node.GetValueText("n_autonum_lp").ToInteger(),
                        i_put_towar = node.GetValueText("i_put_towar").ToInteger(),
                        i_put_stawka_vat = node.GetValueText("i_put_stawka_vat").ToInteger(),
                        i_put_cena_towaru = node.GetValueText("i_put_cena_towaru").ToInteger(),
                        i_put_ilosc = node.GetValueText("i_put_ilosc").ToInteger(),
                        i_put_jm = node.GetValueText("i_put_jm").ToInteger(),
                        i_put_ilosc_jm = node.GetValueText("i_put_ilosc_jm").ToInteger(),
                        i_put_rabatu = node.GetValueText("i_put_rabatu").ToInteger(),
                        n_ustaw_pola = node.GetValueText("n_ustaw_pola").ToInteger(),
                        n_ustaw_platnosc = node.GetValueText("n_ustaw_platnosc").ToInteger(),
                        n_ustaw_defaultnumeracji = node.GetValueText("n_ustaw_defaultnumeracji").ToInteger(),
                        n_generate_subitems = node.GetValueText("n_generate_subitems").ToInteger(),
                        i_przelicz_wartosczak = node.GetValueText("i_przelicz_wartosczak").ToInteger(),
                    };
                    // Dictionary.Add throws on a repeated ID, so two rows with the same ID abort
                    // construction through the catch instead of one replacing the other.
                    if (node.Attributes != null) itemsDictionary.Add(node.Attributes["ID"].Value.ToInteger(), item);
                }
            }
            catch (Exception ex)
            {
                // Wraps any load failure in a new Exception whose message begins with the resource
                // key of the row being read, followed by a space and the original message.
                throw new Exception(itemNameXml + " " + ex.Message);
            }
        }


    }
}
