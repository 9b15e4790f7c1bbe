/*
 * Holds the process-wide ResourceManager chosen by ERP flavour, with Optima's resources as the
 * fallback. The static constructor picks the manager from ErpInfo.Type. Each lookup queries the
 * current manager first and falls back to the Optima set only when the current one is a different
 * manager.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using Optima.ERP.Resources;

namespace Optima.ERP
{
    public class ErpResourceManager
    {
        private static readonly ResourceManager defaultManager;
        private static ResourceManager manager;

        /// <summary>
        /// Order matters: defaultManager must be set before SetResourceManager so IsDefaultManager
        /// compares against a real value.
        /// </summary>
        static ErpResourceManager ()
        {
            defaultManager = ErpResourcesOptima.ResourceManager;
            SetResourceManager(ErpInfo.Type);
        }

        public static ResourceManager GetResourceManager()
        {
            return manager;
        }

        /// <summary>
        /// A missing name yields null from the current manager. For XL, a missing name is then
        /// looked up in the Optima set, and null comes back only if both lack it.
        /// </summary>
        public static object GetObject([Localizable(false)] string name)
        {
            var result = manager.GetObject(name);
            if (result == null && IsDefaultManager == false)
                return defaultManager.GetObject(name);
            return result;
        }

        [ComVisible(false)]
        public static UnmanagedMemoryStream GetStream(string name)
        {
            var result = manager.GetStream(name);
            if (result == null && IsDefaultManager == false)
                return defaultManager.GetStream(name);
            return result;
        }

        public static string GetString([Localizable(false)] string name)
        {
            var result = manager.GetString(name);
            if (result == null && IsDefaultManager == false)
                return defaultManager.GetString(name);
            return result;
        }

        /// <summary>
        /// A reference comparison; true while the Optima manager is selected, which avoids a second
        /// lookup in the same manager.
        /// </summary>
        static bool IsDefaultManager
        {
            get { return (manager == defaultManager); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetResourceManager(ErpType erpType)
        {
            manager = GetResourceManager(erpType);
        }

        static ResourceManager GetResourceManager(ErpType erpType)
        {
            switch (erpType)
            {
                case ErpType.Optima:
                    return ErpResourcesOptima.ResourceManager;
                case ErpType.XL:
                    return ErpResourcesXl.ResourceManager;
                case ErpType.Altum:
                    return ErpResourcesAltum.ResourceManager;
                case ErpType.Enterprise:
                    return ErpResourcesEnterprise.ResourceManager;
                default:
                    // Reached only for values cast to ErpType outside the four named members.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
