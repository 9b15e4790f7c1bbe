/*
 * Email and WWW take implicit values 1 and 2 after SMS at 0.
 */
namespace Common.Enums
{
    public enum TypWysylkiOnline { SMS = 0, Email, WWW }
}
