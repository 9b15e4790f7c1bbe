using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;

namespace SpyService
{
    /// <summary>
    /// Installs or removes this executable as a Windows service (as installutil does), through
    /// the installers of ProjectInstaller below.
    /// </summary>
    public static class SelfInstaller
    {
        private static readonly string exePath = Assembly.GetExecutingAssembly().Location;

        public static bool InstallMe()
        {
            return Run(new[] { exePath });
        }

        public static bool UninstallMe()
        {
            return Run(new[] { "/u", exePath });
        }

        private static bool Run(string[] args)
        {
            try
            {
                ManagedInstallerClass.InstallHelper(args);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// The service entry: name as MainService sets it, started with the system under LocalSystem.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller { ServiceName = "SpyService", StartType = ServiceStartMode.Automatic });
        }
    }
}
