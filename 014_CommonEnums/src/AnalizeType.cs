/*
 * Analysis kinds with Polish descriptions. None (0, the default) has no description, TP is 1, and
 * the rest run from 10 to 40 in steps of ten.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum AnalizeType
    {
        None = 0,
        [Description("Analiza transakcji powiązanych")]
        TP = 1,
        [Description("Analiza duplikatów")]
        Duplikaty = 10,
        [Description("Analiza statusu VAT")]
        StatusVat = 20,
        [Description("Analiza statusu NIP")]
        StatusNIP = 30,
        [Description("Analiza dat sprzedaży")]
        DatySprzedazy = 40,
    }
}
