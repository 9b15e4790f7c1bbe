using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.LookAndFeel;

using DevExpress.XtraGrid;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Business.Modules;

using Common.Enums;

using Meltalix.Lang;
using Common.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Common.IOHelper.Events;
using DevExpress.XtraEditors.Repository;

using Common.IOHelper;
using DevExpress.Utils;
using System.Collections.Generic;
using Common.Core.View;


namespace Common.Core.View.Views
{
    public partial class BaseModuleView : DevExpress.XtraBars.Ribbon.RibbonForm, IModuleLoader
    {
        public string HelpUrl { get; set; } = string.Empty;

        public Module Module { get; set; }

        private string FileName
        {
            get
            {
                // Example: nazwa_modulu "Faktury VAT" with view_version 1 gives
                // "Faktury_VAT_1.xml". Raising view_version makes saved layouts under the old name
                // be ignored.
                return string.Format("{0}_{1}.xml", FrienldyNazwaModulu(), view_version);
            }
        }

        protected string nazwa_modulu = string.Empty;

        protected int view_version = 1;          //wersja wygladu okna

        protected bool loading; //flaga definiująca czy przeprowadzane jest pierwsze załadowanie modułu

        protected bool required_fk;

        protected ResLoader resLoader;

        public BaseModuleView()
        {
            // Set before InitializeComponent so the flag is already true if any designer-raised
            // event reaches derived code.
            loading = true;

            InitializeComponent();

            FormClosed += BaseModuleView_FormClosed;

            // Changes the shared skin element for the default look and feel, which affects every
            // form using it, not just this one.
            SkinManager.GetSkinElement((SkinProductId)13, UserLookAndFeel.Default, "StatusBarFormBackground").Color.SolidImageCenterColor = Color.RoyalBlue;

            DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
        }

        /// <summary>
        /// Usuwa białe znaki z nazwy modułu - wykorzystywane przy zapisywaniu i odczytywaniu ustawień layotu kontrolek
        /// </summary>
        protected string FrienldyNazwaModulu()
        {
            string result = string.Empty;

            // Every non letter or digit becomes "_", so the result has the same length as the name
            // and is usable as a file name. Example: "Teczki klientów" gives "Teczki_klientów", as
            // Polish letters count as letters. An empty name gives an empty string and the layout
            // file becomes "_1.xml".
            foreach (char c in nazwa_modulu)
            {

                if (Char.IsLetterOrDigit(c))
                {
                    result += c;
                }
                else
                {
                    result += "_";
                }
            }

            return result;
        }

        private void BaseModuleView_FormClosed(object sender, FormClosedEventArgs e)
        {

            //Handling cross threading issue
            if (InvokeRequired)
            {
                // FormClosed can be raised off the UI thread, so OnCloseView is marshalled back to
                // it. Invoke blocks until the override has finished.
                MethodInvoker invoker = new System.Windows.Forms.MethodInvoker(() => OnCloseView());
                Invoke(invoker);
                return;
            }
            OnCloseView();
        }

        /// <summary>
        /// Metoda do zaimplementowania w klasach pochodnych. Wywoływana przed zamknięciem okna podczas zamknięcia programu.
        /// </summary>
        protected virtual void OnCloseView()
        {

        }

        public ContextApp Context { get; set; }

        /// <summary>
        /// Nazwa wyświetlana moduły w oknie wyboru i paneli
        /// </summary>
        public string NazwaModulu
        {
            get
            {
                return nazwa_modulu;
            }
        }

        /// <summary>
        /// Typ modułu ERP - definiuje w którym oknie zostanie wyświetlony moduł
        /// </summary>
        public ModuleType TypModulu
        {
            // Every module derived from this class reports the erp type.
            get
            {
                return ModuleType.View;
            }
        }

        /// <summary>
        /// The module name set here also feeds the layout file name and the CSV export name, so it
        /// has to be called before SaveGridLayout or LoadGridLayout.
        /// </summary>
        public virtual void CreateMenu(string module_name)
        {
            nazwa_modulu = module_name;

            moduleRibbonPage.Text = module_name;
        }

