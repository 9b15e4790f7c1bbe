// Stand-in for Ini.Net's IniFile: reads an INI file ([section], key=value lines, ';' and '#'
// comments). Section and key names compare without regard to case, as the Windows profile API does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ini.Net
{
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The key=value pairs of a section in file order; empty when the file or section is missing.
        /// </summary>
        public Dictionary<string, string> ReadSection(string section)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(path))
            {
                return result;
            }
            string current = null;
            foreach (var raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }
                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                if (current == null || !current.Equals(section, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq <= 0)
                {
                    continue;
                }
                var key = line.Substring(0, eq).Trim();
                if (!result.ContainsKey(key))
                {
                    result.Add(key, line.Substring(eq + 1).Trim());
                }
            }
            return result;
        }

        /// <summary>
        /// The value of key in section; an empty string when it is missing.
        /// </summary>
        public string ReadString(string section, string key)
        {
            string value;
            return ReadSection(section).TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
