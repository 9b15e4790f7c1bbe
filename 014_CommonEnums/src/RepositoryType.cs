/*
 * Implicit values: GIIF is 0 and the default, and RODO is 1.
 */
namespace Common.Enums
{
    public enum RepositoryType
    {
        GIIF,
        RODO
    }
}