        /// <summary>
        /// Returns the form itself; the caller is responsible for parenting and showing it.
        /// </summary>
        public Form StartModule()         //główna metoda tworząca okno modułu. Uruchamiana z parentem jako to-window
        {
            return this;
        }

        protected BarButtonItem CreateButtonItem(string caption, RibbonPageGroup g, int image_index, ItemClickEventHandler ev = null,bool begin_group=false,int width=0,int position=-1)
        {
            BarButtonItem btn = new BarButtonItem(ribbonBarManager, caption);
            // position -1 appends the button. Any other value is an index into the group's links
            // and has to lie within their current count.
            if (position == -1)
            {
                g.ItemLinks.Add(btn).BeginGroup = begin_group;
            }else
            {
                g.ItemLinks.Insert(position,btn).BeginGroup= begin_group;
            }
            btn.ItemClick += ev;
            // image_index indexes images32x32, which is shared by every module, so reordering that
            // collection changes icons in all derived views.
            btn.ImageIndex = image_index;
            btn.LargeImageIndex = image_index;

            // A width of 0 or less keeps the ribbon's automatic large button width.
            if (width > 0)
            {
                btn.LargeWidth = width;
            }
            
            return btn;
        }

        protected RibbonPageGroup CreateGroup(string title,int groupIndex=-1)
        {
            RibbonPageGroup g = new RibbonPageGroup(title);     //grupa dodawana do menu
            g.ShowCaptionButton = false;
            // Only a non-negative groupIndex inserts at that position. Indexes are counted over
            // the groups already on the page.
            if (groupIndex>-1)
            {
                moduleRibbonPage.Groups.Insert(groupIndex, g);
            }
            else
            {
                moduleRibbonPage.Groups.Add(g);
            }
            

            return g;
        }

        /// <summary>
        /// Dodawanie statycznego komunikatu do danej grupy guzików
        /// </summary>
        /// <param name="caption">tekst informacji ktory zostanie wyswietlony (= 'Caption')</param>
        /// <param name="g">grupa do ktorej zostanie dodana informacja</param>
        /// <returns></returns>
        protected BarStaticItem CreateStaticItem(string caption,RibbonPageGroup g)
        {
            BarStaticItem item = new BarStaticItem();
            item.Caption = caption;

            item.ItemAppearance.Normal.Font = new System.Drawing.Font("Ubuntu Light", 9.75F);

            g.ItemLinks.Add(item);
            
            return item;
        }

        /// <summary>
        /// With monthYear the calendar opens on the year view and the value is shown with the "y"
        /// mask. The value itself stays a full DateTime.
        /// </summary>
        protected BarEditItem CreateDateItem(string caption,RibbonPageGroup g, DateTime v,bool begin_group=false,bool monthYear=false,int width=100)
        {
            BarEditItem btn = new BarEditItem();
            // A null caption is shown as an empty string rather than left unset.
            btn.Caption = caption??"";
            btn.EditWidth = width;
            btn.EditHeight = 25;

            RepositoryItemDateEdit r = new RepositoryItemDateEdit();
            r.Appearance.Font = new Font("Ubuntu", 9.75F, FontStyle.Regular);

            if (monthYear) {
                r.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.YearView;
                r.Mask.UseMaskAsDisplayFormat = true;
                r.Mask.EditMask = "y";
            }

            btn.EditValue = v;
            btn.Edit = r;

            g.ItemLinks.Add(btn).BeginGroup= begin_group;

            return btn;
        }

        protected BarEditItem CreateComboBoxItem(string caption, RibbonPageGroup g, List<string> source)
        {
            BarEditItem btn = new BarEditItem();
            btn.Caption = caption + ": ";
            btn.EditWidth = 150;
            btn.EditHeight = 25;

            RepositoryItemComboBox r = new RepositoryItemComboBox();            
            r.AutoHeight = false;
            r.AutoComplete = true;
            r.ImmediatePopup = true;
            r.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // The strings are copied into the item list when it is built. Later changes to source
            // are not reflected.
            r.Items.AddRange(source);
            r.Appearance.Font = new Font("Ubuntu", 10F, FontStyle.Regular);
            r.Appearance.Font = new Font("Ubuntu", 10F, FontStyle.Regular);
            r.AppearanceDropDown.Font = new Font("Ubuntu", 10F, FontStyle.Regular); ;

            //UWAGA! Przypisuje sie Edit a nie RepositoryItem !!!
            btn.Edit = r;

            g.ItemLinks.Add(btn);

            return btn;
        }

