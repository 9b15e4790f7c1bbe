/*
 * Action kinds 0 to 5, plus WysylkaNaPanel at 100. All have Polish descriptions except SMS, which
 * has none.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypDzialania
    {
        [Description("E-mail")]
        Email = 0,
        SMS = 1,
        [Description("Zadanie CRM")]
        ZadanieCRM = 2,

        [Description("Dłużnik")]
        Dluznik = 3,

        [Description("Blokowanie klienta")]
        BlokujKlienta = 4,

        [Description("Ponaglenie zapłaty")]
        PonaglenieZaplaty = 5,

        [Description("Wysyłka na panel WWW")]
        WysylkaNaPanel = 100
    }
}
