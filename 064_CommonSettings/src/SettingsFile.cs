using Newtonsoft.Json;
using System;
using System.IO;

namespace Common.Settings
{
    /// <summary>
    /// Settings are kept one file per class (ClassName.json) in the settings folder. The folder
    /// is the one last given to ApplicationSettings or SpyServiceSetting; the loaders called
    /// without a folder read from it too.
    /// </summary>
    internal static class SettingsFile
    {
        internal static string Dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MELTALIX");

        private static readonly JsonSerializerSettings jsonSettings = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };

        internal static string PathOf(string dir, Type type, string ext)
        {
            return Path.Combine(dir, type.Name + ext);
        }

        /// <summary>
        /// Fills target from its file; false when there is no file (target keeps its defaults).
        /// </summary>
        internal static bool Populate(object target, string dir)
        {
            string path = PathOf(dir, target.GetType(), ".json");
            if (!File.Exists(path))
            {
                return false;
            }

            JsonConvert.PopulateObject(File.ReadAllText(path), target, jsonSettings);
            return true;
        }

        internal static void Save(object source, string dir)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(PathOf(dir, source.GetType(), ".json"), JsonConvert.SerializeObject(source, Formatting.Indented));
        }
    }
}
