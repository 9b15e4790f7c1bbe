/*
 * Builds, once per instance, a fixed table of 38 export components keyed 1 to 38, and exposes it
 * through Count and getItemByKey. The constructor calls LoadCollection. LoadCollection first has
 * LoadCurrentResources fill two tag-keyed dictionaries with display names and descriptions from
 * the resource class. It then creates one item per tag, reading that item's name and description
 * from those dictionaries. The items form two groups, each a header tag ("SLO", "DOK") followed by
 * its dotted child tags, kept in the order they are added. No code outside the constructor changes
 * the table, so after construction the members only read it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ResourceServer.Properties;


namespace Optima.ResourceService.OpConst
{
  [Guid("6A202D83-5EBC-4bf5-9787-8E8D05DA48EB")]
  [ComVisible(true)]
  [ComDefaultInterface(typeof(IOpConstOffLineExpSkladnikiXML))]
  [ProgId("Optima.ResourceService.OpConst.OffLineExpSkladnikiXML")]
  public class OpConstOffLineExpSkladnikiXML : IOpConstOffLineExpSkladnikiXML
  {
    /// <summary>
    /// Item table filled by LoadCollection. Keys run 1 to 38 in insertion order, each header before
    /// its children, so key 1 is "SLO" and key 20 is "DOK".
    /// </summary>
    private Dictionary<int, IOpConstOffLineExpSkladnikXML> itemsDictionary =
      new Dictionary<int, IOpConstOffLineExpSkladnikXML>();

    /// <summary>
    /// Tag-to-display-name map, rebuilt by LoadCurrentResources and read only inside
    /// LoadCollection. Every tag used there needs an entry here, or that item gets a null name.
    /// </summary>
    private Dictionary<string, string> resourcesDictName =
       new Dictionary<string, string>();
    /// <summary>
    /// Tag-to-description map holding the same 38 tags as resourcesDictName and read the same way.
    /// A missing tag leaves that item's description null.
    /// </summary>
    private Dictionary<string, string> resourcesDictDesc =
       new Dictionary<string, string>();

    /// <summary>
    /// Public parameterless constructor, which COM activation through the ProgId relies on. It
    /// builds the whole table at once, so each instance is fully loaded before any other member can
    /// be called.
    /// </summary>
    public OpConstOffLineExpSkladnikiXML()
    {
      LoadCollection();
    }

    /// <summary>
    /// Number of items in the table: 38 once the constructor has run, since no other code adds or
    /// removes entries.
    /// </summary>
    public int Count
    {
      get
      {
        return itemsDictionary.Count;
      }
    }
    
    /// <summary>
    /// Looks up an item by its position key from 1 to 38. Any other key, such as 0, -1 or 39,
    /// yields null rather than an exception, so callers should check for null before using the
    /// result.
    /// </summary>
    public IOpConstOffLineExpSkladnikXML getItemByKey(int _itemKey)
    {
      IOpConstOffLineExpSkladnikXML tempItem;
      // TryGetValue avoids the KeyNotFoundException that the indexer would throw for an unknown
      // key.
      if (itemsDictionary.TryGetValue(_itemKey, out tempItem))
      {
        return tempItem;
      }
      else
        return null;
    }

    /// <summary>
    /// Fills both lookup maps with the same 38 tags, each paired with a string property of the
    /// resource class. Names come from the nazwa_ properties and descriptions from the opis_
    /// properties.
    /// </summary>
    private void LoadCurrentResources()
    {
      // Clearing first lets the method run again without Add throwing ArgumentException on a tag
      // already present. A tag listed twice below would still throw.
      resourcesDictName.Clear();
      // Group tags have no dot. Child tags are the group tag plus a dot and a code, and
      // LoadCollection turns a child tag such as "SLO.ATR" into the file name "SLO.ATR.XML".
      resourcesDictName.Add("SLO", constOffLineExpSkladnikiXML_Resources.nazwa_Słowniki);
      resourcesDictName.Add("SLO.ATR", constOffLineExpSkladnikiXML_Resources.nazwa_Atrybuty);
      resourcesDictName.Add("SLO.DDF", constOffLineExpSkladnikiXML_Resources.nazwa_Definicje_dokumentów);
      resourcesDictName.Add("SLO.KAT", constOffLineExpSkladnikiXML_Resources.nazwa_Kategorie);
      resourcesDictName.Add("SLO.ZAK", constOffLineExpSkladnikiXML_Resources.nazwa_Zaklady);
      resourcesDictName.Add("SLO.BNA", constOffLineExpSkladnikiXML_Resources.nazwa_Banki);
      resourcesDictName.Add("SLO.URZ", constOffLineExpSkladnikiXML_Resources.nazwa_Urzędy);
      resourcesDictName.Add("SLO.PRC", constOffLineExpSkladnikiXML_Resources.nazwa_Pracownicy);
      resourcesDictName.Add("SLO.WSP", constOffLineExpSkladnikiXML_Resources.nazwa_Wspólnicy);
      resourcesDictName.Add("SLO.BRA", constOffLineExpSkladnikiXML_Resources.nazwa_Rachunki_kasowe_bankowe);
      resourcesDictName.Add("SLO.FPL", constOffLineExpSkladnikiXML_Resources.nazwa_Formy_płatności);
      resourcesDictName.Add("SLO.KNT", constOffLineExpSkladnikiXML_Resources.nazwa_Kontrahenci);
      resourcesDictName.Add("SLO.WNA", constOffLineExpSkladnikiXML_Resources.nazwa_Waluty);
      resourcesDictName.Add("SLO.WKU", constOffLineExpSkladnikiXML_Resources.nazwa_Kursy);
      resourcesDictName.Add("SLO.WNO", constOffLineExpSkladnikiXML_Resources.nazwa_Notowania);
      resourcesDictName.Add("SLO.LOK", constOffLineExpSkladnikiXML_Resources.nazwa_Lokalizacje);
      resourcesDictName.Add("SLO.DZL", constOffLineExpSkladnikiXML_Resources.nazwa_Wydziały);
      resourcesDictName.Add("SLO.PRJ", constOffLineExpSkladnikiXML_Resources.nazwa_Projekty);
      resourcesDictName.Add("SLO.TWP", constOffLineExpSkladnikiXML_Resources.nazwa_Typy_wypłat);
      // Second group: "DOK" and its children, listed in the same order LoadCollection adds them.
      resourcesDictName.Add("DOK", constOffLineExpSkladnikiXML_Resources.nazwa_Dokumenty);
      resourcesDictName.Add("DOK.RVS", constOffLineExpSkladnikiXML_Resources.nazwa_Faktury_sprzedaży);
      resourcesDictName.Add("DOK.RVZ", constOffLineExpSkladnikiXML_Resources.nazwa_Faktury_zakupu);
      resourcesDictName.Add("DOK.RWS", constOffLineExpSkladnikiXML_Resources.nazwa_Dokumenty_wewnętrzne_sprzedaży);
      resourcesDictName.Add("DOK.RWZ", constOffLineExpSkladnikiXML_Resources.nazwa_Dokumenty_wewnętrzne_zakupu);
      resourcesDictName.Add("DOK.RRS", constOffLineExpSkladnikiXML_Resources.nazwa_Rejestr_sprzedaży_VAT);
      resourcesDictName.Add("DOK.RRZ", constOffLineExpSkladnikiXML_Resources.nazwa_Rejestr_zakupów_VAT);
      resourcesDictName.Add("DOK.TAX", constOffLineExpSkladnikiXML_Resources.nazwa_Dokumenty_Tax_Free);
      resourcesDictName.Add("DOK.WEWP", constOffLineExpSkladnikiXML_Resources.nazwa_Dokumenty_inne_przychodowe);
      resourcesDictName.Add("DOK.WEWR", constOffLineExpSkladnikiXML_Resources.nazwa_Dokumenty_inne_kosztowe);
      resourcesDictName.Add("DOK.EDP", constOffLineExpSkladnikiXML_Resources.nazwa_Ewidencja_dodatkowa_przychodów);
      resourcesDictName.Add("DOK.EDK", constOffLineExpSkladnikiXML_Resources.nazwa_Ewidencja_dodatkowa_kosztów);
      resourcesDictName.Add("DOK.LPL", constOffLineExpSkladnikiXML_Resources.nazwa_Listy_płac);
      resourcesDictName.Add("DOK.BRK", constOffLineExpSkladnikiXML_Resources.nazwa_Raporty_kasowe_bankowe);
      resourcesDictName.Add("DOK.PLA", constOffLineExpSkladnikiXML_Resources.nazwa_Płatności);
      resourcesDictName.Add("DOK.ROZ", constOffLineExpSkladnikiXML_Resources.nazwa_Rozliczenia);
      resourcesDictName.Add("DOK.KPN", constOffLineExpSkladnikiXML_Resources.nazwa_Kompensaty);
      resourcesDictName.Add("DOK.FUK", constOffLineExpSkladnikiXML_Resources.nazwa_Faktury_za_usługi_księgowe);
      resourcesDictName.Add("DOK.PLD", constOffLineExpSkladnikiXML_Resources.nazwa_Płatności_do_deklaracji);

      // The description map repeats the tag list above exactly. A tag added to one list but not
      // the other leaves that item with a null name or description, with no error raised.
      resourcesDictDesc.Clear();
      resourcesDictDesc.Add("SLO", constOffLineExpSkladnikiXML_Resources.opis_Słowniki);
      resourcesDictDesc.Add("SLO.ATR", constOffLineExpSkladnikiXML_Resources.opis_Atrybuty);
      resourcesDictDesc.Add("SLO.DDF", constOffLineExpSkladnikiXML_Resources.opis_Definicje_dokumentów);
      resourcesDictDesc.Add("SLO.KAT", constOffLineExpSkladnikiXML_Resources.opis_Kategorie);
      resourcesDictDesc.Add("SLO.ZAK", constOffLineExpSkladnikiXML_Resources.opis_Zaklady);
      resourcesDictDesc.Add("SLO.BNA", constOffLineExpSkladnikiXML_Resources.opis_Banki);
      resourcesDictDesc.Add("SLO.URZ", constOffLineExpSkladnikiXML_Resources.opis_Urzędy);
      resourcesDictDesc.Add("SLO.PRC", constOffLineExpSkladnikiXML_Resources.opis_Pracownicy);
      resourcesDictDesc.Add("SLO.WSP", constOffLineExpSkladnikiXML_Resources.opis_Wspólnicy);
      resourcesDictDesc.Add("SLO.BRA", constOffLineExpSkladnikiXML_Resources.opis_Rachunki_kasowe_bankowe);
      resourcesDictDesc.Add("SLO.FPL", constOffLineExpSkladnikiXML_Resources.opis_Formy_płatności);
      resourcesDictDesc.Add("SLO.KNT", constOffLineExpSkladnikiXML_Resources.opis_Kontrahenci);
      resourcesDictDesc.Add("SLO.WNA", constOffLineExpSkladnikiXML_Resources.opis_Waluty);
      resourcesDictDesc.Add("SLO.WKU", constOffLineExpSkladnikiXML_Resources.opis_Kursy);
      resourcesDictDesc.Add("SLO.WNO", constOffLineExpSkladnikiXML_Resources.opis_Notowania);
      resourcesDictDesc.Add("SLO.LOK", constOffLineExpSkladnikiXML_Resources.opis_Lokalizacje);
      resourcesDictDesc.Add("SLO.DZL", constOffLineExpSkladnikiXML_Resources.opis_Wydziały);
      resourcesDictDesc.Add("SLO.PRJ", constOffLineExpSkladnikiXML_Resources.opis_Projekty);
      resourcesDictDesc.Add("SLO.TWP", constOffLineExpSkladnikiXML_Resources.opis_Typy_wypłat);
      resourcesDictDesc.Add("DOK", constOffLineExpSkladnikiXML_Resources.opis_Dokumenty);
      resourcesDictDesc.Add("DOK.RVS", constOffLineExpSkladnikiXML_Resources.opis_Faktury_sprzedaży);
      resourcesDictDesc.Add("DOK.RVZ", constOffLineExpSkladnikiXML_Resources.opis_Faktury_zakupu);
      resourcesDictDesc.Add("DOK.RWS", constOffLineExpSkladnikiXML_Resources.opis_Dokumenty_wewnętrzne_sprzedaży);
      resourcesDictDesc.Add("DOK.RWZ", constOffLineExpSkladnikiXML_Resources.opis_Dokumenty_wewnętrzne_zakupu);
      resourcesDictDesc.Add("DOK.RRS", constOffLineExpSkladnikiXML_Resources.opis_Rejestr_sprzedaży_VAT);
      resourcesDictDesc.Add("DOK.RRZ", constOffLineExpSkladnikiXML_Resources.opis_Rejestr_zakupów_VAT);
      resourcesDictDesc.Add("DOK.TAX", constOffLineExpSkladnikiXML_Resources.opis_Dokumenty_Tax_Free);
      resourcesDictDesc.Add("DOK.WEWP", constOffLineExpSkladnikiXML_Resources.opis_Dokumenty_inne_przychodowe);
      resourcesDictDesc.Add("DOK.WEWR", constOffLineExpSkladnikiXML_Resources.opis_Dokumenty_inne_kosztowe);
      resourcesDictDesc.Add("DOK.EDP", constOffLineExpSkladnikiXML_Resources.opis_Ewidencja_dodatkowa_przychodów);
      resourcesDictDesc.Add("DOK.EDK", constOffLineExpSkladnikiXML_Resources.opis_Ewidencja_dodatkowa_kosztów);
      resourcesDictDesc.Add("DOK.LPL", constOffLineExpSkladnikiXML_Resources.opis_Listy_płac);
      resourcesDictDesc.Add("DOK.BRK", constOffLineExpSkladnikiXML_Resources.opis_Raporty_kasowe_bankowe);
      resourcesDictDesc.Add("DOK.PLA", constOffLineExpSkladnikiXML_Resources.opis_Płatności);
      resourcesDictDesc.Add("DOK.ROZ", constOffLineExpSkladnikiXML_Resources.opis_Rozliczenia);
      resourcesDictDesc.Add("DOK.KPN", constOffLineExpSkladnikiXML_Resources.opis_Kompensaty);
      resourcesDictDesc.Add("DOK.FUK", constOffLineExpSkladnikiXML_Resources.opis_Faktury_za_usługi_księgowe);
      resourcesDictDesc.Add("DOK.PLD", constOffLineExpSkladnikiXML_Resources.opis_Płatności_do_deklaracji);
    }

    /// <summary>
    /// Builds the table by loading the resource maps and then adding 38 items in a fixed order.
    /// Each call passes the running key, an integer, the tag, name and description, a file name and
    /// three more integers. The headers "SLO" and "DOK" pass -3, an empty file name and 1. Children
    /// pass -1 (under SLO) or -2 (under DOK), tag + ".XML" and 2.
    /// </summary>
    private void LoadCollection()
    {
      // Must run first: the lookups below read the maps it fills, and empty maps would leave every
      // name and description null.
      LoadCurrentResources();

      // Clearing makes a second run rebuild the table instead of throwing ArgumentException on key
      // 1.
      itemsDictionary.Clear();
      // Running key: each Add passes ith as the dictionary key and ith++ as the item's first
      // argument. C# evaluates arguments left to right, so for the first item the key is 1 and the
      // constructor also receives 1. ith is then 2 for the next item.
      int ith = 1;
      string tagkwal = "SLO";
      string name;
      // When the tag is missing, TryGetValue sets name to null instead of throwing; the same holds
      // for opis below.
      resourcesDictName.TryGetValue(tagkwal, out name);
      string opis;
      resourcesDictDesc.TryGetValue(tagkwal, out opis);

      // Header item for the SLO group: it has no file name, and its last argument is -1, a value
      // no other item uses.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -3, tagkwal, name, opis, "", 1, 3, -1));

      // Each SLO child repeats one pattern: set tagkwal, refresh name and opis, then add with file
      // name tagkwal + ".XML", the values 2 and 3, and a distinct last number.
      tagkwal = "SLO.ATR";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // Key 2, file name "SLO.ATR.XML", last argument 0. The SLO children take 0 to 16 in order,
      // apart from SLO.ZAK.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 0));

      tagkwal = "SLO.DDF";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 1));

      tagkwal = "SLO.KAT";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 2));

      tagkwal = "SLO.ZAK";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // SLO.ZAK passes 33 instead of continuing the 0 to 16 run, so SLO.BNA still gets 3.
      // Reordering these blocks changes the keys, because keys come from position, but not these
      // last arguments.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 33));

      tagkwal = "SLO.BNA";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 3));

      tagkwal = "SLO.URZ";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 4));

      tagkwal = "SLO.PRC";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 5));

      tagkwal = "SLO.WSP";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 6));

      tagkwal = "SLO.BRA";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 7));

      tagkwal = "SLO.FPL";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 8));

      tagkwal = "SLO.KNT";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 9));

      tagkwal = "SLO.WNA";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 10));

      tagkwal = "SLO.WKU";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 11));

      tagkwal = "SLO.WNO";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 12));

      tagkwal = "SLO.LOK";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 13));

      tagkwal = "SLO.DZL";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 14));

      tagkwal = "SLO.PRJ";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 15));

      tagkwal = "SLO.TWP";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // Last SLO child: key 19 and last argument 16. ith is 20 after this call.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -1, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 16));



      // The DOK header reuses the same three locals. TryGetValue overwrites name and opis on every
      // call, so no value from SLO.TWP carries over.
      tagkwal = "DOK";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // Key 20, with the same header shape as SLO except for -2 as its last argument.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -3, tagkwal, name, opis, "", 1, 3, -2));

      tagkwal = "DOK.RVS";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // DOK children pass -2 as their second argument and 1 or 3 as their eighth. RVS, RVZ, RWS,
      // RWZ, TAX, WEWP and WEWR pass 1; the rest pass 3.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 1, 17));

      tagkwal = "DOK.RVZ";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 1, 18));

      tagkwal = "DOK.RWS";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 1, 19));

      tagkwal = "DOK.RWZ";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 1, 20));

      tagkwal = "DOK.RRS";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // DOK.RRS, key 25, is the first DOK child to pass 3 instead of 1 as its eighth argument.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 21));

      tagkwal = "DOK.RRZ";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 22));

      tagkwal = "DOK.TAX";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // DOK.TAX, key 27, goes back to 1, and so do the two blocks after it, keys 28 and 29.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 1, 23));

      tagkwal = "DOK.WEWP";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 1, 24));

      tagkwal = "DOK.WEWR";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 1, 25));

      tagkwal = "DOK.EDP";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // From DOK.EDP (key 30) to the end of the list, every child passes 3 as its eighth argument.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 26));

      tagkwal = "DOK.EDK";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 27));

      tagkwal = "DOK.LPL";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 28));

      tagkwal = "DOK.BRK";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 29));

      tagkwal = "DOK.PLA";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 30));

      tagkwal = "DOK.ROZ";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 31));

      tagkwal = "DOK.KPN";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 32));

      tagkwal = "DOK.FUK";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // DOK.FUK passes 34, skipping 33, which SLO.ZAK already uses, so all 38 last arguments
      // differ.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 34));

      tagkwal = "DOK.PLD";
      resourcesDictName.TryGetValue(tagkwal, out name);
      resourcesDictDesc.TryGetValue(tagkwal, out opis);
      // Final item: key 38 with last argument 35. ith ends at 39, and Count reports 38.
      itemsDictionary.Add(ith, new OpConstOffLineExpSkladnikXML(ith++, -2, tagkwal, name, opis, tagkwal + ".XML", 2, 3, 35));

    }
  }
}
