/*
 * Wraps named resource lookups as typed static properties and formats text with the current ERP's
 * names. Every property queries ErpResourceManager on each access, so values reflect the manager
 * selected at that moment, including the Optima fallback. The Format helpers place a name into a
 * composite format string, and ReplaceDefaultErpName rewrites literal occurrences of the default
 * short name.
 */
using System;
using System.Drawing;

namespace Optima.ERP
{
    public class ErpResources
    {
        /// <summary>
        /// The literal that ReplaceDefaultErpName searches for; matching is ordinal and
        /// case-sensitive.
        /// </summary>
        private const string defaultErpShortName = "Optima";

        /// <summary>
        /// Fills placeholder {0}: "Welcome to {0}" becomes "Welcome to " plus the ErpName resource.
        /// A null value throws ArgumentNullException, and a placeholder such as {1} throws
        /// FormatException.
        /// </summary>
        public static  string FormatErpName(string value)
        {
            return string.Format(value, ErpName);
        }

        public static string FormatErpShortName(string value)
        {
            return string.Format(value, ErpShortName);
        }

        public static string FormatErpFileName(string value)
        {
            return string.Format(value, ErpFileName);
        }

        /// <summary>
        /// Replaces every occurrence, so "Optima and Optima" gets both swapped for ErpShortName.
        /// Null or empty input returns unchanged.
        /// </summary>
        public static string ReplaceDefaultErpName(string value)
        {
            if (string.IsNullOrEmpty(value) == false)
                return value.Replace(defaultErpShortName, ErpShortName);
            return value;
        }

        /// <summary>
        /// A missing resource reaches callers as null, not as an exception.
        /// </summary>
        public static string ErpName { get { return ErpResourceManager.GetString("ErpName"); } }
        public static string ErpShortName { get { return ErpResourceManager.GetString("ErpShortName"); } }
        public static string ErpFileName { get { return ErpResourceManager.GetString("ErpFileName"); } }
        public static string MainViewCaption { get { return ErpResourceManager.GetString("MainViewCaption"); } }
        public static string ApplicationRegistryPath { get  {  return ErpResourceManager.GetString("ApplicationRegistryPath"); }  }
        public static string ApplicationRegistryPathRoot { get  {  return ErpResourceManager.GetString("ApplicationRegistryPathRoot"); }  }
        public static string ApplicationLoginRegistryPath { get { return ErpResourceManager.GetString("ApplicationLoginRegistryPath"); } }
        public static string HaspRegistryPath { get { return ErpResourceManager.GetString("HaspRegistryPath"); } }
        /// <summary>
        /// The "as" cast yields null when the resource is absent or stored as a different type,
        /// rather than throwing.
        /// </summary>
        public static Bitmap ApplicationLogo { get { return ErpResourceManager.GetObject("ApplicationLogo") as Bitmap; } }
        public static Bitmap ApplicationLogoSmall { get { return ErpResourceManager.GetObject("ApplicationLogoSmall") as Bitmap; } }
        /// <summary>
        /// Returns the raw stored bytes; a resource of any other type gives null.
        /// </summary>
        public static byte[] ApplicationLogoSvg { get { return ErpResourceManager.GetObject("ApplicationLogoSvg") as byte[]; } }
        public static string PlaEksportProcedureUiName { get { return ErpResourceManager.GetString("PlaEksportProcedureUiName"); } }
        public static string MigratorListaProcedureUiName { get { return ErpResourceManager.GetString("MigratorListaProcedureUiName"); } }
        public static string RemainderListProcedureUiName { get { return ErpResourceManager.GetString("RemainderListProcedureUiName"); } }
        public static string ConfigurationSchemaName { get { return ErpResourceManager.GetString("ConfigurationSchemaName"); } }
        public static string EnvironmentSettingsFilePath { get { return ErpResourceManager.GetString("EnvironmentSettingsFilePath"); } }
        public static string PsrAppDataPath { get { return ErpResourceManager.GetString("PsrAppDataPath"); } }
        public static string DefaultLogFilePath { get { return ErpResourceManager.GetString("DefaultLogFilePath"); } }
        public static string HelpName { get { return ErpResourceManager.GetString("HelpName"); } }
        public static string HelpUrl { get { return ErpResourceManager.GetString("HelpUrl"); } }
        public static string UpdatesXmlUrl { get { return ErpResourceManager.GetString("UpdatesXmlUrl"); } }
    }
}
