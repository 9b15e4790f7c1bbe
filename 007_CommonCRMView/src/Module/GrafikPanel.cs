/*
 * Shows a GrafikControl in a ribbon view that needs a login, and adds a print button to the menu.
 * LoadData initialises the control and clicks loginItem in code. LoginFK hands the program to the
 * control and sets its start period to one month back. It then loads the data behind a waiter,
 * with admins and other users using different LoadDataSource overloads. Printing wraps the
 * control's grafikGrid in a DevExpress printable link that has its own header, and shows a
 * preview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.CRM.View.Controls;
using Common.CRM.Langs;
using Common.FK.Core;
using Common.Core.View.Views;
using DevExpress.XtraLayout;
using Meltalix.Lang;
using CRMLang = Common.CRM.Langs.CRM;

namespace Common.CRM.View.Module
{
    public class GrafikPanel : BaseLoginFkView
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private GrafikControl grafikControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;

        public GrafikPanel()
        {
            InitializeComponent();
        }

        protected override void LoadData()
        {
            base.LoadData();
            loading = true;
            // The loading flag is true only during Init, and it is cleared before the login click
            // fires.
            grafikControl1.Init(Context);
            loading = false;
            loginItem.PerformClick();
        }

        public override void CreateMenu(string name)
        {
            base.CreateMenu(name);
            // This adds a print group with a single button wired to PrintItem_ItemClick.
            var grPrint = CreateGroup(CRMLang.Drukowanie);
            CreateButtonItem(CRMLang.Drukuj, grPrint, 29, PrintItem_ItemClick, false);
        }

        private void PrintItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each click builds a new PrintingSystem and link around grafikGrid, so nothing from
            // an earlier preview is reused.
            var printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem())
            {
                Component = grafikControl1.grafikGrid
            };
            // The header handler must be attached before CreateDocument, because creating the
            // document raises the header-area event.
            printableComponentLink.CreateReportHeaderArea += Link_CreateReportHeaderArea;
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        void Link_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            // The header text has two lines: today's date in short format and the name of the
            // logged-in user.
            var text = "Data wydruku: " + DateTime.Today.ToShortDateString() + "\n" + "Wydrukował: " + Context.LoginUser.Name;
            // The brick spans the full printable page width and is 40 units high, and its font and
            // centred alignment are set on the returned brick.
            var b = e.Graph.DrawString(text, Color.Black, new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 40), DevExpress.XtraPrinting.BorderSide.None);
            b.Font = new Font("Arial", 12);
            b.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center);
        }

        protected override void LogoutFk()
        {
            base.LogoutFk();
            // Logout is skipped on the program when no login produced one, while the controls are
            // still reset and the grid cleared.
            if (program != null)
            {
                program.Wyloguj();
            }
            EnableDisableControls(true);
            grafikControl1.ClearSource();
        }

        protected override void LoginFK()
        {
            base.LoginFK();
            program = LoginFkCore.Login(Context, true, "https://pomoc.example/wiedza/grafik/", true);
            // A null program returns before the control gets a program or a start period.
            if (program == null)
            {
                return;
            }
            grafikControl1.Program = program;
            // The start period is set again on every successful login, one month before today,
            // before the data is loaded.
            grafikControl1.SetStartOkres(DateTime.Today.AddMonths(-1));
            EnableDisableControls(false);
            // The waiter covers only LoadGrafik, and LoginFkSuccess runs after it has closed.
            Context.ShowWaiter(MainLang.LadowanieDanych, "Proszę czekać");
            LoadGrafik();
            Context.CloseWaiter();
            LoginFkSuccess();
        }

        protected override void EnableDisableControls(bool enable)
        {
            base.EnableDisableControls(enable);
        }

        private void LoadGrafik()
        {
            // Admins use the overload with no argument, while other users load with their
            // LoginUser passed in.
            if (Context.IsAdmin)
            {
                grafikControl1.LoadDataSource();
            }
            else
            {
                grafikControl1.LoadDataSource(Context.LoginUser);
            }
        }

        protected override void ReLoadData()
        {
            base.ReLoadData();
            // A reload refreshes the base view, then asks the control to update its data without
            // logging in again.
            grafikControl1.UpdateData();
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
            grafikControl1 = new Common.CRM.View.Controls.GrafikControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonBarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 667);
            ribbonStatusBar.Size = new System.Drawing.Size(1317, 24);
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            ribbon.SearchEditItem.EditWidth = 150;
            ribbon.SearchEditItem.Id = -5000;
            ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            ribbon.Size = new System.Drawing.Size(1317, 168);
            ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(grafikControl1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 168);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(1317, 499);
            layoutControl1.TabIndex = 6;
            layoutControl1.Text = "layoutControl1";
            // 
            // grafikControl1
            // 
            grafikControl1.HideUserFilter = false;
            grafikControl1.InfoDlaKlientaBrandVisible = true;
            grafikControl1.IsDashboardItem = false;
            grafikControl1.Location = new System.Drawing.Point(12, 12);
            grafikControl1.Name = "grafikControl1";
            grafikControl1.NotatkiBrandVisible = true;
            grafikControl1.Okres = new System.DateTime(2021, 12, 10, 0, 0, 0, 0);
            grafikControl1.PodatkiBrandVisible = true;
            grafikControl1.Program = null;
            grafikControl1.Size = new System.Drawing.Size(1293, 475);
            grafikControl1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(1317, 499);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = grafikControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(1297, 479);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // GrafikPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1317, 691);
            Controls.Add(layoutControl1);
            HelpUrl = "https://pomoc.example/wiedza/grafik/";
            IconOptions.ShowIcon = false;
            Name = "GrafikPanel";
            Text = "Grafiki";
            Controls.SetChildIndex(ribbon, 0);
            Controls.SetChildIndex(ribbonStatusBar, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonBarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
