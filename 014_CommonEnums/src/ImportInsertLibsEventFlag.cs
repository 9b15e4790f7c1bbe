/*
 * Implicit values Start 0, Stop 1 and Progress 2; Start is the default.
 */
namespace Common.Enums
{
    public enum ImportInsertLibsEventFlag
    {
        Start, Stop, Progress
    }
}
