using System;
using Zeus.Logic.Interfaces;

namespace Zeus.Logic
{
    /// <summary>
    /// What every automation step of Płatnik needs: the user's Płatnik settings, the Płatnik
    /// database reader and the main window of the running program.
    /// </summary>
    public class PlatnikOptions
    {
        public string Login { get; set; } = string.Empty;
        public string Pin { get; set; } = string.Empty;
        public string MainFirma { get; set; } = string.Empty;
        public bool CertDodForm { get; set; }
        public bool CenCertNowy { get; set; }
        public string CertDodFormTxt { get; set; } = string.Empty;
        /// <summary>Seconds to wait for the send step (window 3).</summary>
        public int CzasOczekiwaniaNaOkno3Wysylka { get; set; } = 100;
        /// <summary>Seconds to wait for the import step (window 6).</summary>
        public int CzasOczekiwaniaNaOkno6Import { get; set; } = 50;
        public IPlatnikClass Platnik { get; set; }
        public IntPtr MainWindowHandle { get; set; }
    }
}
