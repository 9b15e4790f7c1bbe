/*
 * Base user control for document-entry views. The constructor copies settings from an FkViewParams
 * object into protected fields. Most virtual methods here have empty bodies and NewFaktura returns
 * null, so derived views supply the real behaviour. Focus changes on child controls are passed out
 * through EnterControlEvent, and contractor creation through KontrahentCreateEventHandler. The
 * order of calls is fixed: the constructor runs Init before InitializeComponent, InitView assigns
 * Context (which runs OnContextSet) before DaneFaktury, and the Load event runs InitLang.
 */
using Common.Enums;
using Common.FK.Items;
using Common.Functions;
using Common.Scan.Events;
using Common.Scan.Items;
using Common.Scan.View.Inputs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.DB.Model;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Lang;
using DalreFen.DaneFaktury;
using System.IO;
using SpyService.Wrapper.Items;

namespace Common.Scan.View.ViewControl
{
using BIRService;

public partial class CoreView : XtraUserControl
    {
        protected IProgramFKClass program;
        protected DateTime okres_roboczy;
        /// <summary>
        /// Starts empty and is exposed read-only through IdWpis; no code in this class assigns it.
        /// </summary>
        protected string id_wpis = string.Empty;
        protected BIRSearchService gus;
        /// <summary>
        /// Empty by default, so LoadPozycjeView restores nothing until a derived view sets a path,
        /// because File.Exists returns false for an empty string.
        /// </summary>
        protected string grid_view_file = string.Empty;
        protected bool read_only = false;
        protected string nr_faktury_old = string.Empty;

        protected string numer_fvat_unique = string.Empty;

        protected string numer_ksiegowy = string.Empty;

        public bool IsFastInput { get; set; }
        public string WebKatalog { get; set; } = string.Empty;

        /// <summary>
        /// Set only in the FkViewParams constructor and exposed read-only through TypRejestru.
        /// </summary>
        protected TypRejestru typ_rejestru;

        public event EnterControlEventHandler EnterControlEvent;
        public delegate void EnterControlEventHandler(object sender, EnterLeaveControlEventArgs e);

        protected ContextApp context_app;
        protected PopUpControls popup;
        protected ResLoader resLoader;

        /// <summary>
        /// Starts as an empty dictionary; the protected setter lets derived views replace it, for
        /// example from InitControlsWithMarker.
        /// </summary>
        public Dictionary<AnalizeDataType, Control> ControlWithMarkers { get; protected set; } = new Dictionary<AnalizeDataType, Control>();

        protected Faktura faktura = null;

        /// <summary>
        /// The private setter means only the FkViewParams constructor assigns it; the parameterless
        /// constructor leaves the enum default.
        /// </summary>
        protected DaneFakturyStatus StatusDaneFaktury { get; private set; }
        protected FkViewParams fkViewParams;
        /// <summary>
        /// Built by the FkViewParams constructor and left empty by the parameterless one.
        /// </summary>
        protected string pozycjeGridFileName = string.Empty;

        #region Properties
        public string IdWpis { get { return id_wpis; } }
        /// <summary>
        /// Calls NewFaktura on every read, so each access may build a new object, and the result is
        /// null unless a derived view overrides NewFaktura.
        /// </summary>
        public Faktura FakturaNew { get { return NewFaktura(); } }

        public TypRejestru TypRejestru
        {
            get { return typ_rejestru; }
        }

