/*
 * Check results: None 0 is shown as dashes, then OK 1 and Error 2.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum BankAccountCheckStatus
    {
        [Description("-----")]
        None = 0,
        OK,
        [Description("Błąd")]
        Error
    }
}
