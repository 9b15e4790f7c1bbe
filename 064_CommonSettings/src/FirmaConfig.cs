namespace Common.Settings
{
    public static class FirmaConfig
    {
        /// <summary>
        /// Null while the company data have not been saved.
        /// </summary>
        public static CompanyConfig LoadFirmConfiguration()
        {
            var config = new CompanyConfig();
            return SettingsFile.Populate(config, SettingsFile.Dir) ? config : null;
        }
    }
}
