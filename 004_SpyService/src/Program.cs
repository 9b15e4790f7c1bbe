/*
 * Entry point that installs or uninstalls the service when given one switch, and otherwise hands
 * MainService to the service control manager.
 */
using System.ServiceProcess;

namespace SpyService
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static void Main(string[] args)
        {
            // Needs exactly one argument of two or more characters starting with - or /; the rest
            // is lowercased, so "/Install" matches "install".
            if (args != null && args.Length == 1 && args[0].Length > 1)
            {
                if ((args[0][0] == '-' || args[0][0] == '/'))
                {
                    string param = args[0].Substring(1).ToLower();
                    switch (param)
                    {
                        case "install":
                            {
                                SelfInstaller.InstallMe();

                                break;
                            }
                        case "uninstall":
                            {
                                SelfInstaller.UninstallMe();
                                break;
                            }
                    }
                    // Any switch, including an unknown one such as "-foo", returns here without
                    // starting the service.
                    return;
                }
            }

            // Reached with no arguments or with any argument that is not a switch.
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new MainService()
            };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
