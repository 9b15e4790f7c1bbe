/*
 * COM interfaces for import components: each item is a set of settable properties, and the
 * collection gives only its Count and lookup by integer key, as OpConstSkladnikiImportu implements
 * them.
 */
using System.Runtime.InteropServices;

namespace ResourceServer.OpConst
{
  [ComVisible(true)]
  [Guid("E773AF8E-4A34-4919-8C5E-4E1133EEB143")]
  public interface IOpConstSkladnikImportu
  {
    int Id { get; set; }
    int Lp { get; set; }
    int Aktywny { get; set; }
    string Opis { get; set; }
    string Licencje { get; set; }
    string AkronimSkryptu { get; set; }
    int UpdateBazyKonfiguracyjnej { get; set; }
  }

  [ComVisible(true)]
  [Guid("709ECCD1-9F0F-4A4F-8DBC-784C0793B181")]
  public interface IOpConstSkladnikiImportu
  {
    int Count { get; }
    IOpConstSkladnikImportu getItemByKey(int _itemKey);
  }
}
