namespace Common.Settings
{
    /// <summary>
    /// One product database the programs can work on. Password is kept encrypted
    /// (Common.Functions.Converters.Encrypt), as in the settings file.
    /// </summary>
    public class ConnectionItem
    {
        public string Nazwa { get; set; } = string.Empty;
        public string Server { get; set; } = string.Empty;
        public string Database { get; set; } = string.Empty;
        public string UserID { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public bool WinAuth { get; set; }
    }
}
