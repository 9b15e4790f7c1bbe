using Meltalix.Data.Interfaces;
using Meltalix.Data.ProgramFkItems;
using System.Collections.Generic;

namespace Common.Migrations.JPK_FA
{
  /// <summary>
  /// Konwerter pliku JPK_FA jednej wersji schematu na rejestry VAT programu FK
  /// </summary>
  public interface IJpkFAConverter
  {
    /// <summary>
    /// Klasa programu FK (stawki VAT)
    /// </summary>
    IProgramFKClass ProgramFK { get; set; }

    /// <summary>
    /// Wczytuje plik; false, gdy plik nie jest w wersji tego konwertera
    /// </summary>
    bool LoadFile(string file);

    List<RejestrVatItem> ToRejestr();
  }
}