        /// <summary>
        /// Tworzy pole edycyjne LookUp do danej grupy przycisków
        /// </summary>
        /// <typeparam name="T">klasa obiektu u ktorego poszukiwan jest klient. Powinna ona zwierac pola display oraz value</typeparam>
        /// <param name="caption">nazwa pola</param>
        /// <param name="g">grupa, do ktorej podlaczony bedzie box</param>
        /// <param name="source">zrodlo danych, z ktorych beda pobierane dane</param>
        /// <param name="display">pole obiektu źródłowego do wyświetlania</param>
        /// <param name="value">pole obiektu źródłowego jako wartość</param>
        /// <returns></returns>
        protected BarEditItem CreateLookUpItem<T>(string caption, RibbonPageGroup g, List<T> source, string display, string value)
        {
            BarEditItem btn = new BarEditItem();
            btn.Caption = caption + ": ";
            btn.EditWidth = 150;
            btn.EditHeight = 25;

            RepositoryItemLookUpEdit r = new RepositoryItemLookUpEdit();

            r.AutoHeight = false;

            r.ImmediatePopup = true;            // otwieramy Combo na wemiętnięcie

            r.ShowFooter = false;               // wylączenie maswki lewego dolnego okna boxa
            r.ShowHeader = false;

            // This placeholder is fixed, whatever the lookup lists.
            r.NullText = "Wybierz klienta...";
            // SearchMode is set from a raw enum value rather than a named member.
            r.SearchMode = (DevExpress.XtraEditors.Controls.SearchMode)4;

            r.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;  // wpisanie tekstu w pole 

            // Only the display field is shown as a column. The value field is used purely as the
            // returned EditValue and has to exist as a member on T.
            r.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(display, display));

            r.DisplayMember = display;
            r.ValueMember = value;
            r.DataSource = source;

            // Forces the lookup to read the data source now, so values already set resolve before
            // the first popup.
            r.ForceInitialize();     // przymusza do nowego wyliczenia wartości listy, jeśli nie będzie odświerzenia danych na liscie

            r.Appearance.Font = new Font("Ubuntu", 10F, FontStyle.Regular);
            r.Appearance.Font = new Font("Ubuntu", 10F, FontStyle.Regular);
            r.AppearanceDropDown.Font = new Font("Ubuntu", 10F, FontStyle.Regular); ;

            //UWAGA! Przypisuje sie Edit a nie RepositoryItem !!!
            btn.Edit = r;

            g.ItemLinks.Add(btn);

            return btn;
        }

        /// <summary>
        /// Dodaje do grupy przycisku pole CheckBox
        /// </summary>
        /// <param name="caption">Nazwa pola (wyświetlana przy checkbox)</param>
        /// <param name="g">grupa, do ktorej dodane zostanie cb</param>
        /// <returns></returns>
        protected BarEditItem CreateCheckBoxItem(string caption, RibbonPageGroup g)
        {
            BarEditItem btn = new BarEditItem();
            btn.Caption = caption;

            RepositoryItemCheckEdit r = new RepositoryItemCheckEdit();
            r.AutoHeight = false;

            r.Appearance.Font = new Font("Ubuntu", 10F, FontStyle.Regular);

            //UWAGA! Przypisuje sie Edit a nie RepositoryItem !!!
            btn.Edit = r;

            g.ItemLinks.Add(btn);

            return btn;
        }

        protected void AddToolTip(BarButtonItem btn, String txt)
        {
            SuperToolTip sp = new SuperToolTip();
            ToolTipItem s = new ToolTipItem();
            s.Text = txt;
            sp.Items.Add(s);

            btn.SuperTip = sp;
        }

        /// <summary>
        /// Metoda do implementacji w klasach pochodnych (nadpisywana przez nie) - pobierająca (zbierająca) dane z Meltalix
        /// </summary>
        protected virtual void LoadData()
        {
            // Base version only checks Context. Overrides should return early in the same way
            // while Context is unset.
            if (Context == null)
            {
                return;
            }
        }

