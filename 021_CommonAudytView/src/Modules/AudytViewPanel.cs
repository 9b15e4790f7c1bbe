/*
 * Hosts an audit window with three tabs: VAT registers, KPiR entries and a file list. Each tab
 * holds a child view built in LoadView, and ribbon buttons and F5 act on whichever tab is
 * selected. Loading the panel clicks the login item. A successful FK login stores program, finds
 * the matching Kontrahenci record, starts a Statystyki record and the stopwatch, and hands them to
 * the register and entry views. Logging out or changing firm saves that statistic, with
 * per-element counts from the active tab's view, but only when IloscFakturWprowadzonych is above
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Common.Audyt.View.Views;
using Common.Audyt.Langs;
using Common.Core.View;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Common.Core.View.Views;
using NHibernate;
using Meltalix.DB.Model;
using Common.FK.Core;
using Meltalix.Utils;
using DevExpress.XtraTab;
using Common.UI;
using Common.FK.Core.Dialogs;
using Meltalix.Lang;
using Meltalix.Data.Items;
using Meltalix.Business;
using DevExpress.Utils;
using Common.Enums;

namespace Common.Audyt.View.Modules
{
    public class AudytViewPanel : BaseLoginFkView
    {
        /// <summary>
        /// Reset and started by each successful AfterLogin and stopped by ZapiszStatystyke.
        /// </summary>
        protected Stopwatch stop_watch;
        private RibbonPageGroup g_wydruki;
        private RibbonPageGroup opcje_group;
        private RejestryView rejestryView;
        private ZapisyKPiRView zapisyView;
        private ListaPlikowView listaView;
        private Kontrahenci login_knt;
        /// <summary>
        /// Statistic for the current FK session, created in AfterLogin and persisted by
        /// ZapiszStatystyke; it stays null until the first login whose firm matches a Kontrahenci
        /// record.
        /// </summary>
        private Statystyki statystyka;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage rejestryVatTab;
        private DevExpress.XtraTab.XtraTabPage zapisyKpirTab;
        private DevExpress.XtraTab.XtraTabPage plikiTab;
        private DevExpress.XtraBars.BarStaticItem fkUserLabel;

        public AudytViewPanel()
        {
            InitializeComponent();
            this.stop_watch = new Stopwatch();
        }

        /// <summary>
        /// After base loading, clicking the login item starts the FK login flow as soon as the
        /// panel loads.
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();

            // logowanie do FK
            loginItem.PerformClick();
        }

        /// <summary>
        /// Both groups start hidden and become visible through EnableDisableControls(false) after
        /// login. LoadView is called here, so the child views exist only once CreateMenu has run.
        /// </summary>
        public override void CreateMenu(string name)
        {
            base.CreateMenu(name);

            g_wydruki = CreateGroup(Langs.Audyt.Wydruk, -1);

            CreateButtonItem(Langs.Audyt.Wydruk, g_wydruki, 34, DrukListy_ItemClick, false, 80, -1);
            g_wydruki.Visible = false;

            opcje_group = CreateGroup(Langs.Audyt.Opcje, -1);
            opcje_group.Visible = false;

            CreateButtonItem(Langs.Audyt.ZaznaczWszystkie, this.opcje_group, 42, this.SelectAll_ItemClick, false, 0, -1);

            CreateButtonItem(Langs.Audyt.PobierzDane, this.opcje_group, 33, this.GetData_ItemClick, false, 0, -1);

            LoadView();
        }

        /// <summary>
        /// Prints from the VAT or KPiR tab only, and nothing on the file-list tab. Afterwards the
        /// file list is reloaded whenever an FK program is set. Any exception is shown in an error
        /// dialog rather than propagated.
        /// </summary>
        private void DrukListy_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (this.xtraTabControl1.SelectedTabPage == this.rejestryVatTab)
                {
                    this.rejestryView.PrintDocument();
                }
                else if (this.xtraTabControl1.SelectedTabPage == this.zapisyKpirTab)
                {
                    this.zapisyView.PrintDocument();
                }

                if (program != null)
                    listaView.LoadFiles(program);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Each view gets the shared Context and fills its tab page. Saved layouts are restored
        /// only for the two grid views, and ClosingModule saves them under the same ViewName keys.
        /// </summary>
        private void LoadView()
        {
            this.rejestryView = new RejestryView(Context)
            {
                Dock = DockStyle.Fill
            };
            this.rejestryVatTab.Controls.Add(this.rejestryView);

            this.zapisyView = new ZapisyKPiRView(Context)
            {
                Dock = DockStyle.Fill
            };
            zapisyKpirTab.Controls.Add(this.zapisyView);

            this.listaView = new ListaPlikowView(Context)
            {
                Dock = DockStyle.Fill
            };
            plikiTab.Controls.Add(this.listaView);

            GridTools.LoadGridLayout(rejestryView.Grid, rejestryView.ViewName);
            GridTools.LoadGridLayout(zapisyView.Grid, zapisyView.ViewName);
        }

        protected override void LoginFK()
        {
            base.LoginFK();

            // logowanie do FK
            LoginFkDialogResult res = LoginFkCore.LoginFkWithModules(new LoginParams(Context, false, true) { HelpUrl = "https://pomoc.example/wiedza/audyt/" });
            // A null result leaves the panel logged out. Otherwise program must be stored before
            // AfterLogin, which reads program.Firma and passes program to the views.
            if (res == null) return;
            program = res.ProgramFK;

            AfterLogin(res.ProgramFK.Firma.NazwaProgramFK);
            LoginFkSuccess();
        }

        /// <summary>
        /// Matches the firm's FK name against Kontrahenci.OptimaLogin. With no match it shows an
        /// error and returns before a statistic is created or the controls are switched, though
        /// program stays set. The statistic starts at zero invoices and is passed to both views, so
        /// it is saved later only if that count rises.
        /// </summary>
        private void AfterLogin(string login_fk)
        {
            login_knt = Context.DbSession.Query<Kontrahenci>().FirstOrDefault(k => k.OptimaLogin.Equals(login_fk));

            if(login_knt == null)
            {
                CommonDialogs.MessageBoxError(MainLang.customer_get_error);
                return;
            }

            // log
            statystyka = new Statystyki
            {
                CzasLogowania = DateTime.Now,
                IloscFakturWprowadzonych = 0,
                Kontrahent = program.Firma.NIP,
                User = Context.LoginUser.Name
            };

            fkUserLabel.Caption = login_knt.OptimaLogin;

            // Passing false means logged in: the base controls switch state and the print and
            // options groups become visible.
            EnableDisableControls(false);

            rejestryView.LoginFK(program, statystyka, login_knt);

            zapisyView.LoginFK(program, statystyka, login_knt);

            // pliki księgowania
            listaView.LoadFiles(program);

            // drukować można tylko w wersji desktop
            if (ContextApp.PROGRAM_TYP != ProgramFKTyp.Desktop)
                g_wydruki.Enabled = false;

            // Timing restarts on every login and every firm change.
            stop_watch.Reset();
            stop_watch.Start();
        }

        protected override void LogoutFk()
        {
            // program.Wyloguj runs before program is cleared, and the views are reset next.
            // ZapiszStatystyke runs last and still uses the statystyka from the last successful
            // login.
            base.LogoutFk();

            if (program != null)
                program.Wyloguj();

            fkUserLabel.Caption = Langs.Audyt.ZalogijDoFK;

            program = null;

            login_knt = null;

            EnableDisableControls(true);

            if (listaView != null)
                listaView.Wyloguj();

            if (rejestryView != null)
                rejestryView.LogoutFK();

            if (zapisyView != null)
                zapisyView.LogoutFK();

            ZapiszStatystyke();
        }

        /// <summary>
        /// Element counts come only from the tab that is active at save time; on the file-list tab
        /// no StatElementy rows are added. All writes share one transaction that is committed at
        /// the end.
        /// </summary>
        private void ZapiszStatystyke()
        {
            stop_watch.Stop();
            Dictionary<TypElementowStats, int> stats_dic = null;
            if (xtraTabControl1.SelectedTabPage == this.rejestryVatTab)
            {
                stats_dic = rejestryView.ElementyStats;
            }
            else if (xtraTabControl1.SelectedTabPage == this.zapisyKpirTab)
            {
                stats_dic = zapisyView.ElementyStats;
            }
            if (statystyka != null && statystyka.IloscFakturWprowadzonych > 0)
            {

                using (ITransaction tr = Context.DbSession.BeginTransaction())
                {
                    statystyka.Typ = TypStatystyk.WidokAudyt;
                    statystyka.CzasWylogowania = DateTime.Now;
                    // Example: login at 10:00:00 and logout at 10:25:30 give the string 00:25:30.
                    // Duration keeps the value non-negative.
                    TimeSpan duration = (statystyka.CzasWylogowania.Value - statystyka.CzasLogowania.Value).Duration();
                    statystyka.EfektywnyCzasPracy = duration.ToString();
                    Context.DbSession.SaveOrUpdate(statystyka);
                    if (stats_dic != null)
                    {
                        foreach (KeyValuePair<TypElementowStats, int> pair in stats_dic)
                        {
                            StatElementy elem = new StatElementy
                            {
                                Ilosc = pair.Value,
                                Rodzaj = ((int)pair.Key).ToString(),
                                Statystyki = statystyka
                            };
                            statystyka.StatElementy.Add(elem);

                            Context.DbSession.SaveOrUpdate(elem);
                        }
                    }
                    tr.Commit();
                }
            }
        }

        protected override void ChangeFirm()
        {
            base.ChangeFirm();
            
            // ponownie logowanie do FK
            ChangeFirmDialog dialog = new ChangeFirmDialog(program, false) { Context = Context };
            // On OK, the previous session's statistic is saved first. AfterLogin then reruns with
            // the firm now held by program, which builds a new statistic and restarts the
            // stopwatch. Any other result changes nothing.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ZapiszStatystyke();
                AfterLogin(program.Firma.NazwaProgramFK);
            }
        }
        private void SelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.xtraTabControl1.SelectedTabPage == this.rejestryVatTab)
            {
                rejestryView.OnSelectAll();
            }
            else if (this.xtraTabControl1.SelectedTabPage == this.zapisyKpirTab)
            {
                zapisyView.OnSelectAll();
            }
        }

        private void GetData_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadDataSource();
        }

        private void LoadDataSource()
        {
            // Reloads only the active tab; the file list reloads only while an FK program is set.
            if (this.xtraTabControl1.SelectedTabPage == this.rejestryVatTab)
            {
                this.rejestryView.LoadRejestry();
            }
            else if (this.xtraTabControl1.SelectedTabPage == this.zapisyKpirTab)
            {
                this.zapisyView.LoadZapisy();
            }
            else if (this.xtraTabControl1.SelectedTabPage == plikiTab && program != null)
            {
                this.listaView.LoadFiles(program);
            }
        }
        /// <summary>
        /// The print and options groups are visible exactly when enable is false, that is, while
        /// logged in. The null checks cover calls made before CreateMenu has built them.
        /// </summary>
        protected override void EnableDisableControls(bool enable)
        {
            base.EnableDisableControls(enable);

            // wydruki
            if (g_wydruki != null)
                g_wydruki.Visible = !enable;

            if (opcje_group != null)
                opcje_group.Visible = !enable;
        }

        protected override void ClosingModule()
        {
            base.ClosingModule();
            // Layouts are saved before the views close their layouts.
            GridTools.SaveGridLayout(rejestryView.Grid, rejestryView.ViewName);
            GridTools.SaveGridLayout(zapisyView.Grid, zapisyView.ViewName);

            if (rejestryView != null)
                this.rejestryView.CloseLayout();

            if (zapisyView != null)
                this.zapisyView.CloseLayout();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // F5 refreshes the two grid tabs but not the file list, and the key is still passed on
            // to the base handler.
            if (keyData == Keys.F5)
            {
                if (this.xtraTabControl1.SelectedTabPage == this.rejestryVatTab)
                {
                    this.rejestryView.LoadRejestry();
                }
                else if (this.xtraTabControl1.SelectedTabPage == this.zapisyKpirTab)
                {
                    this.zapisyView.LoadZapisy();
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three tab pages in fixed order with the VAT register tab selected
        /// first. It also adds a right-aligned status-bar label for the FK user, whose caption
        /// AfterLogin and LogoutFk replace.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.rejestryVatTab = new DevExpress.XtraTab.XtraTabPage();
            this.zapisyKpirTab = new DevExpress.XtraTab.XtraTabPage();
            this.plikiTab = new DevExpress.XtraTab.XtraTabPage();
            this.fkUserLabel = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.fkUserLabel);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 562);
            this.ribbonStatusBar.Size = new System.Drawing.Size(959, 24);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.fkUserLabel});
            this.ribbon.MaxItemId = 2;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(959, 169);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 169);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.rejestryVatTab;
            this.xtraTabControl1.Size = new System.Drawing.Size(959, 393);
            this.xtraTabControl1.TabIndex = 12;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.rejestryVatTab,
            this.zapisyKpirTab,
            this.plikiTab});
            // 
            // rejestryVatTab
            // 
            this.rejestryVatTab.Name = "rejestryVatTab";
            this.rejestryVatTab.Size = new System.Drawing.Size(957, 362);
            this.rejestryVatTab.Text = "Rejestr VAT";
            // 
            // zapisyKpirTab
            // 
            this.zapisyKpirTab.Name = "zapisyKpirTab";
            this.zapisyKpirTab.Size = new System.Drawing.Size(957, 367);
            this.zapisyKpirTab.Text = "Zapisy KPiR";
            // 
            // plikiTab
            // 
            this.plikiTab.Name = "plikiTab";
            this.plikiTab.Size = new System.Drawing.Size(957, 367);
            this.plikiTab.Text = "Lista plików";
            // 
            // fkUserLabel
            // 
            this.fkUserLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.fkUserLabel.Caption = "Zaloguj do programu FK...";
            this.fkUserLabel.Id = 1;
            this.fkUserLabel.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.White;
            this.fkUserLabel.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.fkUserLabel.ItemAppearance.Normal.ForeColor = System.Drawing.Color.White;
            this.fkUserLabel.ItemAppearance.Normal.Options.UseForeColor = true;
            this.fkUserLabel.Name = "fkUserLabel";
            // 
            // AudytViewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 586);
            this.Controls.Add(this.xtraTabControl1);
            this.HelpUrl = "https://pomoc.example/wiedza/audyt/";
            this.IconOptions.ShowIcon = false;
            this.Name = "AudytViewPanel";
            this.Text = "Audyt";
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
