/*
 * Values 0 to 2; Eskport, value 1, is described as Zaksięgowany.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum FakturyOnlineFlag
    {
        [Description("Nowy")]
        Nowa = 0,
        [Description("Zaksięgowany")]
        Eskport = 1,
        [Description("Cofnięta do poprawy")]
        Cofnieta = 2
    }
}
