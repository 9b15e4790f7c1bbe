/*
 * None is 0 and the default; Restart is 1, Reboot 2 and RunCommand 3.
 */
namespace Common.Enums
{
    public enum RecoverAction
    {
        None = 0, Restart = 1, Reboot = 2, RunCommand = 3
    }
}
