using Common.Enums;
using System;
using System.ServiceProcess;

namespace Common.Core.WindowsService
{
    /// <summary>
    /// Stan usługi systemu o podanej nazwie.
    /// </summary>
    public static class ServiceTools
    {
        /// <summary>
        /// Uruchomiona/Zatrzymana według menedżera usług; usługa, której menedżer nie zna (albo system bez menedżera usług), jest niezainstalowana.
        /// </summary>
        public static StatusWinService CheckStatusService(string nazwa)
        {
            try
            {
                using (var sc = new ServiceController(nazwa))
                {
                    return sc.Status == ServiceControllerStatus.Running ? StatusWinService.Uruchomiona : StatusWinService.Zatrzymana;
                }
            }
            catch (UnauthorizedAccessException)
            {
                return StatusWinService.BrakUprawnien;
            }
            catch (Exception)
            {
                return StatusWinService.Niezainstalowana;
            }
        }
    }
}
