namespace Common.Core.View.Views
{
    partial class BaseModuleView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseModuleView));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController();
            this.images32x32 = new DevExpress.Utils.ImageCollection();
            this.moduleRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.ribbonBarManager = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.images32x32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.AllowMdiChildButtons = false;
            this.ribbon.ColorScheme = ((DevExpress.XtraBars.Ribbon.RibbonControlColorScheme)(1));
            this.ribbon.Controller = this.barAndDockingController1;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem});
            this.ribbon.LargeImages = this.images32x32;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.moduleRibbonPage});
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(945, 165);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolTipController = this.toolTipController1;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor = System.Drawing.Color.Blue;
            this.barAndDockingController1.AppearancesBar.BarAppearance.Normal.Options.UseBackColor = true;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Disabled.BackColor = System.Drawing.Color.RoyalBlue;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Disabled.Options.UseBackColor = true;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Hovered.BackColor = System.Drawing.Color.RoyalBlue;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Hovered.Options.UseBackColor = true;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Normal.BackColor = System.Drawing.Color.RoyalBlue;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Normal.BackColor2 = System.Drawing.Color.RoyalBlue;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Normal.Options.UseBackColor = true;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Pressed.BackColor = System.Drawing.Color.RoyalBlue;
            this.barAndDockingController1.AppearancesBar.StatusBarAppearance.Pressed.Options.UseBackColor = true;
            this.barAndDockingController1.AppearancesRibbon.FormCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.barAndDockingController1.AppearancesRibbon.FormCaption.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.Item.Font = new System.Drawing.Font("Ubuntu", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.barAndDockingController1.AppearancesRibbon.Item.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemDescription.Font = new System.Drawing.Font("Ubuntu", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.barAndDockingController1.AppearancesRibbon.ItemDescription.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemDisabled.Font = new System.Drawing.Font("Ubuntu", 9F);
            this.barAndDockingController1.AppearancesRibbon.ItemDisabled.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemHovered.Font = new System.Drawing.Font("Ubuntu", 9F);
            this.barAndDockingController1.AppearancesRibbon.ItemHovered.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemPressed.Font = new System.Drawing.Font("Ubuntu", 9F);
            this.barAndDockingController1.AppearancesRibbon.ItemPressed.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageCategory.Font = new System.Drawing.Font("Ubuntu Light", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.barAndDockingController1.AppearancesRibbon.PageCategory.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageGroupCaption.Font = new System.Drawing.Font("Ubuntu", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.barAndDockingController1.AppearancesRibbon.PageGroupCaption.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Options.UseFont = true;
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // images32x32
            // 
            this.images32x32.ImageSize = new System.Drawing.Size(32, 32);
            this.images32x32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("images32x32.ImageStream")));
            this.images32x32.RegisterAssemblies(new string[] {
            "Meltalix.Images"});
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 zaloguj do programu ERP.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 zaloguj do programu ERP.png", 0);
            this.images32x32.Images.SetKeyName(0, "PLATFORMA_Skany2 zaloguj do programu ERP.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 wyloguj z programu ERP.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 wyloguj z programu ERP.png", 1);
            this.images32x32.Images.SetKeyName(1, "PLATFORMA_Skany2 wyloguj z programu ERP.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 zmien firme.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 zmien firme.png", 2);
            this.images32x32.Images.SetKeyName(2, "PLATFORMA_Skany2 zmien firme.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 edytuj fakt.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 edytuj fakt.png", 3);
            this.images32x32.Images.SetKeyName(3, "PLATFORMA_Skany2 edytuj fakt.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 pobierz do.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 pobierz do.png", 4);
            this.images32x32.Images.SetKeyName(4, "PLATFORMA_Skany2 pobierz do.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 OCR na zadanie.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 OCR na zadanie.png", 5);
            this.images32x32.Images.SetKeyName(5, "PLATFORMA_Skany2 OCR na zadanie.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 pliki do kat.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 pliki do kat.png", 6);
            this.images32x32.Images.SetKeyName(6, "PLATFORMA_Skany2 pliki do kat.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 otworz kat.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 otworz kat.png", 7);
            this.images32x32.Images.SetKeyName(7, "PLATFORMA_Skany2 otworz kat.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 wyslij na s.png", "Meltalix.Images._32x32.PLATFORMA_Skany2 wyslij na s.png", 8);
            this.images32x32.Images.SetKeyName(8, "PLATFORMA_Skany2 wyslij na s.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2_Skany.png", "Meltalix.Images._32x32.PLATFORMA_Skany2_Skany.png", 9);
            this.images32x32.Images.SetKeyName(9, "PLATFORMA_Skany2_Skany.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany wyslij dok.png", "Meltalix.Images._32x32.PLATFORMA_Skany wyslij dok.png", 10);
            this.images32x32.Images.SetKeyName(10, "PLATFORMA_Skany wyslij dok.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2_DodajKont.png", "Meltalix.Images._32x32.PLATFORMA_Skany2_DodajKont.png", 11);
            this.images32x32.Images.SetKeyName(11, "PLATFORMA_Skany2_DodajKont.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Skany2 eksport do .png", "Meltalix.Images._32x32.PLATFORMA_Skany2 eksport do .png", 12);
            this.images32x32.Images.SetKeyName(12, "PLATFORMA_Skany2 eksport do .png");
            this.images32x32.InsertImage(1, "PLATFORMA_FakturyOnline Pobierz faktury.png", "Meltalix.Images._32x32.PLATFORMA_FakturyOnline Pobierz faktury.png", 13);
            this.images32x32.Images.SetKeyName(13, "PLATFORMA_FakturyOnline Pobierz faktury.png");
            this.images32x32.InsertImage(1, "PLATFORMA_FakturyOnline Zapisz do pliku Comma.png", "Meltalix.Images._32x32.PLATFORMA_FakturyOnline Zapisz do pliku Comma.png", 14);
            this.images32x32.Images.SetKeyName(14, "PLATFORMA_FakturyOnline Zapisz do pliku Comma.png");
            this.images32x32.InsertImage(1, "PLATFORMA_Import Faktur.png", "Meltalix.Images._32x32.PLATFORMA_Import Faktur.png", 15);
            this.images32x32.Images.SetKeyName(15, "PLATFORMA_Import Faktur.png");
            this.images32x32.InsertImage(1, "CRM_DaneKlientow dodaj klienta.png", "Meltalix.Images._32x32.CRM_DaneKlientow dodaj klienta.png", 16);
            this.images32x32.Images.SetKeyName(16, "CRM_DaneKlientow dodaj klienta.png");
            this.images32x32.InsertImage(1, "CRM_DaneKlientow Aktualizuj kontrahenta.png", "Meltalix.Images._32x32.CRM_DaneKlientow Aktualizuj kontrahenta.png", 17);
            this.images32x32.Images.SetKeyName(17, "CRM_DaneKlientow Aktualizuj kontrahenta.png");
            this.images32x32.InsertImage(1, "CRM_DaneKlientow Aktualizuj wybranych klientów.png", "Meltalix.Images._32x32.CRM_DaneKlientow Aktualizuj wybranych klientów.png", 18);
            this.images32x32.Images.SetKeyName(18, "CRM_DaneKlientow Aktualizuj wybranych klientów.png");
            this.images32x32.InsertImage(1, "CRM_DaneKlientow_przypisz użytkownika.png", "Meltalix.Images._32x32.CRM_DaneKlientow_przypisz użytkownika.png", 19);
            this.images32x32.Images.SetKeyName(19, "CRM_DaneKlientow_przypisz użytkownika.png");
            this.images32x32.InsertImage(1, "CRM_DaneKlientow_Eksportuj do CSV.png", "Meltalix.Images._32x32.CRM_DaneKlientow_Eksportuj do CSV.png", 20);
            this.images32x32.Images.SetKeyName(20, "CRM_DaneKlientow_Eksportuj do CSV.png");
            this.images32x32.InsertImage(1, "CRM_TeczkiKlientow_usuń kontrahenta.png", "Meltalix.Images._32x32.CRM_TeczkiKlientow_usuń kontrahenta.png", 21);
            this.images32x32.Images.SetKeyName(21, "CRM_TeczkiKlientow_usuń kontrahenta.png");
            this.images32x32.InsertImage(1, "aktualizuj login fk.png", "Meltalix.Images._32x32.aktualizuj login fk.png", 22);
            this.images32x32.Images.SetKeyName(22, "aktualizuj login fk.png");
            this.images32x32.InsertImage(1, "aktualizuj folder.png", "Meltalix.Images._32x32.aktualizuj folder.png", 23);
            this.images32x32.Images.SetKeyName(23, "aktualizuj folder.png");
            this.images32x32.InsertImage(1, "zmien folder skanów.png", "Meltalix.Images._32x32.zmien folder skanów.png", 24);
            this.images32x32.Images.SetKeyName(24, "zmien folder skanów.png");
            this.images32x32.InsertImage(1, "CRM_Kalendarz dodaj zdarzenie.png", "Meltalix.Images._32x32.CRM_Kalendarz dodaj zdarzenie.png", 25);
            this.images32x32.Images.SetKeyName(25, "CRM_Kalendarz dodaj zdarzenie.png");
            this.images32x32.InsertImage(1, "CRM_Nieobecności Dodaj.png", "Meltalix.Images._32x32.CRM_Nieobecności Dodaj.png", 26);
            this.images32x32.Images.SetKeyName(26, "CRM_Nieobecności Dodaj.png");
            this.images32x32.InsertImage(1, "CRM_Nieobecności Edytuj.png", "Meltalix.Images._32x32.CRM_Nieobecności Edytuj.png", 27);
            this.images32x32.Images.SetKeyName(27, "CRM_Nieobecności Edytuj.png");
            this.images32x32.InsertImage(1, "CRM_Nieobecności Usun.png", "Meltalix.Images._32x32.CRM_Nieobecności Usun.png", 28);
            this.images32x32.Images.SetKeyName(28, "CRM_Nieobecności Usun.png");
            this.images32x32.InsertImage(1, "CRM_Grafik drukuj.png", "Meltalix.Images._32x32.CRM_Grafik drukuj.png", 29);
            this.images32x32.Images.SetKeyName(29, "CRM_Grafik drukuj.png");
            this.images32x32.InsertImage(1, "ANALIZY_EfektywnoscKsiegowania Generuj wykres.png", "Meltalix.Images._32x32.ANALIZY_EfektywnoscKsiegowania Generuj wykres.png", 30);
            this.images32x32.Images.SetKeyName(30, "ANALIZY_EfektywnoscKsiegowania Generuj wykres.png");
            this.images32x32.InsertImage(1, "CRM_Skrzynka e-mail Nowa wiadomosc.png", "Meltalix.Images._32x32.CRM_Skrzynka e-mail Nowa wiadomosc.png", 31);
            this.images32x32.Images.SetKeyName(31, "CRM_Skrzynka e-mail Nowa wiadomosc.png");
            this.images32x32.InsertImage(1, "CRM_Skrzynka e-mail Ustawienia.png", "Meltalix.Images._32x32.CRM_Skrzynka e-mail Ustawienia.png", 32);
            this.images32x32.Images.SetKeyName(32, "CRM_Skrzynka e-mail Ustawienia.png");
            this.images32x32.Images.SetKeyName(33, "AUDYT_LogiAudytu Pobierz dane.png");
            this.images32x32.Images.SetKeyName(34, "AUDYT_IloscBledow Drukuj.png");
            this.images32x32.Images.SetKeyName(35, "wyslij info podatek ZUS na sms (2).png");
            this.images32x32.Images.SetKeyName(36, "wyslij info podatek ZUS na platforme.png");
            this.images32x32.Images.SetKeyName(37, "wyslij info podatek ZUS na email.png");
            this.images32x32.Images.SetKeyName(38, "NARZEDZIA_ImportZapisowKB konwertuj plik.png");
            this.images32x32.Images.SetKeyName(39, "PLATFORMA_Import Faktur.png");
            this.images32x32.Images.SetKeyName(40, "dodaj nową przesyłłkę.png");
            this.images32x32.Images.SetKeyName(41, "wyślij przesyłki.png");
            this.images32x32.Images.SetKeyName(42, "zdarzenia.png");
            this.images32x32.Images.SetKeyName(43, "NARZEDZIA_Arkusz kalkulacyjny.png");
            this.images32x32.Images.SetKeyName(44, "wyślij do EVA.png");
            this.images32x32.Images.SetKeyName(45, "32x32 pobierz faktury.png");
            this.images32x32.Images.SetKeyName(46, "aktualizuj wybranych klientów.png");
            this.images32x32.Images.SetKeyName(47, "NARZEDZIA__OCR Zarządzanie klientami  Otwórz katalog klienta (2).png");
            this.images32x32.Images.SetKeyName(48, "export32x32-8.png");
            this.images32x32.Images.SetKeyName(49, "import32x32.png");
            this.images32x32.Images.SetKeyName(50, "Lista dłużników.png");
            this.images32x32.Images.SetKeyName(51, "NARZEDZIA_Wyciagi_łączenie wyciągów.png");
            this.images32x32.Images.SetKeyName(52, "NARZEDZIA_Wyciagi_PobieranieMt940.png");
            this.images32x32.Images.SetKeyName(53, "NARZEDZIA_Wyciagi_ImportDoFk.png");
            this.images32x32.Images.SetKeyName(54, "Wyślij listę pracowników.png");
            this.images32x32.Images.SetKeyName(55, "pobierz nieobecność.png");
            this.images32x32.Images.SetKeyName(56, "wyślij listę umów.png");
            this.images32x32.Images.SetKeyName(57, "dodaj wzór raportu.png");
            this.images32x32.Images.SetKeyName(58, "wyślij raport (1).png");
            this.images32x32.Images.SetKeyName(59, "NARZEDZIA_Wyciagi_emSzmal.png");
            this.images32x32.Images.SetKeyName(60, "pobrane_dokumenty.png");
            this.images32x32.Images.SetKeyName(61, "odblokujFakture.png");
            this.images32x32.Images.SetKeyName(62, "NARZEDZIA_ArkuszKalkulacyjny podglad wydruku.png");
            this.images32x32.Images.SetKeyName(63, "NARZEDZIA_Konwentermt940_Import.png");
            this.images32x32.Images.SetKeyName(64, "NARZEDZIA_Konwentermt940_Eksport.png");
            this.images32x32.Images.SetKeyName(65, "BIURO_teczki klientów_aktualizuj GUS wybranych klientów.png");
            this.images32x32.Images.SetKeyName(66, "Audyt_logi audytu_pobierz dane.png");
            this.images32x32.Images.SetKeyName(67, "skany_EVA_ilość dokumentów.png");
            this.images32x32.Images.SetKeyName(68, "SKANY_EVA_księguj.png");
            this.images32x32.Images.SetKeyName(69, "BIURO_korespondencja_edytuj przesyłkę.png");
            this.images32x32.Images.SetKeyName(70, "BIURO_korespondencja_drukuj koperty.png");
            this.images32x32.Images.SetKeyName(71, "BIURO_teczki klientów_powiąż z klientem biura (2).png");
            this.images32x32.Images.SetKeyName(72, "jpk_ANALIZATOR_pobierz dane.png");
            this.images32x32.Images.SetKeyName(73, "jpk_ANALIZATOR_analiza TP.png");
            this.images32x32.Images.SetKeyName(74, "jpk_ANALIZATOR_analiza duplikatów2.png");
            this.images32x32.Images.SetKeyName(75, "jpk_ANALIZATOR_analiza statusu_NIP.png");
            this.images32x32.Images.SetKeyName(76, "jpk_ANALIZATOR_analiza statusu_VAT.png");
            this.images32x32.Images.SetKeyName(77, "jpk_ANALIZATOR_analiza poprawności dat sprzedaży.png");
            this.images32x32.Images.SetKeyName(78, "aktualizuj (1).png");
            this.images32x32.Images.SetKeyName(79, "ZEUS wyślij zestawy.png");
            this.images32x32.Images.SetKeyName(80, "ZEUS ustaw termin wysyłki.png");
            this.images32x32.Images.SetKeyName(81, "ROBOTYZACJA_ZEUS_importuj KEDU2.png");
            this.images32x32.Images.SetKeyName(82, "dodaj.png");
            this.images32x32.Images.SetKeyName(83, "usuń.png");
            this.images32x32.Images.SetKeyName(84, "KOREKTA TRANSAKCI_ MELTALIX.png");
            this.images32x32.Images.SetKeyName(85, "ZAPISZ_ MELTALIX.png");
            this.images32x32.Images.SetKeyName(86, "_ MELTALIX_2.png");
            this.images32x32.Images.SetKeyName(87, "drukuj zaznaczone.png");
            this.images32x32.Images.SetKeyName(88, "ksiegujpoprawione_32x32.png");
            this.images32x32.Images.SetKeyName(89, "iko.png");
            this.images32x32.Images.SetKeyName(90, "aktu_mob (1).png");
            // 
            // moduleRibbonPage
            // 
            this.moduleRibbonPage.Name = "moduleRibbonPage";
            this.moduleRibbonPage.Text = "[---------]";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.BackColor = System.Drawing.Color.Blue;
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 428);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(945, 21);
            // 
            // toolTipController1
            // 
            this.toolTipController1.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolTipController1.Appearance.Options.UseFont = true;
            this.toolTipController1.AppearanceTitle.Font = new System.Drawing.Font("Ubuntu Medium", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolTipController1.AppearanceTitle.Options.UseFont = true;
            // 
            // ribbonBarManager
            // 
            this.ribbonBarManager.Controller = this.barAndDockingController1;
            this.ribbonBarManager.DockControls.Add(this.barDockControlTop);
            this.ribbonBarManager.DockControls.Add(this.barDockControlBottom);
            this.ribbonBarManager.DockControls.Add(this.barDockControlLeft);
            this.ribbonBarManager.DockControls.Add(this.barDockControlRight);
            this.ribbonBarManager.Form = this;
            this.ribbonBarManager.LargeImages = this.images32x32;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.ribbonBarManager;
            this.barDockControlTop.Size = new System.Drawing.Size(945, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 449);
            this.barDockControlBottom.Manager = this.ribbonBarManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(945, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.ribbonBarManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 449);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(945, 0);
            this.barDockControlRight.Manager = this.ribbonBarManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 449);
            // 
            // BaseModuleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 449);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.Name = "BaseModuleView";
            this.Ribbon = this.ribbon;
            this.RibbonVisibility = ((DevExpress.XtraBars.Ribbon.RibbonVisibility)(1));
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "BaseModuleView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseModuleView_FormClosing);
            this.Load += new System.EventHandler(this.BaseModuleView_Load);
            this.Shown += new System.EventHandler(this.BaseModuleView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.images32x32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage moduleRibbonPage;
        protected DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.Utils.ImageCollection images32x32;
        protected DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        protected DevExpress.XtraBars.BarManager ribbonBarManager;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
