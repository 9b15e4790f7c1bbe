/*
 * Payment methods with Polish descriptions, valued 0 to 70 in steps of ten. Values 0 to 60 match
 * the names and numbers of MetodaPlatnosciOnline; Kompensata at 70 exists only here.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum MetodaPlatnosciFvatOnline
    {
        [Description("Gotówka")]
        Gotowka = 0,
        [Description("Przelew bankowy")]
        PrzelewBankowy = 10,
        [Description("Przedpłata")]
        Przedplata = 20,
        [Description("Karta")]
        Karta = 30,
        [Description("Bon")]
        Bon = 40,
        [Description("Płatność on-line")]
        PłatnoscOnline = 50,
        [Description("Pobranie")]
        Pobranie = 60,
        [Description("Kompensata")]
        Kompensata = 70,
    }
}