        public string NumerKsiegowy
        {
            get { return numer_ksiegowy; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView PozycjeView { get; set; }
        public DaneFaktury DaneFaktury { get; protected set; }

        public ContextApp Context
        {
            get { return context_app; }
            // Stores the value before calling OnContextSet, so an override reading Context sees
            // the new value.
            protected set
            {
                context_app = value;
                OnContextSet();
            }
        }

        public string NewXml
        {
            get
            {
                // Read once into a local so NewFaktura runs a single time per call; a null result
                // yields an empty string instead of serialized XML.
                var f = FakturaNew;
                if (f != null)
                {
                    return Faktura.SerializeObject(f);
                }

                return string.Empty;
            }
        }

        #endregion
        //*********************************************
        #region Virtual Methods
        
        protected virtual void OnContextSet()
        {
        }

        protected virtual void OnEnterControlEvent(EnterLeaveControlEventArgs e)
        { 
            // The null-conditional call makes the event a no-op when nothing has subscribed.
            EnterControlEvent?.Invoke(this, e);
        }

        #endregion
        //*********************************************

        public CoreView(FkViewParams p)
        {
            // The whole parameter object is kept, and some of its members are also copied into
            // separate fields for direct use.
            fkViewParams = p;
            this.gus = p.GUS;
            this.program = p.ProgramFk;
            this.okres_roboczy = p.OkresRoboczy;
            this.typ_rejestru = p.TypRejestru;
            this.StatusDaneFaktury = p.StatusDaneFaktur;

            // Only this constructor creates popup, so a view built with the parameterless
            // constructor has popup left null.
            popup = new PopUpControls();
            // Init runs before InitializeComponent so resLoader already exists while the designer
            // code runs.
            this.Init();
            InitializeComponent();
            // Joins a fixed prefix, the text Tools.DescriptionAttr returns for the program type,
            // and ".xml"; a description "X" gives "pozycjeFKGrid_X.xml".
            pozycjeGridFileName = "pozycjeFKGrid_" +
                                          Tools.DescriptionAttr(p.ProgramFk.TypProgramu) + ".xml";
        }

        /// <summary>
        /// Leaves fkViewParams, program, gus, popup and the date at their defaults and
        /// pozycjeGridFileName empty; only resLoader and the designer components are created.
        /// </summary>
        public CoreView()
        {
            this.Init();
            InitializeComponent();
        }
        
        private void Init()
        {
            resLoader = new ResLoader(this);
        }

        public virtual void LoadDataSources()
        { 
            
        }

        protected virtual void InitControlsWithMarker()
        {
       
        }
        /// <summary>
        /// Wczytuje ustawienia Grida
        /// </summary>
        /// <param name="grid"></param>
        public void LoadPozycjeView(GridControl grid)
        {
            // A missing layout file is skipped quietly, so the grid keeps its designer layout.
            if (System.IO.File.Exists(grid_view_file))
            {

                // The layout is applied to the grid's MainView only, not to any other views the
                // grid has.
                grid.MainView.RestoreLayoutFromXml(grid_view_file);
            }
        }

        /// <summary>
        /// Ustawia formatkę Dokumentu w tryb tylko do odczytu
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="buttons"></param>
        /// <param name="groups_control"></param>
        /// <param name="editors"></param>
        /// <param name="grids"></param>
        protected void SetReadOnly2(LayoutControlGroup[] groups,
            List<SimpleButton> buttons = null,
            List<GroupControl> groups_control = null,
            List<LookUpEdit> editors = null,
            List<GridView> grids = null)
        {
            // Null arguments become empty collections, so each loop below simply runs zero times.
            if (groups == null) groups = new LayoutControlGroup[0];
            if (buttons == null) buttons = new List<SimpleButton>();
            if (groups_control == null) groups_control = new List<GroupControl>();
            if (editors == null) editors = new List<LookUpEdit>();
            if (grids == null) grids = new List<GridView>();

            foreach (var layout in groups)
            {
                // OfType keeps only LayoutControlItem entries, so nested groups and other
                // non-control items are skipped and their controls are not touched.
                foreach (LayoutControlItem item in layout.Items.OfType<LayoutControlItem>())
                {
                    if (item.Control != null)
                    {
                        // Matching uses the exact runtime type, so a subclass of one of the listed
                        // editors falls through every branch and stays editable; that is why
                        // ButtonEdit has its own branch even though it derives from TextEdit.
                        Type tp = item.Control.GetType();

                        if (tp == typeof(TextEdit))
                        {
                            ((TextEdit)item.Control).ReadOnly = true;
                        }
                        else if (tp == typeof(ButtonEdit))
                        {
                            ((ButtonEdit)item.Control).ReadOnly = true;
                        }
                        else if (tp == typeof(CheckEdit))
                        {
                            ((CheckEdit)item.Control).ReadOnly = true;
                        }
                        else if (tp == typeof(ComboBoxEdit))
                        {
                            ((ComboBoxEdit)item.Control).ReadOnly = true;
                        }
                        else if (tp == typeof(LookUpEdit))
                        {
                            ((LookUpEdit)item.Control).ReadOnly = true;
                        }
                        else if (tp == typeof(DateEdit))
                        {
                            ((DateEdit)item.Control).ReadOnly = true;
                        }
                        else if (tp == typeof(SpinEdit))
                        {
                            ((SpinEdit)item.Control).ReadOnly = true;
                        }
                        else if (tp == typeof(MemoEdit))
                        {
                            ((MemoEdit)item.Control).ReadOnly = true;
                        }
                    }
                }
            }

            foreach (var grC in groups_control)
            {
                // Only header buttons whose exact type is BaseButton or GroupBoxButton are
                // disabled; any other button type keeps its state.
                if (grC.CustomHeaderButtons.Count > 0)
                {
                    foreach (var o in grC.CustomHeaderButtons)
                    {
                        if (o.GetType() == typeof(DevExpress.XtraEditors.BaseButton))
                        {
                            ((DevExpress.XtraEditors.BaseButton)o).Enabled = false;
                        }
                        else if (o.GetType() ==
                                 typeof(DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton))
                        {
                            ((DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton)o).Enabled =
                                false;
                        }
                    }
                }
            }

            foreach (var ed in editors)
            {
                // Only the button at index 1 is disabled, and only when there are at least two;
                // with a dropdown plus one extra button, the extra button is turned off and the
                // first button still works.
                if (ed.Properties.Buttons.Count > 1) ed.Properties.Buttons[1].Enabled = false;
            }

            foreach (var gv in grids)
            {
                // Cells stop being editable, while the grid itself can still be scrolled and
                // selected.
                gv.OptionsBehavior.Editable = false;
            }

            foreach (var b in buttons)
            {
                b.Enabled = false;
            }

            // Runs last, after every standard control has been locked, so an override can handle
            // controls this method does not know about.
            OnSetReadOnly();
        }

        protected virtual void OnSetReadOnly()
        { 
            
        }
        
        /// <summary>
        /// Zwraca nowy obiekt Faktury
        /// </summary>
        /// <returns></returns>
        protected virtual Faktura NewFaktura()
        {
            return null;
        }

        protected void ControlEnter(object sender, EventArgs e)
        {
            // The cast throws if sender is not a Control; a null sender passes the cast and is
            // caught by the check below.
            var control = (Control)sender;
            if (control == null) return;

            // true marks entering the control; ControlLeave sends the same args with false.
            var c = new EnterLeaveControlEventArgs(control,true);
            OnEnterControlEvent(c);
        }

        protected void ControlLeave(object sender, EventArgs e)
        {
            var control = (Control)sender;
            if (control == null) return;

            var c = new EnterLeaveControlEventArgs(control, false);
            OnEnterControlEvent(c);
        }

        /// <summary>
        /// Wires only Enter, so these controls raise no leave notification, unlike controls passed
        /// to AddEnterLeaveEvent.
        /// </summary>
        protected void SetControlsEnter(params Control[] p)
        {
            foreach (var v in p)
            {
                v.Enter += ControlEnter;
            }
        }

        #region Events
        /// <summary>
        /// Event do tworzenia nowego Kontrahenta
        /// </summary>
        public event KontrahentCreateDelegate KontrahentCreateEventHandler;

        /// <summary>
        /// Obsługa eventu nowego Kontrahenta
        /// </summary>
        /// <param name="k"></param>
        protected void KontrahentCreateEv(bool is_create, KontrahentItem k)
        {
            // is_create and the contractor item are wrapped in a single event object before
            // subscribers are invoked.
            var ev = new KontrahentCreateEvent(is_create,k);
            OnKontrahentCreate(ev);
        }

        void OnKontrahentCreate(KontrahentCreateEvent e)
        {
            KontrahentCreateEventHandler?.Invoke(e);
        }
        
        #endregion

        protected virtual void InitLang()
        { 
            
        }

        /// <summary>
        /// Language setup is deferred to the Load event, so it runs after the constructor has
        /// finished and the designer controls exist.
        /// </summary>
        private void CoreView_Load(object sender, EventArgs e)
        {
            InitLang();
        }

        public virtual void AfterShow()
        {
            
        }

        /// <summary>
        /// Dodaje Nowego Kontrahenta
        /// </summary>
        public virtual void  AutoAddKnt()
        {
        }

        public virtual void CreateKontrahentAuto()
        { 
            
        }

        /// <summary>
        /// Lets a designer-wired Leave handler share the same path as ControlLeave.
        /// </summary>
        protected void ControlInput_Leave(object sender, EventArgs e)
        {
            this.ControlLeave(sender,e);
        }

        public virtual void FastInput()
        {

        }

        public virtual void SetScanSource(Faktura faktura)
        { 
            
        }

        /// <summary>
        /// Context is assigned before DaneFaktury, so an OnContextSet override still sees the
        /// previous DaneFaktury value.
        /// </summary>
        public virtual void InitView(ScanViewParams p)
        {
            this.Context = p.Context;
            this.DaneFaktury = p.DaneFaktury;
        }

        /// <summary>
        /// Each call adds handlers again, so passing a control twice, or also passing it to
        /// SetControlsEnter, makes it raise EnterControlEvent more than once per focus change.
        /// </summary>
        protected void AddEnterLeaveEvent(params Control[] controls)
        {
            foreach (var v in controls)
            {
                v.Enter += this.ControlEnter;
                v.Leave += this.ControlLeave;
            }
        }
    }
}
