/*
 * Module kinds View, Dialog and Worker, valued 0, 1 and 2.
 */
namespace Common.Enums
{
    public enum ModuleType
    {
        View = 0,
        Dialog = 1,
        Worker = 2
    }
}
