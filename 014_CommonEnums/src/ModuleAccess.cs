/*
 * ModulesAllow is 0 and the default; ReadWrite is 1, Denied 2 and ReadOnly 3.
 */
namespace Common.Enums
{
    public enum ModuleAccess
    {
        ModulesAllow = 0,
        ReadWrite = 1,
        Denied = 2,
        ReadOnly = 3,
    }
}
