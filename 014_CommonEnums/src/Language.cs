/*
 * Polski is 0 and the default; Angielski, Niemiecki and Czeski follow as 1 to 3.
 */
namespace Common.Enums
{
    public enum Language
    {
        Polski = 0,
        Angielski,
        Niemiecki,
        Czeski
    }
}
