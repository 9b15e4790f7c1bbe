using Newtonsoft.Json;
using System.IO;
using System.Xml.Serialization;

namespace Common.Settings
{
    /// <summary>
    /// SQL server of the InsERT GT databases: from the JSON kept in the product database or from
    /// InsertSetting.xml in the settings folder. Password is kept encrypted.
    /// </summary>
    public class InsertSetting
    {
        public string Server { get; set; } = string.Empty;
        public string UserID { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public bool WinAuth { get; set; }

        public static InsertSetting FronJson(string json)
        {
            return JsonConvert.DeserializeObject<InsertSetting>(json) ?? new InsertSetting();
        }

        public static InsertSetting LoadXml()
        {
            string path = SettingsFile.PathOf(SettingsFile.Dir, typeof(InsertSetting), ".xml");
            if (!File.Exists(path))
            {
                return new InsertSetting();
            }

            using (var stream = File.OpenRead(path))
            {
                return (InsertSetting)new XmlSerializer(typeof(InsertSetting)).Deserialize(stream);
            }
        }
    }
}
