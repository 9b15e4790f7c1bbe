/*
 * Shows a GrafikKadryControl in a ribbon view that needs a login before it shows data. LoadData
 * initialises the control with the context and then clicks loginItem in code. LoginFK gets a
 * program, hands it to the control, switches the controls and loads the schedule behind a waiter.
 * LogoutFk logs the program out, switches the controls back and clears the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common.CRM.View.Controls;
using Common.FK.Core;
using Common.Core.View.Views;
using Meltalix.Lang;
using DevExpress.XtraLayout;
using Common.CRM.Langs;
using DevExpress.XtraBars;
using System.Drawing;

namespace Common.CRM.View.Module
{
    public class GrafikKadryView : BaseLoginFkView
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private GrafikKadryControl grafikKadryControl1;
        private LayoutControlItem layoutControlItem1;

        public GrafikKadryView()
        {
            InitializeComponent();
            // This sets the default period to one month before today, replacing the period set in
            // InitializeComponent.
            grafikKadryControl1.Okres = DateTime.Today.AddMonths(-1);
        }

        public override void CreateMenu(string name)
        {
            base.CreateMenu(name);
            // The change-company item from the base menu is hidden in this view.
            changeFirmItem.Visibility = BarItemVisibility.Never;
        }

        protected override void LoadData()
        {
            base.LoadData();
            // The loading flag is true only while the control is initialised, and it is cleared
            // before the login click runs.
            loading = true;
            grafikKadryControl1.Init(Context);
            loading = false;
            // This clicks the login item in code right after loading, so the login starts without
            // user action.
            loginItem.PerformClick();
        }

        protected override void LogoutFk()
        {
            base.LogoutFk();
            program.Wyloguj();
            // This mirrors LoginFK, which passes false, and the clear leaves no rows from the
            // logged-out session on screen.
            EnableDisableControls(true);
            grafikKadryControl1.ClearSource();
        }

        protected override void LoginFK()
        {
            base.LoginFK();
            program = LoginFkCore.Login(Context, true, "https://pomoc.example/wiedza/grafik-kadry/", true);
            // A null program returns before the control, the controls or the waiter are touched.
            if (program == null)
            {
                return;
            }
            grafikKadryControl1.Program = program;
            EnableDisableControls(false);
            // The waiter covers only LoadGrafik, and LoginFkSuccess runs after it has closed.
            Context.ShowWaiter(MainLang.LadowanieDanych, "Proszę czekać");
            LoadGrafik();
            Context.CloseWaiter();
            LoginFkSuccess();
        }

        private void LoadGrafik()
        {
            // Admins use the overload with no argument, while other users load with their
            // LoginUser passed in.
            if (Context.IsAdmin)
            {
                grafikKadryControl1.LoadDataSource();
            }
            else
            {
                grafikKadryControl1.LoadDataSource(Context.LoginUser);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            grafikKadryControl1 = new Common.CRM.View.Controls.GrafikKadryControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonBarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 617);
            ribbonStatusBar.Size = new System.Drawing.Size(1122, 24);
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            ribbon.SearchEditItem.EditWidth = 150;
            ribbon.SearchEditItem.Id = -5000;
            ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            ribbon.Size = new System.Drawing.Size(1122, 168);
            ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(grafikKadryControl1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 168);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1122, 449);
            layoutControl1.TabIndex = 6;
            layoutControl1.Text = "layoutControl1";
            // 
            // grafikKadryControl1
            // 
            grafikKadryControl1.HideUserFilter = false;
            grafikKadryControl1.Location = new System.Drawing.Point(12, 12);
            grafikKadryControl1.Name = "grafikKadryControl1";
            grafikKadryControl1.Okres = new System.DateTime(2021, 1, 3, 0, 0, 0, 0);
            grafikKadryControl1.Program = null;
            grafikKadryControl1.Size = new System.Drawing.Size(1098, 425);
            grafikKadryControl1.TabIndex = 4;
            grafikKadryControl1.User = null;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(1122, 449);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = grafikKadryControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(1102, 429);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // GrafikKadryView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1122, 641);
            Controls.Add(layoutControl1);
            HelpUrl = "https://pomoc.example/wiedza/grafik-kadry/";
            IconOptions.ShowIcon = false;
            Name = "GrafikKadryView";
            Text = "GrafikKadryView";
            Controls.SetChildIndex(ribbon, 0);
            Controls.SetChildIndex(ribbonStatusBar, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonBarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
