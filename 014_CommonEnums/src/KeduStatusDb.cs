using System.ComponentModel;

namespace Common.Enums
{
    public enum KeduStatusDb
    {
        /// <summary>
        /// Zaimportowany has no Description; Blad uses 666, as other status enums do.
        /// </summary>
        [Description("Utworzony")]
        Nowy = 0,
        Zaimportowany = 1,
        [Description("Wysłany")]
        Wyslany = 10,
        [Description("Brak pliku")]
        BrakPliku = 99,
        [Description("Błąd pliku")]
        Blad = 666,

        // Names the Zeus parts use for the states above (same stored numbers).
        Importowany = Zaimportowany,
        [Description("Wysłany")]
        Wyslana = Wyslany,
        [Description("Wysłany")]
        KeduStatusWyslany = Wyslany,
        [Description("Wysłany")]
        WyslanyDoZUS = Wyslany,
        [Description("Wysłany")]
        ZestawWyslany = Wyslany,

        [Description("Do wysłania")]
        KeduStatusBelongToSend = 20
    }
}
