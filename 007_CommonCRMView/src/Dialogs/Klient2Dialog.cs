/*
 * A dialog that edits one Kontrahenci record across ten backstage tabs, each hosting one BaseView.
 * LoadForm collects the views from the tabs, gives each the shared record and Context, and loads
 * them. OnOkClick then validates every view and, inside one database transaction, saves each one
 * and stamps the editor and edit time before committing. LoadForm must run before OnOkClick,
 * because the views list is empty until it does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.CRM.View.Controls;
using Common.UI;
using Common.UI.Dialogs;
using Meltalix.DB.Model;
using DialogResult = System.Windows.Forms.DialogResult;

namespace Common.CRM.View.Dialogs {
    public class Klient2Dialog : BaseOkCancelDialog {
        /// <summary>
        /// Filled by LoadForm in the order of backstageViewControl1.Items, so validation and saving
        /// follow the tab order.
        /// </summary>
        private readonly List<BaseView> views;
        /// <summary>
        /// The single record that every view receives as Kontrahent and writes into during
        /// SaveControl.
        /// </summary>
        private readonly Kontrahenci knt;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageViewControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private RejestryEwidencjeViewControl rejestryEwidencjeViewControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl2;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem2;
        private PodatkiZusView podatkiZusView1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl3;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem3;
        private BiuroView biuroView1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl4;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem4;
        private UzytkoweView uzytkoweView1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl5;
        private KadryView kadryView1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem5;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl6;
        private PotwierdzeniaOdbDokControl potwierdzeniaOdbDokControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem6;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl7;
        private NotesView notesView1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem7;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl8;
        private PodmiotyPowiazaneControl podmiotyPowiazaneControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem8;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl9;
        private AmlView amlView1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem amlBackstageViewTabItem;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl10;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem10;
        private ZeusView zeusView1;

        public Klient2Dialog(Kontrahenci knt)
            : base("Zapisz") {
            this.knt = knt;
            InitializeComponent();
            views = new List<BaseView>();
            // Replaces the designer's SelectedTabIndex of 3, so the dialog opens on the first tab
            // (REGON) rather than Użytkowe.
            backstageViewControl1.SelectedTabIndex = 0;

        }

        protected override void LoadForm() {
            base.LoadForm();

            // Only items whose exact type is BackstageViewTabItem are taken. The view must be the
            // first child of the tab's content control; otherwise the cast to BaseView, or the
            // index into an empty Controls collection, throws.
            foreach (var item in backstageViewControl1.Items) {
                if (item.GetType() == typeof(DevExpress.XtraBars.Ribbon.BackstageViewTabItem)) {
                    var item2 = (DevExpress.XtraBars.Ribbon.BackstageViewTabItem)item;
                    var view = (BaseView)item2.ContentControl.Controls[0];
                    views.Add(view);
                }

            }
            // Every view gets both the record and Context before any LoadControl runs.
            views.ForEach(q => {
                q.Kontrahent = knt;
                q.Context = Context;

            });

            views.ForEach(q => q.LoadControl());
            // Only the AML and ZeUS tabs are hidden here. Their views are still collected, loaded,
            // validated and saved like the rest.
            amlBackstageViewTabItem.Visible = Context.LicencjaOnline.AmlAccess;
            backstageViewTabItem10.Visible = Context.Vars.ZeusAccess;

        }

        protected override void OnOkClick() {

            base.OnOkClick();
            // Validation runs inside the transaction. If it fails, the method returns without
            // Commit and leaves the transaction to the using block.
            using (var tran = Context.DbSession.BeginTransaction()) {
                try {
                    // Any stops at the first view that fails, so the views after it are not
                    // validated on this attempt.
                    if (views.Any(x => !x.ValidateForm())) {
                        CommonDialogs.MessageBoxError("Formularz zwiera błędy, przejrzyj wszystkie formularze i zakładki i popraw błędy.");
                        return;
                    }
                    knt.TypPodmiotu = Enums.TypPodmiotuDB.KontrahentMob;
                    foreach (var item in views) {
                        item.SaveControl();
                    }
                    // Stamped after all views have saved, so these values hold whatever a view may
                    // have set in them.
                    knt.EditUser = Context.LoginUser.Name;
                    knt.EditDate = DateTime.Now;
                    tran.Commit();
                    // Reached only after Commit succeeds. An exception from any SaveControl or
                    // from Commit rolls back all views' changes together.
                    DialogResult = DialogResult.OK;
                } catch (Exception ex) {
                    tran.Rollback();
                    CommonDialogs.MessageBoxError(ex);
                }
            }
        }




        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Items are added in tab order; LoadForm relies on that order to build the views list.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Klient2Dialog));
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.rejestryEwidencjeViewControl1 = new RejestryEwidencjeViewControl();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.podatkiZusView1 = new PodatkiZusView();
            this.backstageViewClientControl3 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.biuroView1 = new BiuroView();
            this.backstageViewClientControl4 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.uzytkoweView1 = new UzytkoweView();
            this.backstageViewClientControl5 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.kadryView1 = new KadryView();
            this.backstageViewClientControl6 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.potwierdzeniaOdbDokControl1 = new PotwierdzeniaOdbDokControl();
            this.backstageViewClientControl7 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.notesView1 = new NotesView();
            this.backstageViewClientControl8 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.podmiotyPowiazaneControl1 = new PodmiotyPowiazaneControl();
            this.backstageViewClientControl9 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.amlView1 = new AmlView();
            this.backstageViewClientControl10 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.zeusView1 = new ZeusView();
            this.backstageViewTabItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem2 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem3 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem4 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem5 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem6 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem7 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem8 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.amlBackstageViewTabItem = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItem10 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            this.backstageViewClientControl1.SuspendLayout();
            this.backstageViewClientControl2.SuspendLayout();
            this.backstageViewClientControl3.SuspendLayout();
            this.backstageViewClientControl4.SuspendLayout();
            this.backstageViewClientControl5.SuspendLayout();
            this.backstageViewClientControl6.SuspendLayout();
            this.backstageViewClientControl7.SuspendLayout();
            this.backstageViewClientControl8.SuspendLayout();
            this.backstageViewClientControl9.SuspendLayout();
            this.backstageViewClientControl10.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.backstageViewControl1);
            this.mainPanel.Size = new System.Drawing.Size(1109, 659);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbonControl1.SearchEditItem.EditWidth = 150;
            this.ribbonControl1.SearchEditItem.Id = -5000;
            this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.Size = new System.Drawing.Size(1133, 37);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.backstageViewControl1.Appearance.Options.UseFont = true;
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl3);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl4);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl5);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl6);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl7);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl8);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl9);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl10);
            this.backstageViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem1);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem2);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem3);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem4);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem5);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem6);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem7);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem8);
            this.backstageViewControl1.Items.Add(this.amlBackstageViewTabItem);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem10);
            this.backstageViewControl1.Location = new System.Drawing.Point(0, 0);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.SelectedTab = this.backstageViewTabItem4;
            this.backstageViewControl1.SelectedTabIndex = 3;
            this.backstageViewControl1.Size = new System.Drawing.Size(1109, 659);
            this.backstageViewControl1.TabIndex = 0;
            this.backstageViewControl1.Text = "backstageViewControl1";
            this.backstageViewControl1.VisibleInDesignTime = true;
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.rejestryEwidencjeViewControl1);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(223, 0);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(773, 659);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // rejestryEwidencjeViewControl1
            // 
            this.rejestryEwidencjeViewControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rejestryEwidencjeViewControl1.Context = null;
            this.rejestryEwidencjeViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rejestryEwidencjeViewControl1.Kontrahent = null;
            this.rejestryEwidencjeViewControl1.Location = new System.Drawing.Point(0, 0);
            this.rejestryEwidencjeViewControl1.Name = "rejestryEwidencjeViewControl1";
            this.rejestryEwidencjeViewControl1.Size = new System.Drawing.Size(773, 659);
            this.rejestryEwidencjeViewControl1.TabIndex = 0;
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.podatkiZusView1);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(195, 0);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(801, 507);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // podatkiZusView1
            // 
            this.podatkiZusView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.podatkiZusView1.Context = null;
            this.podatkiZusView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podatkiZusView1.Kontrahent = null;
            this.podatkiZusView1.Location = new System.Drawing.Point(0, 0);
            this.podatkiZusView1.Name = "podatkiZusView1";
            this.podatkiZusView1.Size = new System.Drawing.Size(801, 507);
            this.podatkiZusView1.TabIndex = 0;
            this.podatkiZusView1.TempDateTime = new System.DateTime(((long)(0)));
            // 
            // backstageViewClientControl3
            // 
            this.backstageViewClientControl3.Controls.Add(this.biuroView1);
            this.backstageViewClientControl3.Location = new System.Drawing.Point(195, 0);
            this.backstageViewClientControl3.Name = "backstageViewClientControl3";
            this.backstageViewClientControl3.Size = new System.Drawing.Size(801, 507);
            this.backstageViewClientControl3.TabIndex = 3;
            // 
            // biuroView1
            // 
            this.biuroView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.biuroView1.Context = null;
            this.biuroView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.biuroView1.Kontrahent = null;
            this.biuroView1.Location = new System.Drawing.Point(0, 0);
            this.biuroView1.Name = "biuroView1";
            this.biuroView1.Size = new System.Drawing.Size(801, 507);
            this.biuroView1.TabIndex = 0;
            // 
            // backstageViewClientControl4
            // 
            this.backstageViewClientControl4.Controls.Add(this.uzytkoweView1);
            this.backstageViewClientControl4.Location = new System.Drawing.Point(223, 0);
            this.backstageViewClientControl4.Name = "backstageViewClientControl4";
            this.backstageViewClientControl4.Size = new System.Drawing.Size(886, 659);
            this.backstageViewClientControl4.TabIndex = 4;
            // 
            // uzytkoweView1
            // 
            this.uzytkoweView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uzytkoweView1.Context = null;
            this.uzytkoweView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uzytkoweView1.Kontrahent = null;
            this.uzytkoweView1.Location = new System.Drawing.Point(0, 0);
            this.uzytkoweView1.Name = "uzytkoweView1";
            this.uzytkoweView1.Size = new System.Drawing.Size(886, 659);
            this.uzytkoweView1.TabIndex = 0;
            // 
            // backstageViewClientControl5
            // 
            this.backstageViewClientControl5.Controls.Add(this.kadryView1);
            this.backstageViewClientControl5.Location = new System.Drawing.Point(195, 0);
            this.backstageViewClientControl5.Name = "backstageViewClientControl5";
            this.backstageViewClientControl5.Size = new System.Drawing.Size(801, 659);
            this.backstageViewClientControl5.TabIndex = 5;
            // 
            // kadryView1
            // 
            this.kadryView1.Context = null;
            this.kadryView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kadryView1.Kontrahent = null;
            this.kadryView1.Location = new System.Drawing.Point(0, 0);
            this.kadryView1.Name = "kadryView1";
            this.kadryView1.Size = new System.Drawing.Size(801, 659);
            this.kadryView1.TabIndex = 0;
            // 
            // backstageViewClientControl6
            // 
            this.backstageViewClientControl6.Controls.Add(this.potwierdzeniaOdbDokControl1);
            this.backstageViewClientControl6.Location = new System.Drawing.Point(195, 0);
            this.backstageViewClientControl6.Name = "backstageViewClientControl6";
            this.backstageViewClientControl6.Size = new System.Drawing.Size(801, 659);
            this.backstageViewClientControl6.TabIndex = 6;
            // 
            // potwierdzeniaOdbDokControl1
            // 
            this.potwierdzeniaOdbDokControl1.Context = null;
            this.potwierdzeniaOdbDokControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.potwierdzeniaOdbDokControl1.Kontrahent = null;
            this.potwierdzeniaOdbDokControl1.Location = new System.Drawing.Point(0, 0);
            this.potwierdzeniaOdbDokControl1.Name = "potwierdzeniaOdbDokControl1";
            this.potwierdzeniaOdbDokControl1.Size = new System.Drawing.Size(801, 659);
            this.potwierdzeniaOdbDokControl1.TabIndex = 0;
            // 
            // backstageViewClientControl7
            // 
            this.backstageViewClientControl7.Controls.Add(this.notesView1);
            this.backstageViewClientControl7.Location = new System.Drawing.Point(195, 0);
            this.backstageViewClientControl7.Name = "backstageViewClientControl7";
            this.backstageViewClientControl7.Size = new System.Drawing.Size(801, 659);
            this.backstageViewClientControl7.TabIndex = 7;
            // 
            // notesView1
            // 
            this.notesView1.Context = null;
            this.notesView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesView1.Kontrahent = null;
            this.notesView1.Location = new System.Drawing.Point(0, 0);
            this.notesView1.Name = "notesView1";
            this.notesView1.Size = new System.Drawing.Size(801, 659);
            this.notesView1.TabIndex = 0;
            // 
            // backstageViewClientControl8
            // 
            this.backstageViewClientControl8.Controls.Add(this.podmiotyPowiazaneControl1);
            this.backstageViewClientControl8.Location = new System.Drawing.Point(195, 0);
            this.backstageViewClientControl8.Name = "backstageViewClientControl8";
            this.backstageViewClientControl8.Size = new System.Drawing.Size(801, 659);
            this.backstageViewClientControl8.TabIndex = 8;
            // 
            // podmiotyPowiazaneControl1
            // 
            this.podmiotyPowiazaneControl1.Context = null;
            this.podmiotyPowiazaneControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podmiotyPowiazaneControl1.Kontrahent = null;
            this.podmiotyPowiazaneControl1.Location = new System.Drawing.Point(0, 0);
            this.podmiotyPowiazaneControl1.Name = "podmiotyPowiazaneControl1";
            this.podmiotyPowiazaneControl1.Size = new System.Drawing.Size(801, 659);
            this.podmiotyPowiazaneControl1.TabIndex = 0;
            // 
            // backstageViewClientControl9
            // 
            this.backstageViewClientControl9.Controls.Add(this.amlView1);
            this.backstageViewClientControl9.Location = new System.Drawing.Point(223, 0);
            this.backstageViewClientControl9.Name = "backstageViewClientControl9";
            this.backstageViewClientControl9.Size = new System.Drawing.Size(773, 659);
            this.backstageViewClientControl9.TabIndex = 9;
            // 
            // amlView1
            // 
            this.amlView1.Context = null;
            this.amlView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amlView1.Kontrahent = null;
            this.amlView1.Location = new System.Drawing.Point(0, 0);
            this.amlView1.Name = "amlView1";
            this.amlView1.Size = new System.Drawing.Size(773, 659);
            this.amlView1.TabIndex = 0;
            // 
            // backstageViewClientControl10
            // 
            this.backstageViewClientControl10.Controls.Add(this.zeusView1);
            this.backstageViewClientControl10.Location = new System.Drawing.Point(223, 0);
            this.backstageViewClientControl10.Name = "backstageViewClientControl10";
            this.backstageViewClientControl10.Size = new System.Drawing.Size(886, 659);
            this.backstageViewClientControl10.TabIndex = 10;
            // 
            // zeusView1
            // 
            this.zeusView1.Context = null;
            this.zeusView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zeusView1.Kontrahent = null;
            this.zeusView1.Location = new System.Drawing.Point(0, 0);
            this.zeusView1.Name = "zeusView1";
            this.zeusView1.Size = new System.Drawing.Size(886, 659);
            this.zeusView1.TabIndex = 0;
            // 
            // backstageViewTabItem1
            // 
            this.backstageViewTabItem1.Caption = "REGON";
            this.backstageViewTabItem1.ContentControl = this.backstageViewClientControl1;
            this.backstageViewTabItem1.Name = "backstageViewTabItem1";
            // 
            // backstageViewTabItem2
            // 
            this.backstageViewTabItem2.Caption = "Podatki + ZUS";
            this.backstageViewTabItem2.ContentControl = this.backstageViewClientControl2;
            this.backstageViewTabItem2.Name = "backstageViewTabItem2";
            // 
            // backstageViewTabItem3
            // 
            this.backstageViewTabItem3.Caption = "Biuro rachunkowe";
            this.backstageViewTabItem3.ContentControl = this.backstageViewClientControl3;
            this.backstageViewTabItem3.Name = "backstageViewTabItem3";
            // 
            // backstageViewTabItem4
            // 
            this.backstageViewTabItem4.Caption = "Użytkowe";
            this.backstageViewTabItem4.ContentControl = this.backstageViewClientControl4;
            this.backstageViewTabItem4.Name = "backstageViewTabItem4";
            this.backstageViewTabItem4.Selected = true;
            // 
            // backstageViewTabItem5
            // 
            this.backstageViewTabItem5.Caption = "Kadry";
            this.backstageViewTabItem5.ContentControl = this.backstageViewClientControl5;
            this.backstageViewTabItem5.Name = "backstageViewTabItem5";
            // 
            // backstageViewTabItem6
            // 
            this.backstageViewTabItem6.Caption = "Potwierdzenia odb. dok.";
            this.backstageViewTabItem6.ContentControl = this.backstageViewClientControl6;
            this.backstageViewTabItem6.Name = "backstageViewTabItem6";
            // 
            // backstageViewTabItem7
            // 
            this.backstageViewTabItem7.Caption = "Notatki";
            this.backstageViewTabItem7.ContentControl = this.backstageViewClientControl7;
            this.backstageViewTabItem7.Name = "backstageViewTabItem7";
            // 
            // backstageViewTabItem8
            // 
            this.backstageViewTabItem8.Caption = "Podmioty powiązane";
            this.backstageViewTabItem8.ContentControl = this.backstageViewClientControl8;
            this.backstageViewTabItem8.Name = "backstageViewTabItem8";
            // 
            // amlBackstageViewTabItem
            // 
            this.amlBackstageViewTabItem.Caption = "AML";
            this.amlBackstageViewTabItem.ContentControl = this.backstageViewClientControl9;
            this.amlBackstageViewTabItem.Name = "amlBackstageViewTabItem";
            // 
            // backstageViewTabItem10
            // 
            this.backstageViewTabItem10.Caption = "ZeUS";
            this.backstageViewTabItem10.ContentControl = this.backstageViewClientControl10;
            this.backstageViewTabItem10.Name = "backstageViewTabItem10";
            // 
            // Klient2Dialog
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1133, 776);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Klient2Dialog.IconOptions.Icon")));
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("Klient2Dialog.IconOptions.Image")));
            this.Name = "Klient2Dialog";
            this.Text = "Dane klienta";
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            this.backstageViewClientControl1.ResumeLayout(false);
            this.backstageViewClientControl2.ResumeLayout(false);
            this.backstageViewClientControl3.ResumeLayout(false);
            this.backstageViewClientControl4.ResumeLayout(false);
            this.backstageViewClientControl5.ResumeLayout(false);
            this.backstageViewClientControl6.ResumeLayout(false);
            this.backstageViewClientControl7.ResumeLayout(false);
            this.backstageViewClientControl8.ResumeLayout(false);
            this.backstageViewClientControl9.ResumeLayout(false);
            this.backstageViewClientControl10.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
