/*
 * Five members numbered consecutively, Sprzedaz at 0 through INNE at 4.
 */
namespace Common.Enums
{
    public enum TypTransakcji { Sprzedaz = 0, Zakup = 1, FakturyRR = 2,

        KOSZTY = 3,
        INNE = 4
    }
}