        private void BaseModuleView_Load(object sender, EventArgs e)
        {

        }

        protected void SaveGridLayout(GridControl grid)
        {
            GridTools.SaveGridLayout(grid, FileName);
        }

        protected void LoadGridLayout(GridControl grid)
        {
            GridTools.LoadGridLayout(grid, FileName);
        }

        protected virtual void OnShownModule()
        {
        }

        private void BaseModuleView_Shown(object sender, EventArgs e)
        {
            OnShownModule();
        }

        public virtual void AfterLoad()
        {
        }
        
        /// <summary>
        /// Metoda wywoływana na gotowym panelu widoku (po ustawieniu kontekstu, wstawieniu do parenta itp.)
        /// </summary>
        public void LoadModuleFinish()
        {
            // Order matters: LoadData runs while loading is still true, so derived views can tell
            // the first load apart from a later reload, and captions are translated only after
            // data is in place.
            LoadData();
            loading = false;
            // Does nothing until InitMenuLang has created resLoader, so InitMenuLang has to run
            // before LoadModuleFinish for the window title to be translated.
            LoadLangResources();
        }

        protected void ExportExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveFileHelper saver = new SaveFileHelper(string.Format("{0}", FrienldyNazwaModulu()));

            saver.AddFilter("CSV", "csv");

            saver.SaveFileOkEvent += Saver_SaveFileOkEvent;

            saver.Save();
        }

        /// <summary>
        /// Metoda wywoływana po zapisaniu pliku widoku
        /// </summary>
        private void Saver_SaveFileOkEvent(SaveFileOkEvent e)
        {
            // The info box is shown only when the export reports success.
            if (ExportToCsv(e.FileName))
            {
                CommonDialogs.MessageBoxInfo(String.Format(MainLang.exported_view_file, e.FileName));
            }
        }

        /// <summary>
        /// Metoda wykorzystywana w klasach pochodnych do zapisywania informacji 
        /// z widoku do pliku csv. Sciezka do pliku ustalona po kliknieciu w guzik 
        /// eksportu wszedzie taka sama
        /// </summary>
        protected virtual bool ExportToCsv(string file_name)
        {
            // The base version exports nothing and returns false, so no success message appears
            // unless a derived view overrides it.
            bool result = false;

            return result;
        }

        /// <summary>
        /// Zdarzenie, które jest wywoływane przy zamykaniu okna modułu
        /// </summary>
        private void BaseModuleView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs before FormClosed, so ClosingModule always runs before OnCloseView.
            ClosingModule();
        }

        /// <summary>
        /// Metoda do nadpisania w klasach pochodnych. We wnetrzu wykonujemy 'porzadki' przed zamknieciem modulu
        /// </summary>
        protected virtual void ClosingModule()
        {

        }

        protected virtual void LoadLangResources()
        {
            if (resLoader == null)
            {
                return;
            }

            //strona i menu
            Text = resLoader.SetLangText("Text", Text);
        }

        public void InitMenuLang()
        {
            // A new ResLoader is created on every call, and LoadLangResources depends on it being
            // set here first.
            resLoader = new ResLoader(this);

            foreach (RibbonPage pg in ribbon.Pages)
            {
                pg.Text = resLoader.SetLangText(pg.Name, pg.Text);

                foreach (RibbonPageGroup gr in pg.Groups)
                {
                    gr.Text = resLoader.SetLangText(gr.Name, gr.Text);

                    foreach (BarItemLink item in gr.ItemLinks)
                    {
                        // The lookup key is the item's Name. Items built by the Create helpers
                        // here get no Name, so only their given caption is passed in as the
                        // fallback.
                        item.Caption = resLoader.SetLangText(item.Item.Name, item.Caption);
                    }
                }
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za kolesiowe przeładowanie danych w oknie modułu (F5)
        /// </summary>
        protected virtual void ReLoadData()
        {

        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            switch (keyData)
            {
                case Keys.F5:
                    {
                        ReLoadData();
                        break;
                    }
                default:
                    break;
            }

            // F5 does not consume the key: after ReLoadData the key still goes to the base
            // handler, so a focused control can react to it as well.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
