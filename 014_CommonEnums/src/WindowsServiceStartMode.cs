/*
 * Manual is 0, so it is the enum's default value.
 */
namespace Common.Enums
{
    public enum WindowsServiceStartMode { Manual = 0, Automatic = 1 }
}
