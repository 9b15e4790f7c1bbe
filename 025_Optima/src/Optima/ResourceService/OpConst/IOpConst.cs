/*
 * Declares COM-visible pairs of constant interfaces. In each pair, the item interface is a bag of
 * settable properties, and the collection interface returns items by integer key and, for several
 * kinds, by a string field. Each fixed Guid is the identity COM clients bind to, so changing one
 * breaks existing clients. Of these interfaces, only IOpConstBnkFormatyRodzajElementu is
 * comparable, only the two ReloadCollectionWithDefaultResources methods rebuild a collection, and
 * Count appears on four collections.
 */
using System;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
  // IOpConstKolumna(y)KPSprzedaz, IOpConstOffLineImpSkladnikXML, IOpConstStatus(y)Dostawcy,
  // IOpConstStatus(y)Odbiorcy and IOpConstTyp(y)HaMag stand in their own files beside their
  // classes, with the DispIds COM clients bind to.
  /// <summary>
  /// Element kind of a bank data format; comparable so lists can be ordered.
  /// </summary>
  [ComVisible(true)]
  [Guid("4C1B2B02-4393-45da-8DCD-08BDDAADD5C7")]
  public interface IOpConstBnkFormatyRodzajElementu : IComparable<IOpConstBnkFormatyRodzajElementu>
  {
    /// <summary>
    /// Every property has a setter, so a COM client can change an item it gets back; nothing here
    /// limits the values.
    /// </summary>
    int number { get; set; }
    string name { get; set; }
    int defaultType { get; set; }
    int defaultWidth { get; set; }
    bool isRequired { get; set; }
    bool isValueEditable { get; set; }
  }

  [ComVisible(true)]
  [Guid("B7CDA3D3-0C7F-4d9a-B327-D87B32D342D8")]
  public interface IOpConstBnkFormatyRodzajeElementow
  {
    /// <summary>
    /// Items can be found by integer key or by name; the reload below is the one member that
    /// changes the collection, and it takes _noBZWBKChecksum as its only flag.
    /// </summary>
    IOpConstBnkFormatyRodzajElementu getItemByKey(int _itemKey);
    IOpConstBnkFormatyRodzajElementu getItemByName(string _itemName);
    void ReloadCollectionWithDefaultResources(bool _noBZWBKChecksum);
  }

  [ComVisible(true)]
  [Guid("39BAA794-77CD-4812-A021-929E22CDC133")]
  public interface IOpConstFormatDanychBankowych
  {
    /// <summary>
    /// Same number-and-name shape as the element kind above, without the defaults, the flags or the
    /// ordering.
    /// </summary>
    int number { get; set; }
    string name { get; set; }
  }

  [ComVisible(true)]
  [Guid("06618653-828B-4e8f-BAFD-66B0C1270554")]
  public interface IOpConstFormatyDanychBankowych
  {
    IOpConstFormatDanychBankowych getItemByKey(int _itemKey);
    IOpConstFormatDanychBankowych getItemByName(string _itemName);
  }

  [ComVisible(true)]
  [Guid("81A22D30-8CBE-4cbf-831B-72214CB78698")]
  public interface IOpConstIzbaCelna
  {
    /// <summary>
    /// Items here carry a code and a name instead of a number and a name.
    /// </summary>
    int code { get; set; }
    string name { get; set; }
  }

  [ComVisible(true)]
  [Guid("5358A271-3247-4fc3-8432-C42AB42392AE")]
  public interface IOpConstIzbyCelne
  {
    IOpConstIzbaCelna getItemByKey(int _itemKey);
    IOpConstIzbaCelna getItemByName(string _itemName);
  }

  [ComVisible(true)]
  [Guid("CDAAEF3E-49CF-4F31-8FBB-BF231707CCDC")]
  public interface IOpConstKolumnaKPZakup
  {
    int column { get; set; }
    string name { get; set; }
  }

  [ComVisible(true)]
  [Guid("B37B436B-9A02-4494-B175-195386A72A11")]
  public interface IOpConstKolumnyKPZakup
  {
    IOpConstKolumnaKPZakup getItemByKey(int _itemKey);
    IOpConstKolumnaKPZakup getItemByName(string _itemName);
  }

  [ComVisible(true)]
  [Guid("57B70026-BBDD-4638-B873-05744B85DE29")]
  public interface IOpConstKraj
  {
    /// <summary>
    /// Carries three strings, and IOpConstKraje below offers a lookup for each of Skrot, Nazwa and
    /// NazwaPL besides the integer key.
    /// </summary>
    int Id { get; set; }
    string Skrot { get; set; }
    string Nazwa { get; set; }
    string NazwaPL { get; set; }
    int Rodzaj { get; set; }
  }

  [ComVisible(true)]
  [Guid("77C18C32-6C95-41e9-ABEA-4737E616B879")]
  public interface IOpConstKraje
  {
    /// <summary>
    /// There is no enumerator, so a client reaches items only through the four lookups; Count gives
    /// the number of items.
    /// </summary>
    int Count { get; }
    IOpConstKraj getItemByKey(int _itemKey);
    IOpConstKraj getItemBySkrot(string _skrot);
    IOpConstKraj getItemByNazwa(string _nazwa);
    IOpConstKraj getItemByNazwaPL(string _nazwaPL);
  }

  [ComVisible(true)]
  [Guid("8FA3249A-0ACD-4228-A84D-FE67BF4B2A44")]
  public interface IOpConstOffLineExpSkladnikXML
  {
    int lp { get; set; }
    int parentID { get; set; }
    string code { get; set; }
    string name { get; set; }
    string description { get; set; }
    string schema { get; set; }
    int level { get; set; }
    int dbType { get; set; }
    int itemType { get; set; }
  }

  [ComVisible(true)]
  [Guid("9BAAAE69-DBD7-4b57-A586-E15DE1D0F045")]
  public interface IOpConstOffLineExpSkladnikiXML
  {
    /// <summary>
    /// This collection and the import one below offer only Count and key lookup, with no name
    /// lookup.
    /// </summary>
    int Count { get; }
    IOpConstOffLineExpSkladnikXML getItemByKey(int _itemKey);
  }

  [ComVisible(true)]
  [Guid("8FC2B0D1-C0B4-4ecb-BDF3-29F8ED3AFF45")]
  public interface IOpConstOffLineImpSkladnikiXML
  {
    int Count { get; }
    IOpConstOffLineImpSkladnikXML getItemByKey(int _itemKey);
  }

  [ComVisible(true)]
  [Guid("FFB77307-1F28-417c-AE18-CBCCAA3C0A89")]
  public interface IOpConstOkresRaportowKB
  {
    int number { get; set; }
    string name { get; set; }
  }

  [ComVisible(true)]
  [Guid("C64073F3-5891-4755-842A-3EC0D45E7B3B")]
  public interface IOpConstOkresyRaportowKB
  {
    IOpConstOkresRaportowKB getItemByKey(int _itemKey);
    IOpConstOkresRaportowKB getItemByName(string _itemName);
    /// <summary>
    /// Unlike the reload on the bank element kinds, this one takes no arguments.
    /// </summary>
    void ReloadCollectionWithDefaultResources();
  }

  [ComVisible(true)]
  [Guid("49E589F4-FEF5-43a9-8B9F-C4F56D415AAE")]
  public interface IOpConstStatusKontrahenta
  {
    int code { get; set; }
    string name { get; set; }
  }

  [ComVisible(true)]
  [Guid("0E89FBC2-1032-4adb-A6AE-73A3993614DA")]
  public interface IOpConstStatusyKontrahenta
  {
    IOpConstStatusKontrahenta getItemByKey(int _itemKey);
    IOpConstStatusKontrahenta getItemByName(string _itemName);
  }

  [ComVisible(true)]
  [Guid("71A71D37-AAB7-9018-131A-A1211CB98688")]
  public interface IOpConstTypDokumentow
  {
    /// <summary>
    /// Definicja, Seria and Schemat each have a string partner prefixed Zmienna; the two members of
    /// a pair are separate properties, and nothing here links them.
    /// </summary>
    int ID { get; set; }
    string Typ { get; set; }
    int Klasa { get; set; }
    int Definicja { get; set; }
    string ZmiennaDefinicja { get; set; }
    string Seria { get; set; }
    string ZmiennaSeria { get; set; }
    int Schemat { get; set; }
    string ZmiennaSchemat { get; set; }
    int WOddziale { get; set; }
  }

  [ComVisible(true)]
  [Guid("6891A171-32A5-1A1A-AB61-1A23B42C928C")]
  public interface IOpConstTypyDokumentow
  {
    /// <summary>
    /// Document types can be fetched only by integer key; there is no Count and no name lookup.
    /// </summary>
    IOpConstTypDokumentow getItemByKey(int _itemKey);
  }

  [ComVisible(true)]
  [Guid("4C247E90-038B-45a4-9593-D9617A4CF95F")]
  public interface IOpConstWojewodztwa
  {
    int Count { get; }
    /// <summary>
    /// Returns IOpConstWojewodztwo, which is declared just after this collection.
    /// </summary>
    IOpConstWojewodztwo getItemByKey(int _itemKey);
  }

  [ComVisible(true)]
  [Guid("671FF4FF-51E9-4f86-A377-1BBF91B7464E")]
  public interface IOpConstWojewodztwo
  {
    int Id { get; set; }
    string Nazwa { get; set; }
    string Kod { get; set; }
  }
}
