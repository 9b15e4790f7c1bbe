/*
 * NotExist is 0 and the default, then Exist 1 and Warning 2.
 */
namespace Common.Enums
{
    public enum KontrahentStatusFlag
    {
        NotExist = 0, Exist = 1, Warning = 2
    }
}
