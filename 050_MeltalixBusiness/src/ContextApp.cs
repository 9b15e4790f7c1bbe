/*
 * Holds the application-wide state of the desktop client: settings from the machine-wide data
 * folder, the NHibernate session and factory, the logged-in user with their mail settings, the
 * license data and the wait form. The constructor prepares settings, logging and helpers but opens
 * no database. Callers then run InitDbSession, then InitLoginUser, which reads user config through
 * DbSession, then LoadLicencja, which LoadZeusConfigs relies on. Static members carry process-wide
 * values shared by all code, such as data paths, last login fields and the user-activity
 * stopwatch.
 */
using Common.Core;
using Common.Settings;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Mailer;
using Meltalix.Business.Modules;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using NHibernate;
using NLog;
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Meltalix.Business.ExternalApi;
using System.Drawing;
using Microsoft.Win32;
using Common.Functions;
using Common.Enums;
using Meltalix.Data.Helpers;

namespace Meltalix.Business
{
    public class ContextApp : IContextApp
    {
        public static string APPLICATION_NAME = "MELTALIX";
        /// <summary>
        /// Per-user roaming folder: ApplicationData plus the application name. MeltalixLogs writes
        /// its log folder below it.
        /// </summary>
        public static string PROGRAM_DATA_USER_DIR = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), APPLICATION_NAME);
        /// <summary>
        /// Machine-wide folder: CommonApplicationData plus the application name. Settings and saved
        /// grid layouts (GridViewPath) live below it, so all Windows users share them.
        /// </summary>
        public static string PROGRAM_DATA_DIR = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), APPLICATION_NAME);
        private readonly MeltalixLogs meltalixLogs;
        private readonly NLog.Logger Logger;
        public ISession DbSession { get; private set; }
        public ISessionFactory SessionFactory { get; set; }
        public Users LoginUser { get; private set; }
        public IProgramFKClass ProgramFk { get; set; }
        public LicenseItem Licencja { get; set; }
        public OnlineLicense LicencjaOnline { get; set; }
        public Kontrahenci BiuroRachunkowe { get; set; }
        public Form MainForm { get; private set; }
        public Module LoginFkModule { get; set; }
        public DbCore DbCore { get; private set; }
        public MailSytemItem MailSystem { get; set; }
        public SmsApiParams SmsApiParams { get; set; }
        public Vars Vars { get; protected set; }
        public MailSetting MailSetting { get; set; }
        public MailSetting USER_MAIL_SETTING { get; set; }
        public SmsSetting SMS_SETTING { get; set; }
        public MailSetting ImapGlobalSettings { get; set; }
        public ApplicationSettings Settings { get; set; }
        public SplashScreenManager SplashScreenManager { get; private set; }
        public static ModulesInfo MODULES_INFO { get; set; }
        public static ProgramFKTyp PROGRAM_TYP = ProgramFKTyp.SpetralFK;
        public static string API_KEY { get { return "<API_KEY>"; } }
        public static string AiMeltalixApiToken { get; set; } = string.Empty;
        public static string START_APP_PATH { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        public static bool IS_USER_ACTIVE { get; set; } = true;
        public static string DefaultConnectionConf { get; set; } = string.Empty;
        public static string GridViewPath { get { return System.IO.Path.Combine(PROGRAM_DATA_DIR, "GridsView"); } }
        public static Setting SETTING_FK { get; set; }
        public static string HELP_LINK { get { return "https://help.example/online/app"; } }
        public static string UPDATE_URL { get { return "https://updates.example/app_update/"; } }
        public static string LastRejestr { get; set; } = string.Empty;
        public static string RejestrSprzedazyOdwrOb { get; set; } = string.Empty;
        public static int SpliterPositionFK { get; set; } = 0;
        public static string EvaApiUser { get { return "eva@service.example"; } }
        public static string EvaApiPassword { get { return "<EVA_API_PASSWORD>"; } }
        public static string AiMeltalixApiUser { get { return "<AI_API_USER>"; } }
        public static string AiMeltalixApiPassword { get { return "<AI_API_PASSWORD>"; } }
        public static Stopwatch USER_WATCHER { get; set; }
        public static DateTime LAST_ACTIVITY_TIME { get; set; }
        public static Common.Core.Interfaces.IKalendarzScheluder KalendarzScheluder { get; set; }
        public static string LastLoginUser { get; set; } = string.Empty;
        public static string LastLoginPassword { get; set; } = string.Empty;
        public static string LastLoginCompany { get; set; } = string.Empty;
        public static string ServiceName { get { return "SpyServiceV3"; } }
        public static string GusApiKey { get { return "<GUS_API_KEY>"; } }
        public static bool E_NADAWCA_TEST { get { return false; } }
        public static bool TestModeVisibleControl { get { return false; } }
        public static string DATE_FORMAT = "yyyy-MM-dd";
        /// <summary>
        /// Settings is loaded first, and MeltalixLogs.Init sets the NLog configuration before the
        /// class logger is fetched, so log calls go to the daily file.
        /// </summary>
        public ContextApp(Form main_form)
        {
            Settings = new ApplicationSettings(PROGRAM_DATA_DIR);
            Settings.Load();
            MainForm = main_form;
            LicencjaOnline = new OnlineLicense();
            meltalixLogs = new MeltalixLogs();
            meltalixLogs.Init();

            Logger = LogManager.GetCurrentClassLogger();
            DbCore = new DbCore();
            Vars = new Vars();
            SmsApiParams = new SmsApiParams();
            MailSetting = new MailSetting();
            ImapGlobalSettings = new MailSetting();
            SplashScreenManager = new SplashScreenManager(main_form, typeof(AppWaiter), true, true) { ClosingDelay = 400 };
        }

        /// <summary>
        /// False when no user has logged in. Otherwise it is true only when the rule name equals
        /// "administrator" ignoring case, so "Administrator" passes and "Admin" does not.
        /// </summary>
        public bool IsAdmin
        {
            get
            {
                if (LoginUser == null)
                {
                    return false;
                }

                return LoginUser.Rules.Name.ToLower().Equals("administrator");
            }
        }
        /// <summary>
        /// Dims the main window with a half-transparent, borderless black form of the same size and
        /// position, owned by MainForm. That form becomes dialogForm's owner, so the dialog stays
        /// above the dim layer. Call this before showing the dialog; without a MainForm nothing is
        /// done.
        /// </summary>
        public void CreateBackgourndForm(Form dialogForm)
        {
            if (MainForm == null)
            {
                return;
            }

            var myBackground = new XtraForm
            {
                StartPosition = FormStartPosition.Manual,
                FormBorderStyle = FormBorderStyle.None,
                Opacity = 0.5d,
                BackColor = Color.Black,
                Size = MainForm.Size,
                Location = MainForm.Location,
                ShowInTaskbar = false,
                Owner = MainForm,
                Name = "MeltalixBg"
            };
            myBackground.Show(MainForm);

            // Tag must keep holding the overlay until the dialog closes, because the handler casts
            // it back to XtraForm in order to dispose it.
            dialogForm.Tag = myBackground;
            dialogForm.FormClosed += DialogForm_FormClosed;
            dialogForm.Owner = myBackground;
        }

        private void DialogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            var myBackground = (XtraForm)((Form)sender).Tag;
            if (myBackground != null)
            {
                myBackground.Dispose();
            }
        }

        /// <summary>
        /// Logging errors are swallowed, so a log call never breaks the caller. AddLog does the
        /// same at Info level.
        /// </summary>
        public void AddLogEx(string msg, Exception ex)
        {
            try
            {
                Logger.Error(ex, msg);
            }
            catch { }
          
        }

        public void AddLog(string msg)
        {
            try
            {
                Logger.Info(msg);
            }
            catch
            {
                
            }

        }
        /// <summary>
        /// The overloads differ only in where the connection string comes from (the stored Settings
        /// or a given ConnectionItem). Both build it with StartItem and end in the string overload.
        /// </summary>
        public void InitDbSession()
        {
            StartItem item = new StartItem(Settings);
            InitDbSession(item.GetConnString());
        }

        public void InitDbSession(ConnectionItem ci)
        {
            StartItem item = new StartItem(ci);
            InitDbSession(item.GetConnString());
        }

        /// <summary>
        /// Throws with the factory's error message when the factory cannot be created. On success,
        /// DbSession and SessionFactory are read from the DbCore property and stay set until
        /// CloseDb.
        /// </summary>
        public void InitDbSession(string connString)
        {
            DbCore dc = new DbCore();
            bool result = dc.CreateDbFactory(connString, false, false);
            if (!result)
            {
                throw new Exception("Błąd połączenia z bazą danych: " + dc.Error.Message);
            }

            DbSession = DbCore.GetCurrentSession();
            SessionFactory = DbCore.SessionFactory;
        }

        /// <summary>
        /// Needs InitDbSession first, because every value is read per user through DbSession. A
        /// missing port gives 0 and a missing SSL flag gives false; the stored password is
        /// decrypted.
        /// </summary>
        public void InitLoginUser(Users user)
        {
            LoginUser = user;
            // Poczta użytkownika: jego ustawienia (UserConfig), hasło zaszyfrowane.
            USER_MAIL_SETTING = new MailSetting
            {
                Server = DbSession.GetUserConfigValue<string>(UserConfigKey.SMTPServer, user),
                User = DbSession.GetUserConfigValue<string>(UserConfigKey.SMTPUser, user),
                Password = Converters.Decrypt(DbSession.GetUserConfigValue<string>(UserConfigKey.SMTPPass, user)),
                Port = DbSession.GetUserConfigValue<int>(UserConfigKey.SMTPPort, user, 0),
                SSL = DbSession.GetUserConfigValue<bool>(UserConfigKey.SMTPSsl, user, false),
                MailFooter = DbSession.GetUserConfigValue<string>(UserConfigKey.Footer, user),
                Nadawca = DbSession.GetUserConfigValue<string>(UserConfigKey.SMTPNadawca, user)
            };
            // Uses the open-ended wage record (no DataDo). Dividing by 3600 gives a per-second
            // cost: Kwota 72 gives 0.02. With no open record, the previous value in Vars is kept.
            var wynpr = user.WynagrodzeniaPrac.FirstOrDefault(q => !q.DataDo.HasValue);
            if (wynpr != null)
            {
                Vars.KosztPracowniczySek = wynpr.Kwota / 3600;
            }
        }

        /// <summary>
        /// Builds the license from stored configuration values, then calls LoadZeusConfigs, which
        /// reads Licencja and so must run after it is set.
        /// </summary>
        public void LoadLicencja()
        {
            Licencja = new LicenseItem
            {
                DaneFirmy = FirmaConfig.LoadFirmConfiguration(),
                KluczMeltalix = KonfiguracjaTableHelper.KluczMeltalix,
                KoniecLinecji = KonfiguracjaTableHelper.DataLicencji.StringToDateMin(),
                ServiceUrl = KonfiguracjaTableHelper.UrlOcr,
                LimitKlientow = KonfiguracjaTableHelper.LimitKlientow,
                ProgramFKTyp = AppLoader.LoadProgramFkTyp(),
                ServiceEvaUrl = KonfiguracjaTableHelper.UrlEva
            };

            LoadZeusConfigs();
        }

        /// <summary>
        /// ZeusAccess depends only on the license tier, so it needs Unlimited, i.e. more than 50
        /// clients. ZeusEnable is copied from Settings separately.
        /// </summary>
        public void LoadZeusConfigs()
        {
            Vars.ZeusEnable = Settings.Settings.ZeusEnable;
            Vars.ZeusAccess = Licencja.TypLicencji == LicenseType.Unlimited;
        }
        /// <summary>
        /// A visible wait form is closed first, so each call shows a fresh one with the given
        /// caption and description.
        /// </summary>
        public void ShowWaiter(string desc, string caption = "Proszę czekać")
        {
            if (SplashScreenManager.IsSplashFormVisible)
            {
                CloseWaiter();
              
            }
            SplashScreenManager.ShowWaitForm();
            SplashScreenManager.SetWaitFormCaption(caption);
            SplashScreenManager.SetWaitFormDescription(desc);
        }

        /// <summary>
        /// Shows the wait form only when none is visible, and leaves any existing caption and
        /// description as they are.
        /// </summary>
        public void ShowWaiter()
        {
            if (!SplashScreenManager.IsSplashFormVisible)
            {
                SplashScreenManager.ShowWaitForm();
            }
        }
        public void CloseWaiter()
        {
            if (SplashScreenManager.IsSplashFormVisible)
            {
                SplashScreenManager.CloseWaitForm();
            }
        }

        /// <summary>
        /// Closes the session before its factory. Either may be null if InitDbSession never ran or
        /// failed.
        /// </summary>
        public void CloseDb()
        {
            if (DbSession != null)
            {
                DbSession.Close();
            }
            if (SessionFactory != null)
            {
                SessionFactory.Close();
            }
        }

        /// <summary>
        /// Sends a document pattern for a NIP to the SOAP dictionary. Dashes and spaces are
        /// stripped, so "123-456 78" becomes "12345678". LoginUser must be set, since its Name is
        /// sent along with the trimmed document length.
        /// </summary>
        public void SendWzorceSoap(string nip, string dok)
        {
            SOAPSlownik slownik = new SOAPSlownik();

            nip = nip.Replace("-", "").Replace(" ", "");
            dok = dok.Trim();

            var bp = PatternBuilder.BuildPattern(dok);
            // Collects tokens whose first character is a word character but not a digit. "FV 12
            // Zakup" yields "FV" and "Zakup"; "12" is not matched.
            var keys = System.Text.RegularExpressions.Regex.Matches(dok, @"\w(?<!\d)[\w'-]*").Cast<System.Text.RegularExpressions.Match>().Select(x => x.Value).ToArray();
            var key_word = string.Empty;
            // The key word is the first token longer than one character. "A 5 B" has none, so the
            // key word is sent empty.
            foreach (string k in keys)
            {
                if (k.Length > 1)
                {
                    key_word = k;
                    break;
                }
            }

            slownik.Slownik.AddPatternWithKeyWords2(nip, bp, LoginUser.Name, dok.Length.ToString(), key_word, true);
        }

        /// <summary>
        /// Reads HKLM\Software\Meltalix on every access. It is true only when the Server value is
        /// the text "1". A missing key gives false, and a missing value makes ToString throw, which
        /// the catch turns into false.
        /// </summary>
        public static bool IsServerVersion
        {
            get
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\Meltalix");
                if (key == null)
                {
                    return false;
                }

                try
                {
                    return key.GetValue("Server").ToString() == "1" ? true : false;
                }
                catch
                {

                    return false;
                }
            }
        }


        /// <summary>
        /// Restarts the stopwatch if one has been assigned. LAST_ACTIVITY_TIME is stamped only when
        /// the user was marked inactive, so it records when activity resumed.
        /// </summary>
        public static void ResetUserWatcher()
        {
               if (USER_WATCHER != null)
                {
                USER_WATCHER.Restart();
                }

            if (!IS_USER_ACTIVE )
             {
                LAST_ACTIVITY_TIME = System.DateTime.Now;
                IS_USER_ACTIVE = true;
             }
         
        }

    }
}
