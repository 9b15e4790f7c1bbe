/*
 * Holds license data loaded from configuration or the online service, and derives the license tier
 * from the client limit.
 */
using Common.Enums;
using System;
using Common.Settings;

namespace Meltalix.Business
{
    public class LicenseItem
    {
        public int LimitKlientow { get; set; }
        public string KluczMeltalix { get; set; } = string.Empty;
        public DateTime KoniecLinecji { get; set; } = DateTime.Today;
        public string ServiceUrl { get; set; } = string.Empty;
        public string ServiceEvaUrl { get; set; } = string.Empty;
        public string NIP { get; set; } = string.Empty;
        public ProgramFKTyp ProgramFKTyp { get; set; }
        public CompanyConfig DaneFirmy { get; set; }
        /// <summary>
        /// The tier depends on LimitKlientow: up to 10 is Basic, 11 to 50 is Normal50, and above 50
        /// is Unlimited. So 50 gives Normal50 and 51 gives Unlimited.
        /// </summary>
        public LicenseType TypLicencji
        {
            get
            {
                return LimitKlientow <= 10 ? LicenseType.Basic : LimitKlientow > 10 && LimitKlientow <= 50 ? LicenseType.Normal50 : LicenseType.Unlimited;
            }
        }
    }
}
