using System.Collections.Generic;

namespace Common.Settings
{
    /// <summary>
    /// Settings of the installation (Setting.json): the product database, further product
    /// databases served by the same programs, and the ZEUS switch. Password is kept encrypted.
    /// </summary>
    public class Setting
    {
        public string Server { get; set; } = string.Empty;
        public string Database { get; set; } = string.Empty;
        public string UserID { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public bool WinAuth { get; set; }
        public bool ZeusEnable { get; set; }
        public List<ConnectionItem> Connections { get; set; } = new List<ConnectionItem>();

        public void Load()
        {
            SettingsFile.Populate(this, SettingsFile.Dir);
        }
    }
}
