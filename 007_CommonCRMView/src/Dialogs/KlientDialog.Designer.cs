using Common.CRM.View.Properties;
using System.ComponentModel;
namespace Common.CRM.View.Dialogs
{
    partial class KlientDialog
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

        #region Windows Form Designer generated code
        
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement12 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement13 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement14 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement15 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KlientDialog));
            DevExpress.XtraEditors.TileItemElement tileItemElement16 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement17 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement18 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement19 = new DevExpress.XtraEditors.TileItemElement();
            this.tileBar = new DevExpress.XtraBars.Navigation.TileBar();
            this.tileBarGroupTables = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.tileBarItem1 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.podatkiTileItem = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem2 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem3 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem6 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem4 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem5 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem7 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem9 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem8 = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.imageSelectedList = new DevExpress.Utils.ImageCollection();
            this.navigationFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.customersNavigationPage = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.rejestryEwidencjeViewControl1 = new Common.CRM.View.Controls.RejestryEwidencjeViewControl();
            this.navigationPage1 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.podatkiZusView1 = new Common.CRM.View.Controls.PodatkiZusView();
            this.navigationPage4 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.biuroView1 = new Common.CRM.View.Controls.BiuroView();
            this.navigationPage5 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.uzytkoweView1 = new Common.CRM.View.Controls.UzytkoweView();
            this.navigationPage6 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.potwierdzeniaOdbDokControl1 = new Common.CRM.View.Controls.PotwierdzeniaOdbDokControl();
            this.navigationPage2 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.notesView1 = new Common.CRM.View.Controls.NotesView();
            this.navigationPage3 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.kadryView1 = new Common.CRM.View.Controls.KadryView();
            this.navigationPage7 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.podmiotyPowiazaneControl1 = new Common.CRM.View.Controls.PodmiotyPowiazaneControl();
            this.navigationPage8 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.zeusView1 = new Common.CRM.View.Controls.ZeusView();
            this.navigationPage9 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.amlView1 = new Common.CRM.View.Controls.AmlView();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSelectedList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame)).BeginInit();
            this.navigationFrame.SuspendLayout();
            this.customersNavigationPage.SuspendLayout();
            this.navigationPage1.SuspendLayout();
            this.navigationPage4.SuspendLayout();
            this.navigationPage5.SuspendLayout();
            this.navigationPage6.SuspendLayout();
            this.navigationPage2.SuspendLayout();
            this.navigationPage3.SuspendLayout();
            this.navigationPage7.SuspendLayout();
            this.navigationPage8.SuspendLayout();
            this.navigationPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.navigationFrame);
            this.mainPanel.Controls.Add(this.tileBar);
            this.mainPanel.Size = new System.Drawing.Size(1056, 660);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            this.ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.ribbonControl1.SearchEditItem.EditWidth = 150;
            this.ribbonControl1.SearchEditItem.Id = -5000;
            this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.Size = new System.Drawing.Size(1080, 37);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // tileBar
            // 
            this.tileBar.AllowSelectedItem = true;
            this.tileBar.AppearanceGroupText.ForeColor = System.Drawing.Color.Gray;
            this.tileBar.AppearanceGroupText.Options.UseForeColor = true;
            this.tileBar.AppearanceItem.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.tileBar.AppearanceItem.Hovered.BorderColor = System.Drawing.Color.Black;
            this.tileBar.AppearanceItem.Hovered.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tileBar.AppearanceItem.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.tileBar.AppearanceItem.Hovered.Options.UseBackColor = true;
            this.tileBar.AppearanceItem.Hovered.Options.UseBorderColor = true;
            this.tileBar.AppearanceItem.Hovered.Options.UseFont = true;
            this.tileBar.AppearanceItem.Hovered.Options.UseForeColor = true;
            this.tileBar.AppearanceItem.Normal.BackColor = System.Drawing.Color.Transparent;
            this.tileBar.AppearanceItem.Normal.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tileBar.AppearanceItem.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(109)))), ((int)(((byte)(183)))));
            this.tileBar.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileBar.AppearanceItem.Normal.Options.UseFont = true;
            this.tileBar.AppearanceItem.Normal.Options.UseForeColor = true;
            this.tileBar.AppearanceItem.Pressed.BackColor = System.Drawing.Color.Transparent;
            this.tileBar.AppearanceItem.Pressed.Font = new System.Drawing.Font("Ubuntu Light", 9.75F, System.Drawing.FontStyle.Bold);
            this.tileBar.AppearanceItem.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(109)))), ((int)(((byte)(182)))));
            this.tileBar.AppearanceItem.Pressed.Options.UseBackColor = true;
            this.tileBar.AppearanceItem.Pressed.Options.UseFont = true;
            this.tileBar.AppearanceItem.Pressed.Options.UseForeColor = true;
            this.tileBar.AppearanceItem.Selected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(110)))), ((int)(((byte)(181)))));
            this.tileBar.AppearanceItem.Selected.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tileBar.AppearanceItem.Selected.ForeColor = System.Drawing.Color.White;
            this.tileBar.AppearanceItem.Selected.Options.UseBackColor = true;
            this.tileBar.AppearanceItem.Selected.Options.UseFont = true;
            this.tileBar.AppearanceItem.Selected.Options.UseForeColor = true;
            this.tileBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tileBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.tileBar.DropDownButtonWidth = 30;
            this.tileBar.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tileBar.Groups.Add(this.tileBarGroupTables);
            this.tileBar.Images = this.imageSelectedList;
            this.tileBar.IndentBetweenGroups = 5;
            this.tileBar.IndentBetweenItems = 3;
            this.tileBar.ItemImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBar.ItemPadding = new System.Windows.Forms.Padding(8, 8, 12, 6);
            this.tileBar.ItemSize = 70;
            this.tileBar.Location = new System.Drawing.Point(0, 0);
            this.tileBar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tileBar.MaxId = 14;
            this.tileBar.MinimumSize = new System.Drawing.Size(120, 80);
            this.tileBar.Name = "tileBar";
            this.tileBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileBar.Padding = new System.Windows.Forms.Padding(20, 3, 20, 5);
            this.tileBar.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollButtons;
            this.tileBar.SelectionBorderWidth = 2;
            this.tileBar.SelectionColorMode = DevExpress.XtraBars.Navigation.SelectionColorMode.Theme;
            this.tileBar.Size = new System.Drawing.Size(210, 660);
            this.tileBar.TabIndex = 2;
            this.tileBar.Text = "tileBar";
            this.tileBar.WideTileWidth = 170;
            this.tileBar.SelectedItemChanged += new DevExpress.XtraEditors.TileItemClickEventHandler(this.TileBar_SelectedItemChanged);
            // 
            // tileBarGroupTables
            // 
            this.tileBarGroupTables.Items.Add(this.tileBarItem1);
            this.tileBarGroupTables.Items.Add(this.podatkiTileItem);
            this.tileBarGroupTables.Items.Add(this.tileBarItem2);
            this.tileBarGroupTables.Items.Add(this.tileBarItem3);
            this.tileBarGroupTables.Items.Add(this.tileBarItem6);
            this.tileBarGroupTables.Items.Add(this.tileBarItem4);
            this.tileBarGroupTables.Items.Add(this.tileBarItem5);
            this.tileBarGroupTables.Items.Add(this.tileBarItem7);
            this.tileBarGroupTables.Items.Add(this.tileBarItem9);
            this.tileBarGroupTables.Items.Add(this.tileBarItem8);
            this.tileBarGroupTables.Name = "tileBarGroupTables";
            this.tileBarGroupTables.Text = "MENU";
            // 
            // tileBarItem1
            // 
            this.tileBarItem1.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tileBarItem1.DropDownOptions.Height = 100;
            tileItemElement1.AnchorIndent = 8;
            tileItemElement1.AnchorOffset = new System.Drawing.Point(10, 0);
            tileItemElement1.Height = 0;
            tileItemElement1.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.regon_kolor;
            tileItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Right;
            tileItemElement1.MaxWidth = 0;
            tileItemElement1.Text = "";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            tileItemElement1.Width = 100;
            tileItemElement2.Text = "REGON";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBarItem1.Elements.Add(tileItemElement1);
            this.tileBarItem1.Elements.Add(tileItemElement2);
            this.tileBarItem1.Id = 3;
            this.tileBarItem1.Name = "tileBarItem1";
            // 
            // podatkiTileItem
            // 
            this.podatkiTileItem.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement3.AnchorAlignment = DevExpress.Utils.AnchorAlignment.Left;
            tileItemElement3.AnchorOffset = new System.Drawing.Point(30, 0);
            tileItemElement3.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.podatki_kolor;
            tileItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement3.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Right;
            tileItemElement3.Text = "";
            tileItemElement4.AnchorOffset = new System.Drawing.Point(10, 0);
            tileItemElement4.Text = "Podatki + ZUS";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.podatkiTileItem.Elements.Add(tileItemElement3);
            this.podatkiTileItem.Elements.Add(tileItemElement4);
            this.podatkiTileItem.Id = 2;
            this.podatkiTileItem.Name = "podatkiTileItem";
            // 
            // tileBarItem2
            // 
            this.tileBarItem2.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement5.AnchorAlignment = DevExpress.Utils.AnchorAlignment.Left;
            tileItemElement5.AnchorOffset = new System.Drawing.Point(35, 0);
            tileItemElement5.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.biuro__kolor;
            tileItemElement5.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement5.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Right;
            tileItemElement5.Text = "";
            tileItemElement6.Text = "Biuro rachunkowe";
            tileItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBarItem2.Elements.Add(tileItemElement5);
            this.tileBarItem2.Elements.Add(tileItemElement6);
            this.tileBarItem2.Id = 4;
            this.tileBarItem2.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileBarItem2.Name = "tileBarItem2";
            // 
            // tileBarItem3
            // 
            this.tileBarItem3.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement7.AnchorAlignment = DevExpress.Utils.AnchorAlignment.Left;
            tileItemElement7.AnchorOffset = new System.Drawing.Point(15, 0);
            tileItemElement7.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.uzytkowe_kolor;
            tileItemElement7.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement7.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Right;
            tileItemElement7.Text = "";
            tileItemElement8.Text = "Użytkowe";
            tileItemElement8.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBarItem3.Elements.Add(tileItemElement7);
            this.tileBarItem3.Elements.Add(tileItemElement8);
            this.tileBarItem3.Id = 5;
            this.tileBarItem3.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileBarItem3.Name = "tileBarItem3";
            // 
            // tileBarItem6
            // 
            this.tileBarItem6.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement9.AnchorAlignment = DevExpress.Utils.AnchorAlignment.Left;
            tileItemElement9.AnchorOffset = new System.Drawing.Point(1, 0);
            tileItemElement9.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.kadry_kolor;
            tileItemElement9.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement9.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Right;
            tileItemElement9.Text = "";
            tileItemElement9.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopRight;
            tileItemElement10.Text = "Kadry";
            tileItemElement10.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBarItem6.Elements.Add(tileItemElement9);
            this.tileBarItem6.Elements.Add(tileItemElement10);
            this.tileBarItem6.Id = 8;
            this.tileBarItem6.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileBarItem6.Name = "tileBarItem6";
            // 
            // tileBarItem4
            // 
            this.tileBarItem4.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement11.AnchorAlignment = DevExpress.Utils.AnchorAlignment.Left;
            tileItemElement11.AnchorIndent = 0;
            tileItemElement11.AnchorOffset = new System.Drawing.Point(50, 0);
            tileItemElement11.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.potwierdzenie_kolor;
            tileItemElement11.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement11.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Right;
            tileItemElement11.Text = "";
            tileItemElement12.AnchorIndent = 3;
            tileItemElement12.Appearance.Normal.Options.UseTextOptions = true;
            tileItemElement12.Appearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tileItemElement12.Text = "Potwierdzenia odb. dok.";
            tileItemElement12.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement12.TextLocation = new System.Drawing.Point(0, 4);
            this.tileBarItem4.Elements.Add(tileItemElement11);
            this.tileBarItem4.Elements.Add(tileItemElement12);
            this.tileBarItem4.Id = 6;
            this.tileBarItem4.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileBarItem4.Name = "tileBarItem4";
            // 
            // tileBarItem5
            // 
            this.tileBarItem5.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement13.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.notatka;
            tileItemElement13.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement13.Text = "";
            tileItemElement13.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement14.StretchHorizontal = true;
            tileItemElement14.StretchVertical = true;
            tileItemElement14.Text = "Notatki";
            tileItemElement14.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBarItem5.Elements.Add(tileItemElement13);
            this.tileBarItem5.Elements.Add(tileItemElement14);
            this.tileBarItem5.Id = 7;
            this.tileBarItem5.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileBarItem5.Name = "tileBarItem5";
            // 
            // tileBarItem7
            // 
            this.tileBarItem7.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement15.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            tileItemElement15.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement15.Text = "";
            tileItemElement15.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
            tileItemElement16.StretchHorizontal = true;
            tileItemElement16.Text = "Podmioty powiązane";
            tileItemElement16.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBarItem7.Elements.Add(tileItemElement15);
            this.tileBarItem7.Elements.Add(tileItemElement16);
            this.tileBarItem7.Id = 10;
            this.tileBarItem7.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileBarItem7.Name = "tileBarItem7";
            // 
            // tileBarItem9
            // 
            this.tileBarItem9.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement17.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.Dodatkowe_CRM_Otworz;
            tileItemElement17.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement17.Text = "AML";
            tileItemElement17.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBarItem9.Elements.Add(tileItemElement17);
            this.tileBarItem9.Id = 13;
            this.tileBarItem9.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileBarItem9.Name = "tileBarItem9";
            // 
            // tileBarItem8
            // 
            this.tileBarItem8.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement18.ImageOptions.Image = global::Common.CRM.View.Properties.Resources.biuro__kolor;
            tileItemElement18.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement18.Text = "";
            tileItemElement18.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement19.Text = "ZEUS";
            tileItemElement19.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileBarItem8.Elements.Add(tileItemElement18);
            this.tileBarItem8.Elements.Add(tileItemElement19);
            this.tileBarItem8.Id = 12;
            this.tileBarItem8.ItemSize = DevExpress.XtraBars.Navigation.TileBarItemSize.Wide;
            this.tileBarItem8.Name = "tileBarItem8";
            // 
            // imageSelectedList
            // 
            this.imageSelectedList.ImageSize = new System.Drawing.Size(32, 32);
            this.imageSelectedList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageSelectedList.ImageStream")));
            this.imageSelectedList.Images.SetKeyName(0, "regon_white.png");
            this.imageSelectedList.Images.SetKeyName(1, "podatki__white.png");
            this.imageSelectedList.Images.SetKeyName(2, "biuro__white.png");
            this.imageSelectedList.Images.SetKeyName(3, "uzytkowe_white.png");
            this.imageSelectedList.Images.SetKeyName(4, "kadry__white.png");
            this.imageSelectedList.Images.SetKeyName(5, "potwierdzenie_white.png");
            this.imageSelectedList.Images.SetKeyName(6, "notatki_white.png");
            this.imageSelectedList.Images.SetKeyName(7, "teczki klientów_podmioty powiązane_white.png");
            this.imageSelectedList.Images.SetKeyName(8, "TECZKI KLIENTÓW_AML_w.png");
            this.imageSelectedList.Images.SetKeyName(9, "TECZKI KLIENTÓW_ZEUS_3_w.png");
            // 
            // navigationFrame
            // 
            this.navigationFrame.Controls.Add(this.customersNavigationPage);
            this.navigationFrame.Controls.Add(this.navigationPage1);
            this.navigationFrame.Controls.Add(this.navigationPage4);
            this.navigationFrame.Controls.Add(this.navigationPage5);
            this.navigationFrame.Controls.Add(this.navigationPage6);
            this.navigationFrame.Controls.Add(this.navigationPage2);
            this.navigationFrame.Controls.Add(this.navigationPage3);
            this.navigationFrame.Controls.Add(this.navigationPage7);
            this.navigationFrame.Controls.Add(this.navigationPage8);
            this.navigationFrame.Controls.Add(this.navigationPage9);
            this.navigationFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationFrame.Location = new System.Drawing.Point(210, 0);
            this.navigationFrame.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.navigationFrame.Name = "navigationFrame";
            this.navigationFrame.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.customersNavigationPage,
            this.navigationPage1,
            this.navigationPage4,
            this.navigationPage5,
            this.navigationPage3,
            this.navigationPage6,
            this.navigationPage2,
            this.navigationPage7,
            this.navigationPage9,
            this.navigationPage8});
            this.navigationFrame.SelectedPage = this.customersNavigationPage;
            this.navigationFrame.Size = new System.Drawing.Size(846, 660);
            this.navigationFrame.TabIndex = 3;
            this.navigationFrame.Text = "navigationFrame";
            // 
            // customersNavigationPage
            // 
            this.customersNavigationPage.Controls.Add(this.rejestryEwidencjeViewControl1);
            this.customersNavigationPage.Name = "customersNavigationPage";
            this.customersNavigationPage.Size = new System.Drawing.Size(846, 660);
            // 
            // rejestryEwidencjeViewControl1
            // 
            this.rejestryEwidencjeViewControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rejestryEwidencjeViewControl1.Context = null;
            this.rejestryEwidencjeViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rejestryEwidencjeViewControl1.Kontrahent = null;
            this.rejestryEwidencjeViewControl1.Location = new System.Drawing.Point(0, 0);
            this.rejestryEwidencjeViewControl1.Name = "rejestryEwidencjeViewControl1";
            this.rejestryEwidencjeViewControl1.Size = new System.Drawing.Size(846, 660);
            this.rejestryEwidencjeViewControl1.TabIndex = 0;
            // 
            // navigationPage1
            // 
            this.navigationPage1.Controls.Add(this.podatkiZusView1);
            this.navigationPage1.Name = "navigationPage1";
            this.navigationPage1.Size = new System.Drawing.Size(846, 660);
            // 
            // podatkiZusView1
            // 
            this.podatkiZusView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.podatkiZusView1.Context = null;
            this.podatkiZusView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podatkiZusView1.Kontrahent = null;
            this.podatkiZusView1.Location = new System.Drawing.Point(0, 0);
            this.podatkiZusView1.Name = "podatkiZusView1";
            this.podatkiZusView1.Size = new System.Drawing.Size(846, 660);
            this.podatkiZusView1.TabIndex = 0;
            this.podatkiZusView1.TempDateTime = new System.DateTime(((long)(0)));
            // 
            // navigationPage4
            // 
            this.navigationPage4.Controls.Add(this.biuroView1);
            this.navigationPage4.Name = "navigationPage4";
            this.navigationPage4.Size = new System.Drawing.Size(846, 660);
            // 
            // biuroView1
            // 
            this.biuroView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.biuroView1.Context = null;
            this.biuroView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.biuroView1.Kontrahent = null;
            this.biuroView1.Location = new System.Drawing.Point(0, 0);
            this.biuroView1.Name = "biuroView1";
            this.biuroView1.Size = new System.Drawing.Size(846, 660);
            this.biuroView1.TabIndex = 0;
            // 
            // navigationPage5
            // 
            this.navigationPage5.Controls.Add(this.uzytkoweView1);
            this.navigationPage5.Name = "navigationPage5";
            this.navigationPage5.Size = new System.Drawing.Size(846, 660);
            // 
            // uzytkoweView1
            // 
            this.uzytkoweView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uzytkoweView1.Context = null;
            this.uzytkoweView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uzytkoweView1.Kontrahent = null;
            this.uzytkoweView1.Location = new System.Drawing.Point(0, 0);
            this.uzytkoweView1.Name = "uzytkoweView1";
            this.uzytkoweView1.Size = new System.Drawing.Size(846, 660);
            this.uzytkoweView1.TabIndex = 0;
            // 
            // navigationPage6
            // 
            this.navigationPage6.Controls.Add(this.potwierdzeniaOdbDokControl1);
            this.navigationPage6.Name = "navigationPage6";
            this.navigationPage6.Size = new System.Drawing.Size(846, 660);
            // 
            // potwierdzeniaOdbDokControl1
            // 
            this.potwierdzeniaOdbDokControl1.Context = null;
            this.potwierdzeniaOdbDokControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.potwierdzeniaOdbDokControl1.Kontrahent = null;
            this.potwierdzeniaOdbDokControl1.Location = new System.Drawing.Point(0, 0);
            this.potwierdzeniaOdbDokControl1.Name = "potwierdzeniaOdbDokControl1";
            this.potwierdzeniaOdbDokControl1.Size = new System.Drawing.Size(846, 660);
            this.potwierdzeniaOdbDokControl1.TabIndex = 0;
            // 
            // navigationPage2
            // 
            this.navigationPage2.Controls.Add(this.notesView1);
            this.navigationPage2.Name = "navigationPage2";
            this.navigationPage2.Size = new System.Drawing.Size(846, 660);
            // 
            // notesView1
            // 
            this.notesView1.Context = null;
            this.notesView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesView1.Kontrahent = null;
            this.notesView1.Location = new System.Drawing.Point(0, 0);
            this.notesView1.Name = "notesView1";
            this.notesView1.Size = new System.Drawing.Size(846, 660);
            this.notesView1.TabIndex = 0;
            // 
            // navigationPage3
            // 
            this.navigationPage3.Controls.Add(this.kadryView1);
            this.navigationPage3.Name = "navigationPage3";
            this.navigationPage3.Size = new System.Drawing.Size(846, 660);
            // 
            // kadryView1
            // 
            this.kadryView1.Context = null;
            this.kadryView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kadryView1.Kontrahent = null;
            this.kadryView1.Location = new System.Drawing.Point(0, 0);
            this.kadryView1.Name = "kadryView1";
            this.kadryView1.Size = new System.Drawing.Size(846, 660);
            this.kadryView1.TabIndex = 0;
            // 
            // navigationPage7
            // 
            this.navigationPage7.Controls.Add(this.podmiotyPowiazaneControl1);
            this.navigationPage7.Name = "navigationPage7";
            this.navigationPage7.Size = new System.Drawing.Size(846, 660);
            // 
            // podmiotyPowiazaneControl1
            // 
            this.podmiotyPowiazaneControl1.Context = null;
            this.podmiotyPowiazaneControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podmiotyPowiazaneControl1.Kontrahent = null;
            this.podmiotyPowiazaneControl1.Location = new System.Drawing.Point(0, 0);
            this.podmiotyPowiazaneControl1.Name = "podmiotyPowiazaneControl1";
            this.podmiotyPowiazaneControl1.Size = new System.Drawing.Size(846, 660);
            this.podmiotyPowiazaneControl1.TabIndex = 0;
            // 
            // navigationPage8
            // 
            this.navigationPage8.Controls.Add(this.zeusView1);
            this.navigationPage8.Name = "navigationPage8";
            this.navigationPage8.Size = new System.Drawing.Size(846, 660);
            // 
            // zeusView1
            // 
            this.zeusView1.Context = null;
            this.zeusView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zeusView1.Kontrahent = null;
            this.zeusView1.Location = new System.Drawing.Point(0, 0);
            this.zeusView1.Name = "zeusView1";
            this.zeusView1.Size = new System.Drawing.Size(846, 660);
            this.zeusView1.TabIndex = 0;
            // 
            // navigationPage9
            // 
            this.navigationPage9.Controls.Add(this.amlView1);
            this.navigationPage9.Name = "navigationPage9";
            this.navigationPage9.Size = new System.Drawing.Size(846, 660);
            // 
            // amlView1
            // 
            this.amlView1.Context = null;
            this.amlView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amlView1.Kontrahent = null;
            this.amlView1.Location = new System.Drawing.Point(0, 0);
            this.amlView1.Name = "amlView1";
            this.amlView1.Size = new System.Drawing.Size(846, 660);
            this.amlView1.TabIndex = 0;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "regon_kolor.png");
            this.imageCollection1.Images.SetKeyName(1, "podatki_kolor.png");
            this.imageCollection1.Images.SetKeyName(2, "biuro-_kolor.png");
            this.imageCollection1.Images.SetKeyName(3, "uzytkowe_kolor.png");
            this.imageCollection1.Images.SetKeyName(4, "kadry_kolor.png");
            this.imageCollection1.Images.SetKeyName(5, "potwierdzenie_kolor.png");
            this.imageCollection1.Images.SetKeyName(6, "notatki_kolor.png");
            this.imageCollection1.Images.SetKeyName(7, "teczki klientów_podmioty powiązane.png");
            this.imageCollection1.Images.SetKeyName(8, "TECZKI KLIENTÓW_AML.png");
            this.imageCollection1.Images.SetKeyName(9, "TECZKI KLIENTÓW_ZEUS_3.png");
            // 
            // KlientDialog
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 777);
            this.HelpUrl = "https://pomoc.example/wiedza/teczki-klientow-przegladanie-danych-klientow/";
            this.HelpVisible = true;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("KlientDialog.IconOptions.Icon")));
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("KlientDialog.IconOptions.Image")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "KlientDialog";
            this.Text = "Dane klienta";
            this.Shown += new System.EventHandler(this.KlientDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSelectedList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame)).EndInit();
            this.navigationFrame.ResumeLayout(false);
            this.customersNavigationPage.ResumeLayout(false);
            this.navigationPage1.ResumeLayout(false);
            this.navigationPage4.ResumeLayout(false);
            this.navigationPage5.ResumeLayout(false);
            this.navigationPage6.ResumeLayout(false);
            this.navigationPage2.ResumeLayout(false);
            this.navigationPage3.ResumeLayout(false);
            this.navigationPage7.ResumeLayout(false);
            this.navigationPage8.ResumeLayout(false);
            this.navigationPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion

        private DevExpress.XtraBars.Navigation.TileBar tileBar;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileBarGroupTables;
        private DevExpress.XtraBars.Navigation.TileBarItem podatkiTileItem;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem1;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem2;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem3;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem4;
        private DevExpress.XtraBars.Navigation.NavigationFrame navigationFrame;
        private DevExpress.XtraBars.Navigation.NavigationPage customersNavigationPage;
        private Common.CRM.View.Controls.PodatkiZusView podatkiZusView1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage1;
        private Common.CRM.View.Controls.RejestryEwidencjeViewControl rejestryEwidencjeViewControl1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage4;
        private Common.CRM.View.Controls.BiuroView biuroView1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage5;
        private Common.CRM.View.Controls.UzytkoweView uzytkoweView1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage6;
        private Common.CRM.View.Controls.PotwierdzeniaOdbDokControl potwierdzeniaOdbDokControl1;
        private DevExpress.Utils.ImageCollection imageSelectedList;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem5;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage2;
        private Common.CRM.View.Controls.NotesView notesView1;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem6;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage3;
        private Common.CRM.View.Controls.KadryView kadryView1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage7;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem7;
        private Common.CRM.View.Controls.PodmiotyPowiazaneControl podmiotyPowiazaneControl1;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage8;
        private Common.CRM.View.Controls.ZeusView zeusView1;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem8;
        private DevExpress.XtraBars.Navigation.NavigationPage navigationPage9;
        private Common.CRM.View.Controls.AmlView amlView1;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem9;
    }
}
