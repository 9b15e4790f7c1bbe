namespace Common.CRM.View.Module
{
    partial class ClientsViewV2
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
            this.components = new System.ComponentModel.Container();
            this.teczkiKlientowView = new Common.CRM.View.Controls.TeczkiKlientowView();
            this.docsGenerateMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.andeksItemBtn = new DevExpress.XtraBars.BarButtonItem();
            this.protPrzekazDokItemBtn = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docsGenerateMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 534);
            this.ribbonStatusBar.Size = new System.Drawing.Size(988, 23);
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.andeksItemBtn,
            this.protPrzekazDokItemBtn,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3});
            this.ribbon.MaxItemId = 6;
            this.ribbon.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ribbon.SearchEditItem.EditWidth = 150;
            this.ribbon.SearchEditItem.Id = -5000;
            this.ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(988, 165);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // teczkiKlientowView
            // 
            this.teczkiKlientowView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teczkiKlientowView.Location = new System.Drawing.Point(0, 165);
            this.teczkiKlientowView.Name = "teczkiKlientowView";
            this.teczkiKlientowView.Size = new System.Drawing.Size(988, 369);
            this.teczkiKlientowView.TabIndex = 6;
            // 
            // docsGenerateMenu
            // 
            this.docsGenerateMenu.ItemLinks.Add(this.andeksItemBtn);
            this.docsGenerateMenu.ItemLinks.Add(this.protPrzekazDokItemBtn);
            this.docsGenerateMenu.ItemLinks.Add(this.barButtonItem1);
            this.docsGenerateMenu.ItemLinks.Add(this.barButtonItem2);
            this.docsGenerateMenu.ItemLinks.Add(this.barButtonItem3);
            this.docsGenerateMenu.Name = "docsGenerateMenu";
            this.docsGenerateMenu.Ribbon = this.ribbon;
            // 
            // andeksItemBtn
            // 
            this.andeksItemBtn.Caption = "Andeks do umowy";
            this.andeksItemBtn.Id = 1;
            this.andeksItemBtn.Name = "andeksItemBtn";
            this.andeksItemBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AndeksItemBtn_ItemClick);
            // 
            // protPrzekazDokItemBtn
            // 
            this.protPrzekazDokItemBtn.Caption = "Protokół przekazania dokumentów";
            this.protPrzekazDokItemBtn.Id = 2;
            this.protPrzekazDokItemBtn.Name = "protPrzekazDokItemBtn";
            this.protPrzekazDokItemBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProtPrzekazDokItemBtn_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Czynny żal JPK";
            this.barButtonItem1.Id = 3;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Czynny żal PIT";
            this.barButtonItem2.Id = 4;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Czynny żal VAT UE";
            this.barButtonItem3.Id = 5;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItem3_ItemClick);
            // 
            // ClientsViewV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 557);
            this.Controls.Add(this.teczkiKlientowView);
            this.HelpUrl = "https://help.vendor.example/wiedza/teczki-klientow/";
            this.IconOptions.ShowIcon = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ClientsViewV2";
            this.Text = "ClientViewV2";
            this.Controls.SetChildIndex(this.ribbon, 0);
            this.Controls.SetChildIndex(this.ribbonStatusBar, 0);
            this.Controls.SetChildIndex(this.teczkiKlientowView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docsGenerateMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Common.CRM.View.Controls.TeczkiKlientowView teczkiKlientowView;
        private DevExpress.XtraBars.PopupMenu docsGenerateMenu;
        private DevExpress.XtraBars.BarButtonItem andeksItemBtn;
        private DevExpress.XtraBars.BarButtonItem protPrzekazDokItemBtn;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
    }
}
