/*
 * Two members: Integer at 0 and Text at 1.
 */
namespace Common.Enums
{
    public enum VarType { Integer = 0, Text = 1 }
}
