/*
 * Ksiegowosc is 0 and described as Księgowość; Kadry is 1 and has no Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypOpiekuna
    {
        [Description("Księgowość")]
        Ksiegowosc = 0,
        Kadry = 1
    }
}
