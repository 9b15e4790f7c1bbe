namespace Common.Settings
{
    /// <summary>
    /// Data of the office that owns the installation (CompanyConfig.json).
    /// </summary>
    public class CompanyConfig
    {
        public string Nip { get; set; } = string.Empty;
    }
}
