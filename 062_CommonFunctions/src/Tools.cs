using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;

namespace Common.Functions
{
    public static class Tools
    {
        /// <summary>
        /// The Description attribute of an enum value; a value without one, or any other value,
        /// gives its ToString(), null an empty string.
        /// </summary>
        public static string DescriptionAttr<T>(this T value)
        {
            if (value == null)
                return string.Empty;
            var attr = EnumField(value)?.GetCustomAttribute<DescriptionAttribute>();
            return attr != null ? attr.Description : value.ToString();
        }

        /// <summary>
        /// The Display attribute's Name of an enum value, else its ToString().
        /// </summary>
        public static string DisplayAttr<T>(this T value)
        {
            if (value == null)
                return string.Empty;
            var attr = EnumField(value)?.GetCustomAttribute<DisplayAttribute>();
            return attr != null && attr.Name != null ? attr.Name : value.ToString();
        }

        private static FieldInfo EnumField(object value)
        {
            Type type = value.GetType();
            return type.IsEnum ? type.GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static) : null;
        }

        /// <summary>
        /// The message with the messages of all inner exceptions, one a line.
        /// </summary>
        public static string ToErrorMsg(this Exception ex)
        {
            var sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (sb.Length > 0)
                    sb.AppendLine();
                sb.Append(e.Message);
            }
            return sb.ToString();
        }

        public static string HostName()
        {
            return Environment.MachineName;
        }

        public static bool NetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static Image Base64ToImage(string base64)
        {
            // The stream stays open for the image's lifetime, as GDI+ needs it.
            var ms = new MemoryStream(Convert.FromBase64String(base64));
            return Image.FromStream(ms);
        }

        /// <summary>
        /// Drops the characters a file or folder name can't hold, e.g. "Firma: A/B" gives "Firma AB".
        /// </summary>
        public static string ClearStr(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { ':', '*', '?', '"', '<', '>', '|', '\\', '/' }).ToArray();
            return new string(value.Where(c => !invalid.Contains(c)).ToArray()).Trim();
        }

        /// <summary>
        /// The month's Polish name from a capital letter, e.g. 3 gives "Marzec".
        /// </summary>
        public static string FriendlyMonth(int miesiac)
        {
            string name = miesiac.GetMonthName();
            return name.Length > 0 && char.IsLetter(name[0]) ? char.ToUpper(name[0]) + name.Substring(1) : name;
        }

        /// <summary>
        /// Working time between two moments: only the hours from dayStart to dayEnd of days that
        /// are not days off (see CustomDateTime.IsHoliday) count.
        /// </summary>
        public static TimeSpan GetBusinessTimespanBetween(DateTime start, DateTime end, TimeSpan dayStart, TimeSpan dayEnd)
        {
            TimeSpan result = TimeSpan.Zero;
            for (DateTime day = start.Date; day <= end.Date; day = day.AddDays(1))
            {
                if (CustomDateTime.IsHoliday(day))
                    continue;
                DateTime from = start > day + dayStart ? start : day + dayStart;
                DateTime to = end < day + dayEnd ? end : day + dayEnd;
                if (to > from)
                    result += to - from;
            }
            return result;
        }

        public static void OpenPdf(string path)
        {
            FileHelper.StartProcess(path);
        }

        /// <summary>
        /// InstallLocation of the installed program with this display name, from the uninstall
        /// entries of the registry; empty when it isn't installed.
        /// </summary>
        public static string ProgramInstallPath(string displayName)
        {
            string[] keys =
            {
                @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
                @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
            };
            foreach (string key in keys)
            {
                using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(key))
                {
                    if (uninstall == null)
                        continue;
                    foreach (string name in uninstall.GetSubKeyNames())
                    {
                        using (RegistryKey program = uninstall.OpenSubKey(name))
                        {
                            if (program != null && string.Equals(program.GetValue("DisplayName") as string, displayName, StringComparison.OrdinalIgnoreCase))
                                return program.GetValue("InstallLocation") as string ?? string.Empty;
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Polish letters replaced by their Latin base letters, e.g. "Łódź" gives "Lodz".
        /// </summary>
        public static string ToLatin(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            var sb = new StringBuilder(value.Length);
            foreach (char c in value.Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// A new T with every public property that the source has under the same name and an
        /// assignable type copied over.
        /// </summary>
        public static T As<T>(this object source) where T : new()
        {
            T target = new T();
            if (source == null)
                return target;
            foreach (PropertyInfo sp in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!sp.CanRead || sp.GetIndexParameters().Length > 0)
                    continue;
                PropertyInfo tp = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name == sp.Name);
                if (tp == null || !tp.CanWrite || tp.GetSetMethod() == null || tp.GetIndexParameters().Length > 0 || !tp.PropertyType.IsAssignableFrom(sp.PropertyType))
                    continue;
                tp.SetValue(target, sp.GetValue(source, null), null);
            }
            return target;
        }
    }
}
