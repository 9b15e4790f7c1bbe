namespace Common.Settings
{
    /// <summary>
    /// Settings of the OCR service (SpyServiceSetting.json in the given folder).
    /// </summary>
    public class SpyServiceSetting
    {
        private readonly string dir;

        public SpyServiceSetting(string dir)
        {
            this.dir = dir;
            SettingsFile.Dir = dir;
        }

        public void Load()
        {
            SettingsFile.Populate(this, dir);
        }
    }
}
