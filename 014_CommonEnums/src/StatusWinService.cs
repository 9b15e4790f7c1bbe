/*
 * Service states 0 to 4; Zainstalowana at 0 is the default.
 */
namespace Common.Enums
{
    public enum StatusWinService
    {
        Zainstalowana = 0,
        Niezainstalowana = 1,
        Uruchomiona = 2,
        Zatrzymana = 3,
        BrakUprawnien = 4
    }
}
