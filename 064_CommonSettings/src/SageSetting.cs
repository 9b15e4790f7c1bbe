namespace Common.Settings
{
    /// <summary>
    /// SQL server of the Symfonia (Sage) databases (SageSetting.json). Password is kept
    /// encrypted.
    /// </summary>
    public class SageSetting
    {
        public string Server { get; set; } = string.Empty;
        public string UserID { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public bool WinAuth { get; set; }
        public bool GetCompanyWhithServer { get; set; }

        public static SageSetting Load()
        {
            var setting = new SageSetting();
            SettingsFile.Populate(setting, SettingsFile.Dir);
            return setting;
        }
    }
}
