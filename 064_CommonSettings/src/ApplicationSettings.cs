using System.Collections.Generic;

namespace Common.Settings
{
    /// <summary>
    /// Settings of the installation kept in the given folder.
    /// </summary>
    public class ApplicationSettings
    {
        private readonly string dir;

        public ApplicationSettings(string dir)
        {
            this.dir = dir;
            SettingsFile.Dir = dir;
        }

        public Setting Settings { get; private set; } = new Setting();

        public void Load()
        {
            var settings = new Setting();
            SettingsFile.Populate(settings, dir);
            Settings = settings;
        }

        public void Save()
        {
            SettingsFile.Save(Settings, dir);
        }

        /// <summary>
        /// The product database first, named after its database, then the further ones.
        /// </summary>
        public static List<ConnectionItem> GetConnectionItems(Setting settings)
        {
            var items = new List<ConnectionItem>
            {
                new ConnectionItem
                {
                    Nazwa = settings.Database,
                    Server = settings.Server,
                    Database = settings.Database,
                    UserID = settings.UserID,
                    Password = settings.Password,
                    WinAuth = settings.WinAuth
                }
            };
            items.AddRange(settings.Connections);
            return items;
        }
    }
}
