using Meltalix.Data.Interfaces;

namespace Common.Migrations.JPK_FA
{
  /// <summary>
  /// Klasa bazowa dla konwerterów JPK_FA
  /// </summary>
  public class JpkFAConverterCore
  {
    /// <summary>
    /// Klasa programu Fk Optima
    /// </summary>
    public IProgramFKClass ProgramFK { get; set; }
  }
}
