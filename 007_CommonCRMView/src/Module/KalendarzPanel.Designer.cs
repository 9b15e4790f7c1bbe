using Common.CRM.View.Controls;
using DevExpress.XtraBars.Navigation;

namespace Common.CRM.View.Module {
    partial class KalendarzPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.kalendarzPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.mojeZadaniaPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.zadaniaView1 = new Common.CRM.View.Controls.ZadaniaView();
            this.zleconeZadaniaPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.zadaniaView2 = new Common.CRM.View.Controls.ZadaniaView();
            this.vinPAge = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.windykacjaView = new Common.CRM.View.Controls.ZadaniaView();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.mojeZadaniaPage.SuspendLayout();
            this.zleconeZadaniaPage.SuspendLayout();
            this.vinPAge.SuspendLayout();
            this.SuspendLayout();
            // ribbonStatusBar
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 589);
            this.ribbonStatusBar.Size = new System.Drawing.Size(1021, 21);
            // ribbon
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.Size = new System.Drawing.Size(1021, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // tabPane1
            this.tabPane1.AppearanceButton.Hovered.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPane1.AppearanceButton.Hovered.Options.UseFont = true;
            this.tabPane1.AppearanceButton.Normal.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPane1.AppearanceButton.Normal.Options.UseFont = true;
            this.tabPane1.AppearanceButton.Pressed.Font = new System.Drawing.Font("Ubuntu Medium", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPane1.AppearanceButton.Pressed.Options.UseFont = true;
            this.tabPane1.Controls.Add(this.kalendarzPage);
            this.tabPane1.Controls.Add(this.mojeZadaniaPage);
            this.tabPane1.Controls.Add(this.zleconeZadaniaPage);
            this.tabPane1.Controls.Add(this.vinPAge);
            this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPane1.Location = new System.Drawing.Point(0, 165);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.kalendarzPage,
            this.mojeZadaniaPage,
            this.zleconeZadaniaPage,
            this.vinPAge});
            this.tabPane1.RegularSize = new System.Drawing.Size(1021, 424);
            this.tabPane1.SelectedPage = this.kalendarzPage;
            this.tabPane1.Size = new System.Drawing.Size(1021, 424);
            this.tabPane1.TabIndex = 6;
            this.tabPane1.SelectedPageChanged += new DevExpress.XtraBars.Navigation.SelectedPageChangedEventHandler(this.TabPane1_SelectedPageChanged);
            // kalendarzPage
            this.kalendarzPage.Caption = "Kalendarz";
            this.kalendarzPage.Name = "kalendarzPage";
            this.kalendarzPage.Size = new System.Drawing.Size(1021, 392);
            // mojeZadaniaPage
            this.mojeZadaniaPage.Caption = "Moje zadania";
            this.mojeZadaniaPage.Controls.Add(this.zadaniaView1);
            this.mojeZadaniaPage.Name = "mojeZadaniaPage";
            this.mojeZadaniaPage.Size = new System.Drawing.Size(1021, 392);
            // zadaniaView1
            this.zadaniaView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zadaniaView1.Location = new System.Drawing.Point(0, 0);
            this.zadaniaView1.Name = "zadaniaView1";
            this.zadaniaView1.Size = new System.Drawing.Size(1021, 392);
            this.zadaniaView1.TabIndex = 0;
            this.zadaniaView1.ViewType = Common.CRM.View.Controls.ZadaniaViewType.MojeZadania;
            // zleconeZadaniaPage
            this.zleconeZadaniaPage.Caption = "Zlecone zadania";
            this.zleconeZadaniaPage.Controls.Add(this.zadaniaView2);
            this.zleconeZadaniaPage.Name = "zleconeZadaniaPage";
            this.zleconeZadaniaPage.Size = new System.Drawing.Size(1021, 392);
            // zadaniaView2
            this.zadaniaView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zadaniaView2.Location = new System.Drawing.Point(0, 0);
            this.zadaniaView2.Name = "zadaniaView2";
            this.zadaniaView2.Size = new System.Drawing.Size(1021, 392);
            this.zadaniaView2.TabIndex = 0;
            this.zadaniaView2.ViewType = Common.CRM.View.Controls.ZadaniaViewType.ZleconeZadania;
            // vinPAge
            this.vinPAge.Caption = "Windykacja";
            this.vinPAge.Controls.Add(this.windykacjaView);
            this.vinPAge.Name = "vinPAge";
            this.vinPAge.Size = new System.Drawing.Size(1021, 392);
            // windykacjaView
            this.windykacjaView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windykacjaView.Location = new System.Drawing.Point(0, 0);
            this.windykacjaView.Name = "windykacjaView";
            this.windykacjaView.Size = new System.Drawing.Size(1021, 392);
            this.windykacjaView.TabIndex = 0;
            this.windykacjaView.ViewType = Common.CRM.View.Controls.ZadaniaViewType.Windykacja;
            // KalendarzPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 610);
            this.Controls.Add(this.tabPane1);
            this.HelpUrl = "https://help.example/wiedza/kalendarz/";
            this.IconOptions.ShowIcon = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "KalendarzPanel";
            this.Text = "Kalendarz";
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.tabPane1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.mojeZadaniaPage.ResumeLayout(false);
            this.zleconeZadaniaPage.ResumeLayout(false);
            this.vinPAge.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        TabPane tabPane1;
        TabNavigationPage kalendarzPage;
        TabNavigationPage mojeZadaniaPage;
        TabNavigationPage zleconeZadaniaPage;
        ZadaniaView zadaniaView1;
        ZadaniaView zadaniaView2;
        TabNavigationPage vinPAge;
        ZadaniaView windykacjaView;
    }
}
