/*
 * Four statuses, Nowy to Zaimportowany, valued 0 to 3, each with a Polish Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum DaneWyciaguStatus
    {
        [Description("Nowy")]
        Nowy = 0,
        [Description("Poprawiony")]
        Poprawiony = 1,
        [Description("Plik pobrany")]
        PlikPobrany = 2,
        [Description("Zaimportowany")]
        Zaimportowany = 3
    }
}
