/*
 * Nieoplacona is 0 and the default, Oplacona is 1, and Usunieta is 2 and has no Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum StatusFaktury
    {
        [Description("Nie opłacona")]
        Nieoplacona = 0,
        [Description("Opłacona")]
        Oplacona = 1,
        Usunieta = 2
    }
}
