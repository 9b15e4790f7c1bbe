using Common.Enums;
using Common.Functions;
using Mailer;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Data.Items;
using Newtonsoft.Json;
using Quartz;
using Quartz.Impl;
using System;

namespace Meltalix.Business
{
    /// <summary>
    /// Wczytuje do kontekstu ustawienia programu z tabeli Konfiguracja (typ programu FK, poczta,
    /// SMS, biuro rachunkowe) i planuje zadania w harmonogramie.
    /// </summary>
    public static class AppLoader
    {
        /// <summary>
        /// Ustawienia poczty, SMS, systemu powiadomień i biura rachunkowego z bazy programu
        /// (wymaga otwartej sesji kontekstu). showWaiter pokazuje okno oczekiwania na czas odczytu.
        /// </summary>
        public static void Load(ContextApp context, bool showWaiter)
        {
            if (showWaiter)
            {
                context.ShowWaiter("Wczytywanie ustawień programu");
            }

            try
            {
                var session = context.DbSession;
                context.MailSetting = new MailSetting
                {
                    Server = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.SMTPServer, session, string.Empty),
                    User = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.SMTPUser, session, string.Empty),
                    Password = Converters.Decrypt(ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.SMTPPass, session, string.Empty)),
                    Port = ConfiguractionWrapper.GetConfigValue<int>(KonfiguracjaField.SMTPPort, session, 0),
                    SSL = ConfiguractionWrapper.GetConfigValue<bool>(KonfiguracjaField.SMTP_SSL, session, false),
                    Nadawca = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.SMTPNadawca, session, string.Empty)
                };
                context.SmsApiParams = new SmsApiParams
                {
                    Username = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.SmsUser, session, string.Empty),
                    Password = Converters.Decrypt(ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.SmsPass, session, string.Empty)),
                    From = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.SmsFrom, session, string.Empty)
                };

                string mailSystem = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.MailSystemSetting, session, string.Empty);
                context.MailSystem = string.IsNullOrEmpty(mailSystem) ? new MailSytemItem() : JsonConvert.DeserializeObject<MailSytemItem>(mailSystem);

                string imap = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.ImapSettings, session, string.Empty);
                context.ImapGlobalSettings = string.IsNullOrEmpty(imap) ? new MailSetting() : JsonConvert.DeserializeObject<MailSetting>(imap);

                int biuroId = ConfiguractionWrapper.GetConfigValue<int>(KonfiguracjaField.BiuroRachunkoweID, session, 0);
                context.BiuroRachunkowe = biuroId > 0 ? session.Get<Kontrahenci>(biuroId) : null;
            }
            finally
            {
                if (showWaiter)
                {
                    context.CloseWaiter();
                }
            }
        }

        /// <summary>
        /// Typ programu FK zapisany w konfiguracji staje się typem programu (ContextApp.PROGRAM_TYP);
        /// bez zapisu typ programu zostaje, jaki był.
        /// </summary>
        public static ProgramFKTyp LoadProgramFkTyp()
        {
            string value = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.ProgramFK);
            if (int.TryParse(value, out int typ))
            {
                ContextApp.PROGRAM_TYP = (ProgramFKTyp)typ;
            }

            return ContextApp.PROGRAM_TYP;
        }

        /// <summary>
        /// Zapisuje typ programu FK (numer) w konfiguracji i ustawia go jako typ programu.
        /// </summary>
        public static void UpdateTypProgramuFK(ProgramFKTyp programFKTyp)
        {
            using (var session = DbCore.GetCurrentSession())
            {
                ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.ProgramFK, (int)programFKTyp, session);
            }

            ContextApp.PROGRAM_TYP = programFKTyp;
        }

        /// <summary>
        /// Program FK z nazwy lub numeru podanego przez serwis licencji; nieznany daje Brak.
        /// </summary>
        public static ProgramFKTyp GetProgramFK(string item)
        {
            return Enum.TryParse(item.Trim(), true, out ProgramFKTyp typ) ? typ : ProgramFKTyp.Brak;
        }

        /// <summary>
        /// Jednorazowe uruchomienie zadania T w harmonogramie o podanym czasie, w imieniu
        /// użytkownika programu o nazwie user (dane zadania "User").
        /// </summary>
        public static void AddJob<T>(DateTime startTime, string user) where T : IJob
        {
            IScheduler scheduler = StdSchedulerFactory.GetDefaultScheduler().GetAwaiter().GetResult();
            scheduler.Start().GetAwaiter().GetResult();

            IJobDetail job = JobBuilder.Create<T>().UsingJobData("User", user).Build();
            ITrigger trigger = TriggerBuilder.Create().StartAt(startTime).Build();
            scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
        }
    }
}
