/*
 * Holds bool mail switches, which all start false, and two address-list strings, which start
 * empty. MailSetting starts as a new instance, so a fresh object never has it null.
 */
using Mailer;

namespace Meltalix.Data.Items
{
    public class MailSytemItem
    {
        public bool AktywnoscKlientaAllCheck { get; set; }
        public bool AktywnoscKlientaKadryApi { get; set; }
        public bool AktywnoscKlientaKsiegApi { get; set; }
        public string NieobecnosciSendMailList { get; set; } = string.Empty;
        public string AktywnoscAllSendMailList { get; set; } = string.Empty;
        public bool AudytCheck { get; set; }
        public bool DostarczonoDokumenty { get; set; }
        public bool AktywnoscKlientaCheck { get; set; }
        public bool Nieobecnosci { get; set; }
        public MailSetting MailSetting { get; set; } = new MailSetting();
    }
}
