namespace Common.Enums
{
    public enum DbType
    {
        /// <summary>
        /// Values are stored; MsAccess is 10, leaving room for others in between.
        /// </summary>
        SqlServer = 0,
        MsAccess = 10,

        // Names the other parts use for the servers above (same stored numbers).
        SQL_SERVER = SqlServer,
        Access = MsAccess
    }
}
