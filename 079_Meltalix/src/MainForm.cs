/*
 * Runs the main window: a ribbon page with one button per registered module and a configuration
 * button, with module windows opened as maximized MDI children. Init must run after login. It sets
 * the context and title and registers modules in a new ModulesInfo. It then initializes the online
 * license, sets button access and starts the inactivity watcher with InfoDialog as its prompt. A
 * module button click finds the module by the button's Name and opens it, reusing an open child
 * window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Antidatum;
using Antidatum.Events;
using Common.Enums;
using Common.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Business.Logic;
using Meltalix.Business.Modules;

namespace Meltalix
{
    /// <summary>
    /// Okno główne programu: wstążka ze stroną modułów (jeden przycisk na moduł) i okna modułów
    /// otwierane w nim (MDI).
    /// </summary>
    public class MainForm : RibbonForm
    {
        private RibbonControl ribbon;
        private RibbonPage modulyPage;
        private RibbonPageGroup modulyGroup;
        private RibbonPageGroup programGroup;
        private BarButtonItem konfiguracjaButton;
        /// <summary>
        /// Holds every button created here: the configuration button and each module button.
        /// </summary>
        private readonly BarManager barManager = new BarManager();

        public ContextApp ContextApp { get; private set; }

        /// <summary>Strażnik bezczynności, uruchamiany w Init.</summary>
        public AntidatumMain Antidatum { get; private set; }

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ribbon = new RibbonControl { Name = "ribbon" };
            modulyPage = new RibbonPage("Moduły") { Name = "modulyPage" };
            modulyGroup = new RibbonPageGroup("Moduły") { Name = "modulyGroup", ShowCaptionButton = false };

            programGroup = new RibbonPageGroup("Program") { Name = "programGroup", ShowCaptionButton = false };
            konfiguracjaButton = new BarButtonItem(barManager, "Konfiguracja") { Name = "konfiguracjaButton" };
            konfiguracjaButton.ItemClick += KonfiguracjaButton_ItemClick;
            programGroup.ItemLinks.Add(konfiguracjaButton);

            modulyPage.Groups.Add(modulyGroup);
            modulyPage.Groups.Add(programGroup);
            ribbon.Pages.Add(modulyPage);

            Ribbon = ribbon;
            IsMdiContainer = true;
            Name = "MainForm";
            Text = ContextApp.APPLICATION_NAME;
            WindowState = FormWindowState.Maximized;
            Controls.Add(ribbon);
        }

        /// <summary>
        /// Po zalogowaniu: rejestruje moduły w ContextApp.MODULES_INFO (tylko te dla wersji
        /// programu), po czym nadaje przyciskom dostęp z uprawnień użytkownika i licencji online;
        /// na koniec uruchamia strażnika bezczynności (Antidatum).
        /// </summary>
        public void Init(ContextApp context_app)
        {
            // Replaces the plain application name set in InitializeComponent with one that
            // includes the user's name, so LoginUser must already be set.
            ContextApp = context_app;
            Text = ContextApp.APPLICATION_NAME + " - " + context_app.LoginUser.Name;

            // A new registry is created on each Init before modules are added to it.
            ContextApp.MODULES_INFO = new ModulesInfo();
            RegisterModules(ContextApp.MODULES_INFO);

            context_app.LicencjaOnline.Init();
            // Must follow RegisterModules, because access is set for the modules in
            // ModulesInfo.Modules.
            SetModuleAccess();

            // The handler is attached before Init, and Init receives the InfoDialog type for its
            // prompt.
            Antidatum = new AntidatumMain();
            Antidatum.NoActionEvent += Antidatum_NoActionEvent;
            Antidatum.Init(typeof(InfoDialog));
        }

        /// <summary>
        /// Brak aktywności i brak zgody na dalszą pracę: program się zamyka (zdarzenie przychodzi
        /// z wątku zegara strażnika). Po zamknięciu okna Main kończy sesję bazy.
        /// </summary>
        private void Antidatum_NoActionEvent(object sender, NoActionEvent e)
        {
            if (e.CloseApp)
            {
                // BeginInvoke queues Close on the window's thread without waiting, so the
                // watcher's thread is not held.
                BeginInvoke(new Action(Close));
            }
        }

        /// <summary>Okno konfiguracji programu (strony z ConfigurationController).</summary>
        private void KonfiguracjaButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The configuration window is modal and is disposed when it closes.
            using (KonfiguracjaForm form = new KonfiguracjaForm(ContextApp))
            {
                form.ShowDialog(this);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Null-conditional, because a window closed before Init has no watcher.
            Antidatum?.Distroy();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Dostęp do przycisków modułów z uprawnień (Rules) zalogowanego użytkownika, licencji
        /// online i typu licencji.
        /// </summary>
        public void SetModuleAccess()
        {
            UserWrapper wrapper = new UserWrapper();
            // The modules allowed by the user's Rules are passed on, with the license type, to
            // enable or disable their buttons.
            List<Business.Items.UserModuleInfo> user_modules = wrapper.GetUserModules(ModulesInfo.Modules, ContextApp.LoginUser.Rules, ContextApp);
            wrapper.SetModuleAccess(user_modules, ContextApp.Licencja.TypLicencji);
        }

        /// <summary>
        /// Moduły części, które są w kompilacji. Każda część z ekranami, która dołącza, dopisuje
        /// tu swoje: Add(info, ModulesName.X, typeof(Modul), LicenseType.X, ProgramView.X, ...).
        /// </summary>
        private void RegisterModules(ModulesInfo info)
        {
            // Each call creates a button and a registry entry. The button reaches the ribbon only
            // if ModulesInfo keeps the module.
            Add(info, ModulesName.SZABLONY_EMAIL, typeof(TelteVia.Windykacja.Modules.SzablonEmailModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.SZABLON_SMS, typeof(TelteVia.Windykacja.Modules.SzablonSMSModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.SCHEMATY, typeof(TelteVia.Windykacja.Modules.SchematyWindykacjiModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.PRELIMINARZ, typeof(TelteVia.Windykacja.Modules.PreliminarzModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.AML_PODMIOTY, typeof(Aml.View.Modules.PodmiotyModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.AML_TRANSAKCJE, typeof(Aml.View.Modules.TransakcjeModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.AML_SZKOLENIA_DLA_PRAC, typeof(Aml.View.Modules.SzkoleniaDlaPracModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.AML_TESTY_SPR_WIEDZE, typeof(Aml.View.Modules.TestSprawdzWiedzeModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.AML_PROCEDURY, typeof(Aml.View.Modules.ProceduryWewGiifModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.AML_CERTYFIKATY, typeof(Aml.View.Modules.CertsGiifModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.AML_SERWIS_GIIF_WWW, typeof(Aml.View.Modules.SerwisWwwGiifModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.RODO_MATERIALY_SZKOLENIOWE, typeof(Aml.View.Modules.SzkoleniaRodoModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.RODO_TESTY_SPR_WIEDZE, typeof(Aml.View.Modules.TestSprawdzWiedzeRodoModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.RODO_PROCEDURY, typeof(Aml.View.Modules.ProceduryWewRodoModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.RODO_CERTYFIKATY, typeof(Aml.View.Modules.CertsRodoModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.RODO_ADMIN_DANYCH_OSOB, typeof(Aml.View.Modules.AdminsDanychOsobModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.RODO_REJESTR_NARUSZEN, typeof(Aml.View.Modules.RejestrNaruszenModule), LicenseType.Basic, ProgramView.All);
            // Some captions come from language resources or literals. Every caption also forms the
            // button's Name, which the click handler uses to find the module.
            Add(info, Meltalix.Lang.MainLang.KursyWalut, typeof(Aml.View.Modules.KursyWalutWorker), LicenseType.Basic, ProgramView.All);
            Add(info, Meltalix.Lang.MainLang.PrzelicznikWalut, typeof(Aml.View.Modules.PrzelicznikWalutWorker), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.KADRY, typeof(Common.Kadry.View.Modules.KadryModuleView), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.ZEUS, typeof(Zeus.View.Modules.ZeusModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.ZEUS_KEDU_DO_IMPORTU, typeof(Zeus.View.Modules.PlikiKeduModule), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.REPOZUTORIUM, typeof(Common.Repository.Modules.RepositoryView), LicenseType.Basic, ProgramView.All);
            Add(info, "Faktury online", typeof(Common.Konektor.View.Modules.FakturyOnlinePanel), LicenseType.Basic, ProgramView.All);
            // The scan panel type is chosen from the program type.
            Add(info, ModulesName.SKANY, ScanPanelProgramu(ContextApp.PROGRAM_TYP), LicenseType.Basic, ProgramView.All);
            Add(info, "Transakcje bankowe", typeof(Common.Scan.View.Modules.ScanPanelWyciagBase), LicenseType.Basic, ProgramView.All);
            Add(info, "Teczki klientów", typeof(Common.CRM.View.Module.ClientsViewV2), LicenseType.Basic, ProgramView.All);
            // Kalendarz dostaje kontrolkę kalendarza, która zostaje między otwarciami okna, i datę startu;
            // ta sama kontrolka przyjmuje zadania CRM z innych modułów (ContextApp.KalendarzScheluder).
            var kalendarz = new Common.CRM.View.Controls.KalendarzScheluderControlV2 { Context = ContextApp };
            ContextApp.KalendarzScheluder = kalendarz;
            // OpenModule turns Parameters into constructor arguments, so KalendarzPanel receives
            // the shared control and DateTime.MinValue.
            Add(info, "Kalendarz", typeof(Common.CRM.View.Module.KalendarzPanel), LicenseType.Basic, ProgramView.All).Parameters =
                new List<object> { kalendarz, DateTime.MinValue };
            Add(info, "Grafik", typeof(Common.CRM.View.Module.GrafikPanel), LicenseType.Basic, ProgramView.All);
            Add(info, "Grafik kadry", typeof(Common.CRM.View.Module.GrafikKadryView), LicenseType.Basic, ProgramView.All);
            Add(info, "EOD", typeof(Common.CRM.View.Module.EODModule), LicenseType.Basic, ProgramView.All);
            Add(info, Meltalix.Lang.MainLang.EdytorTekstu, typeof(Common.CRM.View.Module.TextEditorWorker), LicenseType.Basic, ProgramView.All);
            Add(info, "Faktobot", typeof(Common.CRM.View.Module.FaktobotWorker), LicenseType.Basic, ProgramView.All);
            Add(info, "Meltalix Reader", typeof(Common.CRM.View.Module.MeltalixReaderWorker), LicenseType.Basic, ProgramView.All);
            Add(info, Common.CRM.Langs.CRM.PotwierdzenieOdbioruDokumentow, typeof(Common.CRM.View.Module.PotwierdzenieOdbDokWorker), LicenseType.Basic, ProgramView.All);
            Add(info, "Płatnik narzędzia", typeof(Common.CRM.View.Module.PlatnikToolsModuleWorker), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.AUDYT, typeof(Common.Audyt.View.Modules.AudytViewPanel), LicenseType.Basic, ProgramView.All);
            Add(info, Meltalix.Lang.MainLang.SprawdzanieKsiegowan, typeof(Common.Audyt.View.Modules.AudytCheckerWorker), LicenseType.Basic, ProgramView.All);
            Add(info, ModulesName.EVA, typeof(Meltalix.EVA.View.Modules.BaseModuleView), LicenseType.Basic, ProgramView.All);
        }

        /// <summary>
        /// Panel skanów programu FK, z którym pracuje biuro (Optima, gdy program nie ma własnego panelu).
        /// </summary>
        private static Type ScanPanelProgramu(ProgramFKTyp typ)
        {
            // Program types not listed here fall back to the default panel.
            switch (typ)
            {
                case ProgramFKTyp.Insert:
                    return typeof(Common.Scan.View.Modules.ScanPanelInsert);
                case ProgramFKTyp.Enova:
                    return typeof(Common.Scan.View.Modules.ScanPanelEnova);
                case ProgramFKTyp.SymfoniaFiK:
                    return typeof(Common.Scan.View.Modules.ScanPanelSageSymfonia);
                case ProgramFKTyp.MojeBiuro:
                    return typeof(Common.Scan.View.Modules.ScanPanelMB);
                case ProgramFKTyp.InsertNexo:
                    return typeof(Common.Scan.View.Modules.ScanPanelInsertNexo);
                default:
                    return typeof(Common.Scan.View.Modules.ScanPanelOptima);
            }
        }

        /// <summary>
        /// Przycisk modułu na stronie modułów i wpis w rejestrze (ModulesInfo.Add pomija moduły
        /// spoza widoków bieżącej wersji programu; ich przycisk nie trafia wtedy na stronę).
        /// </summary>
        public Module Add(ModulesInfo info, string nazwa, Type modul, LicenseType license_type, params ProgramView[] program_views)
        {
            // "btn" plus the caption is the key passed to GetModule on click, so two modules with
            // the same caption would share one key.
            BarButtonItem button = new BarButtonItem(barManager, nazwa) { Name = "btn" + nazwa };
            button.ItemClick += ModuleButton_ItemClick;

            Module module = new Module(nazwa, button, modul, license_type, program_views);
            info.Add(module);

            // Checked after info.Add, so a module left out for this program version gets no ribbon
            // button, although it is still returned.
            if (ModulesInfo.Modules.Contains(module))
            {
                modulyGroup.ItemLinks.Add(button);
            }

            return module;
        }

        private void ModuleButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A name with no registered module is ignored.
            Module module = ContextApp.MODULES_INFO.GetModule(e.Item.Name);
            if (module == null)
            {
                return;
            }

            try
            {
                // Errors while creating or starting the module are logged under its name and
                // shown, and the main window keeps running.
                OpenModule(module);
            }
            catch (Exception ex)
            {
                ContextApp.AddLogEx(module.Nazwa, ex);
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Kolejność z IModuleLoader: Module, Context, HelpUrl, CreateMenu, InitMenuLang,
        /// StartModule, a na zwróconym oknie (pokazanym w oknie głównym) AfterLoad i
        /// LoadModuleFinish. Otwarte już okno modułu jest tylko aktywowane.
        /// </summary>
        public Form OpenModule(Module module)
        {
            // Windows are matched by the same Module instance, so opening through here gives each
            // module at most one window.
            foreach (Form child in MdiChildren)
            {
                if (child is IModuleLoader opened && opened.Module == module)
                {
                    child.Activate();
                    return child;
                }
            }

            // Parameters must match a constructor of InstancjaModulu in count and types. An empty
            // list selects the parameterless constructor.
            IModuleLoader loader = (IModuleLoader)Activator.CreateInstance(module.InstancjaModulu, module.Parameters.ToArray());
            loader.Module = module;
            loader.Context = ContextApp;
            loader.HelpUrl = ContextApp.HELP_LINK;
            loader.CreateMenu(module.DisplayName);
            loader.InitMenuLang();

            Form form = loader.StartModule();
            // A null form ends the sequence, so AfterLoad and LoadModuleFinish run only for a
            // shown window.
            if (form == null)
            {
                return null;
            }

            // MdiParent is set before Show, so the window opens inside the main window, maximized.
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();

            loader.AfterLoad();
            loader.LoadModuleFinish();

            return form;
        }
    }
}
