/*
 * Email is 0 and SMS 1; Email displays as "E-mail" via its Description attribute.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum TypSzablonu { [Description("E-mail")]Email = 0, SMS = 1 }
}
