/*
 * Database kinds SqlServer 0 and MsAccess 10. This type shares its name with System.Data.DbType.
 */
namespace Common.Enums
{
    public enum DbType
    {
        SqlServer = 0,
        MsAccess = 10
    }
}
