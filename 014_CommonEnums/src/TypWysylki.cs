/*
 * SMS is 0 and Email 1, the reverse of TypSzablonu's numbering.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypWysylki { SMS = 0, [Description("E-mail")]Email = 1 }
}
