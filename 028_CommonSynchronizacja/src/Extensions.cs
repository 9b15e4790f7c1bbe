/*
 * Maps a declaration type to the department that handles it: ZUS DRA, PIT-4 and PPK go to Kadry,
 * and every other type falls to Ksiegowosc through the default case.
 */
using Common.Enums;
using Meltalix.DB;

namespace Common.Synchronizacja
{
    public static class Extensions
    {
        public static TypDeklaracjiDzialFirmy GetTypDekl(this TypDeklaracji t)
        {
            switch (t)
            {
                case TypDeklaracji.ZUS_DRA:
                case TypDeklaracji.PIT4:
                case TypDeklaracji.PPK:
                    return TypDeklaracjiDzialFirmy.Kadry;
                default:
                    return TypDeklaracjiDzialFirmy.Ksiegowosc;
            }
        }
    }
}
