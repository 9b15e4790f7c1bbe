/*
 * Usluga is 0 and described as Usługa; Godzina is 1 and has no description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum JednostkaMiary
    {
        [Description("Usługa")]
        Usluga = 0,
        Godzina = 1
    }
}
