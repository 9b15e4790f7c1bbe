/*
 * File kinds valued 0 to 3; only PDF carries a Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypPliku
    {
        Tekstowy = 0, 
        Graficzny = 1,
        [Description("Plik PDF")]
        PDF = 2,
        Inny = 3
    }
}
