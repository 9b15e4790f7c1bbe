using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Platnik.DB.Items;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zeus.View.Configurations
{
    partial class ZeusConfigView
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            EditorButtonImageOptions editorButtonImageOptions = new EditorButtonImageOptions();
            SerializableAppearanceObject appearance = new SerializableAppearanceObject();
            SerializableAppearanceObject appearanceDisabled = new SerializableAppearanceObject();
            SerializableAppearanceObject appearanceFocused = new SerializableAppearanceObject();
            SerializableAppearanceObject superTip = new SerializableAppearanceObject();
            this.layoutControl2 = new LayoutControl();
            this.cenCertCheck = new CheckEdit();
            this.groupControl1 = new GroupControl();
            this.layoutControl3 = new LayoutControl();
            this.czasOczekOknoNr3Edit = new SpinEdit();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem16 = new LayoutControlItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            this.adminRaportCheck = new CheckEdit();
            this.loginEdit = new TextEdit();
            this.pinConfirmEdit = new TextEdit();
            this.formCertTxtEdit = new TextEdit();
            this.certDodatkoweOknoCheck = new CheckEdit();
            this.platnikHasloEdit = new TextEdit();
            this.bazaBiuraPlatnikEdit = new LookUpEdit();
            this.platnikItemBindingSource = new BindingSource(this.components);
            this.pinEdit = new TextEdit();
            this.keduFolderEdit = new ButtonEdit();
            this.zeusEnableCheck = new CheckEdit();
            this.groupControl2 = new GroupControl();
            this.layoutControl4 = new LayoutControl();
            this.czasOczekiwaniaNr6ImportCheck = new SpinEdit();
            this.layoutControlGroup3 = new LayoutControlGroup();
            this.layoutControlItem15 = new LayoutControlItem();
            this.emptySpaceItem5 = new EmptySpaceItem();
            this.emptySpaceItem6 = new EmptySpaceItem();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.layoutControlItem17 = new LayoutControlItem();
            this.layoutControlItem18 = new LayoutControlItem();
            this.xtraFolderBrowserDialog1 = new XtraFolderBrowserDialog(this.components);
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.m_ErrorProvider.BeginInit();
            this.panelControl1.BeginInit();
            this.panelControl1.SuspendLayout();
            this.layoutControl2.BeginInit();
            this.layoutControl2.SuspendLayout();
            this.cenCertCheck.Properties.BeginInit();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.layoutControl3.BeginInit();
            this.layoutControl3.SuspendLayout();
            this.czasOczekOknoNr3Edit.Properties.BeginInit();
            this.layoutControlGroup2.BeginInit();
            this.layoutControlItem16.BeginInit();
            this.emptySpaceItem3.BeginInit();
            this.emptySpaceItem4.BeginInit();
            this.adminRaportCheck.Properties.BeginInit();
            this.loginEdit.Properties.BeginInit();
            this.pinConfirmEdit.Properties.BeginInit();
            this.formCertTxtEdit.Properties.BeginInit();
            this.certDodatkoweOknoCheck.Properties.BeginInit();
            this.platnikHasloEdit.Properties.BeginInit();
            this.bazaBiuraPlatnikEdit.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.platnikItemBindingSource)).BeginInit();
            this.pinEdit.Properties.BeginInit();
            this.keduFolderEdit.Properties.BeginInit();
            this.zeusEnableCheck.Properties.BeginInit();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.layoutControl4.BeginInit();
            this.layoutControl4.SuspendLayout();
            this.czasOczekiwaniaNr6ImportCheck.Properties.BeginInit();
            this.layoutControlGroup3.BeginInit();
            this.layoutControlItem15.BeginInit();
            this.emptySpaceItem5.BeginInit();
            this.emptySpaceItem6.BeginInit();
            this.Root.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.emptySpaceItem1.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem10.BeginInit();
            this.layoutControlItem11.BeginInit();
            this.emptySpaceItem2.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem9.BeginInit();
            this.layoutControlItem12.BeginInit();
            this.layoutControlItem13.BeginInit();
            this.layoutControlItem14.BeginInit();
            this.layoutControlItem17.BeginInit();
            this.layoutControlItem18.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.layoutControlItem6.BeginInit();
            this.layoutControlItem7.BeginInit();
            this.layoutControlItem8.BeginInit();
            base.SuspendLayout();
            this.panelControl1.Controls.Add(this.layoutControl2);
            this.panelControl1.Size = new System.Drawing.Size(632, 593);
            this.layoutControl2.Controls.Add(this.cenCertCheck);
            this.layoutControl2.Controls.Add(this.groupControl1);
            this.layoutControl2.Controls.Add(this.adminRaportCheck);
            this.layoutControl2.Controls.Add(this.loginEdit);
            this.layoutControl2.Controls.Add(this.pinConfirmEdit);
            this.layoutControl2.Controls.Add(this.formCertTxtEdit);
            this.layoutControl2.Controls.Add(this.certDodatkoweOknoCheck);
            this.layoutControl2.Controls.Add(this.platnikHasloEdit);
            this.layoutControl2.Controls.Add(this.bazaBiuraPlatnikEdit);
            this.layoutControl2.Controls.Add(this.pinEdit);
            this.layoutControl2.Controls.Add(this.keduFolderEdit);
            this.layoutControl2.Controls.Add(this.zeusEnableCheck);
            this.layoutControl2.Controls.Add(this.groupControl2);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Location = new Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(632, 593);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl2";
            this.cenCertCheck.Location = new Point(12, 149);
            this.cenCertCheck.Name = "cenCertCheck";
            this.cenCertCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.cenCertCheck.Properties.Appearance.Options.UseFont = true;
            this.cenCertCheck.Properties.Caption = "Certyfikat CenCert (nowy)";
            this.cenCertCheck.Size = new System.Drawing.Size(598, 21);
            this.cenCertCheck.StyleController = this.layoutControl2;
            this.cenCertCheck.TabIndex = 31;
            this.cenCertCheck.TabStop = false;
            this.cenCertCheck.CheckedChanged += new EventHandler(this.CenCertCheck_CheckedChanged);
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75f, FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.layoutControl3);
            this.groupControl1.Location = new Point(12, 280);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(598, 73);
            this.groupControl1.TabIndex = 29;
            this.groupControl1.Text = "Opcje wysyłki";
            this.layoutControl3.Controls.Add(this.czasOczekOknoNr3Edit);
            this.layoutControl3.Dock = DockStyle.Fill;
            this.layoutControl3.Location = new Point(2, 23);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup2;
            this.layoutControl3.Size = new System.Drawing.Size(594, 48);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl3";
            this.czasOczekOknoNr3Edit.EditValue = new decimal(new int[]
            {
                80,
                0,
                0,
                0
            });
            this.czasOczekOknoNr3Edit.Location = new Point(227, 7);
            this.czasOczekOknoNr3Edit.Name = "czasOczekOknoNr3Edit";
            this.czasOczekOknoNr3Edit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.czasOczekOknoNr3Edit.Properties.Appearance.Options.UseFont = true;
            this.czasOczekOknoNr3Edit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.czasOczekOknoNr3Edit.Properties.IsFloatValue = false;
            this.czasOczekOknoNr3Edit.Properties.Mask.EditMask = "f0";
            this.czasOczekOknoNr3Edit.Properties.MaxValue = new decimal(new int[]
            {
                1000,
                0,
                0,
                0
            });
            this.czasOczekOknoNr3Edit.Properties.MinValue = new decimal(new int[]
            {
                80,
                0,
                0,
                0
            });
            this.czasOczekOknoNr3Edit.Size = new System.Drawing.Size(115, 24);
            this.czasOczekOknoNr3Edit.StyleController = this.layoutControl3;
            this.czasOczekOknoNr3Edit.TabIndex = 4;
            this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75f, FontStyle.Bold);
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem16,
                this.emptySpaceItem3,
                this.emptySpaceItem4
            });
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup2.Size = new System.Drawing.Size(594, 48);
            this.layoutControlGroup2.TextVisible = false;
            this.layoutControlItem16.Control = this.czasOczekOknoNr3Edit;
            this.layoutControlItem16.Location = new Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(339, 28);
            this.layoutControlItem16.Text = "Czas oczekiwania na okno nr 3 (sek.):";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(217, 18);
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(0, 28);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(584, 10);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new Point(339, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(245, 28);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            this.adminRaportCheck.Location = new Point(12, 255);
            this.adminRaportCheck.Name = "adminRaportCheck";
            this.adminRaportCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.adminRaportCheck.Properties.Appearance.Options.UseFont = true;
            this.adminRaportCheck.Properties.Caption = "Wysyłaj raporty e-mail do administratorów";
            this.adminRaportCheck.Size = new System.Drawing.Size(598, 21);
            this.adminRaportCheck.StyleController = this.layoutControl2;
            this.adminRaportCheck.TabIndex = 26;
            this.loginEdit.Location = new Point(233, 93);
            this.loginEdit.Name = "loginEdit";
            this.loginEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.loginEdit.Properties.Appearance.Options.UseFont = true;
            this.loginEdit.Size = new System.Drawing.Size(377, 24);
            this.loginEdit.StyleController = this.layoutControl2;
            this.loginEdit.TabIndex = 25;
            this.pinConfirmEdit.Location = new Point(475, 65);
            this.pinConfirmEdit.Name = "pinConfirmEdit";
            this.pinConfirmEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.pinConfirmEdit.Properties.Appearance.Options.UseFont = true;
            this.pinConfirmEdit.Properties.UseSystemPasswordChar = true;
            this.pinConfirmEdit.Size = new System.Drawing.Size(135, 24);
            this.pinConfirmEdit.StyleController = this.layoutControl2;
            this.pinConfirmEdit.TabIndex = 24;
            this.formCertTxtEdit.Enabled = false;
            this.formCertTxtEdit.Location = new Point(233, 199);
            this.formCertTxtEdit.Name = "formCertTxtEdit";
            this.formCertTxtEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.formCertTxtEdit.Properties.Appearance.Options.UseFont = true;
            this.formCertTxtEdit.Size = new System.Drawing.Size(377, 24);
            this.formCertTxtEdit.StyleController = this.layoutControl2;
            this.formCertTxtEdit.TabIndex = 23;
            this.certDodatkoweOknoCheck.Location = new Point(12, 174);
            this.certDodatkoweOknoCheck.Name = "certDodatkoweOknoCheck";
            this.certDodatkoweOknoCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.certDodatkoweOknoCheck.Properties.Appearance.Options.UseFont = true;
            this.certDodatkoweOknoCheck.Properties.Caption = "Certyfikat wymaga dodatkowego formularza do wpisania numeru PIN";
            this.certDodatkoweOknoCheck.Size = new System.Drawing.Size(598, 21);
            this.certDodatkoweOknoCheck.StyleController = this.layoutControl2;
            this.certDodatkoweOknoCheck.TabIndex = 22;
            this.certDodatkoweOknoCheck.TabStop = false;
            this.certDodatkoweOknoCheck.CheckedChanged += new EventHandler(this.CertDodatkoweOknoCheck_CheckedChanged);
            this.platnikHasloEdit.Location = new Point(233, 121);
            this.platnikHasloEdit.Name = "platnikHasloEdit";
            this.platnikHasloEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.platnikHasloEdit.Properties.Appearance.Options.UseFont = true;
            this.platnikHasloEdit.Properties.UseSystemPasswordChar = true;
            this.platnikHasloEdit.Size = new System.Drawing.Size(377, 24);
            this.platnikHasloEdit.StyleController = this.layoutControl2;
            this.platnikHasloEdit.TabIndex = 20;
            this.bazaBiuraPlatnikEdit.Location = new Point(233, 227);
            this.bazaBiuraPlatnikEdit.Name = "bazaBiuraPlatnikEdit";
            this.bazaBiuraPlatnikEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.bazaBiuraPlatnikEdit.Properties.Appearance.Options.UseFont = true;
            this.bazaBiuraPlatnikEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.bazaBiuraPlatnikEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.bazaBiuraPlatnikEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.bazaBiuraPlatnikEdit.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("NazwaSkr", "Name1")
            });
            this.bazaBiuraPlatnikEdit.Properties.DataSource = this.platnikItemBindingSource;
            this.bazaBiuraPlatnikEdit.Properties.DisplayMember = "NazwaSkr";
            this.bazaBiuraPlatnikEdit.Properties.NullText = "Wybierz płatnika...";
            this.bazaBiuraPlatnikEdit.Properties.ShowFooter = false;
            this.bazaBiuraPlatnikEdit.Properties.ShowHeader = false;
            this.bazaBiuraPlatnikEdit.Properties.ValueMember = "NazwaSkr";
            this.bazaBiuraPlatnikEdit.Size = new System.Drawing.Size(377, 24);
            this.bazaBiuraPlatnikEdit.StyleController = this.layoutControl2;
            this.bazaBiuraPlatnikEdit.TabIndex = 19;
            this.platnikItemBindingSource.DataSource = typeof(PlatnikItem);
            this.pinEdit.Location = new Point(233, 65);
            this.pinEdit.Name = "pinEdit";
            this.pinEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.pinEdit.Properties.Appearance.Options.UseFont = true;
            this.pinEdit.Properties.UseSystemPasswordChar = true;
            this.pinEdit.Size = new System.Drawing.Size(145, 24);
            this.pinEdit.StyleController = this.layoutControl2;
            this.pinEdit.TabIndex = 18;
            this.keduFolderEdit.Location = new Point(233, 37);
            this.keduFolderEdit.Name = "keduFolderEdit";
            this.keduFolderEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.keduFolderEdit.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions.Image = global::Zeus.View.Properties.Resources.otworz_katalog_klienta;
            this.keduFolderEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions, new KeyShortcut(Keys.None), appearance, appearanceDisabled, appearanceFocused, superTip, "", null, null, ToolTipAnchor.Default)
            });
            this.keduFolderEdit.Size = new System.Drawing.Size(377, 24);
            this.keduFolderEdit.StyleController = this.layoutControl2;
            this.keduFolderEdit.TabIndex = 17;
            this.keduFolderEdit.ButtonClick += new ButtonPressedEventHandler(this.KeduFolderEdit_ButtonClick);
            this.zeusEnableCheck.Location = new Point(12, 12);
            this.zeusEnableCheck.Name = "zeusEnableCheck";
            this.zeusEnableCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.zeusEnableCheck.Properties.Appearance.Options.UseFont = true;
            this.zeusEnableCheck.Properties.Caption = "Moduł ZeUS włączony";
            this.zeusEnableCheck.Size = new System.Drawing.Size(598, 21);
            this.zeusEnableCheck.StyleController = this.layoutControl2;
            this.zeusEnableCheck.TabIndex = 14;
            this.zeusEnableCheck.CheckedChanged += new EventHandler(this.ZeusEnableCheck_CheckedChanged);
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75f, FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.layoutControl4);
            this.groupControl2.Location = new Point(12, 357);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(598, 73);
            this.groupControl2.TabIndex = 30;
            this.groupControl2.Text = "Opcje importu KEDU";
            this.layoutControl4.Controls.Add(this.czasOczekiwaniaNr6ImportCheck);
            this.layoutControl4.Dock = DockStyle.Fill;
            this.layoutControl4.Location = new Point(2, 23);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.Root = this.layoutControlGroup3;
            this.layoutControl4.Size = new System.Drawing.Size(594, 48);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            this.czasOczekiwaniaNr6ImportCheck.EditValue = new decimal(new int[]
            {
                80,
                0,
                0,
                0
            });
            this.czasOczekiwaniaNr6ImportCheck.Location = new Point(362, 7);
            this.czasOczekiwaniaNr6ImportCheck.Name = "czasOczekiwaniaNr6ImportCheck";
            this.czasOczekiwaniaNr6ImportCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.75f);
            this.czasOczekiwaniaNr6ImportCheck.Properties.Appearance.Options.UseFont = true;
            this.czasOczekiwaniaNr6ImportCheck.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.czasOczekiwaniaNr6ImportCheck.Properties.IsFloatValue = false;
            this.czasOczekiwaniaNr6ImportCheck.Properties.Mask.EditMask = "f0";
            this.czasOczekiwaniaNr6ImportCheck.Properties.MaxValue = new decimal(new int[]
            {
                1000,
                0,
                0,
                0
            });
            this.czasOczekiwaniaNr6ImportCheck.Properties.MinValue = new decimal(new int[]
            {
                80,
                0,
                0,
                0
            });
            this.czasOczekiwaniaNr6ImportCheck.Size = new System.Drawing.Size(78, 24);
            this.czasOczekiwaniaNr6ImportCheck.StyleController = this.layoutControl4;
            this.czasOczekiwaniaNr6ImportCheck.TabIndex = 4;
            this.layoutControlGroup3.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75f, FontStyle.Bold);
            this.layoutControlGroup3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem15,
                this.emptySpaceItem5,
                this.emptySpaceItem6
            });
            this.layoutControlGroup3.Name = "layoutControlGroup2";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup3.Size = new System.Drawing.Size(594, 48);
            this.layoutControlGroup3.TextVisible = false;
            this.layoutControlItem15.Control = this.czasOczekiwaniaNr6ImportCheck;
            this.layoutControlItem15.Location = new Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem16";
            this.layoutControlItem15.Size = new System.Drawing.Size(437, 28);
            this.layoutControlItem15.Text = "Czas oczekiwania na okno nr 6 - analiza dokumentów (sek.):";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(352, 18);
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new Point(0, 28);
            this.emptySpaceItem5.Name = "emptySpaceItem3";
            this.emptySpaceItem5.Size = new System.Drawing.Size(584, 10);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new Point(437, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem4";
            this.emptySpaceItem6.Size = new System.Drawing.Size(147, 28);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            this.Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75f, FontStyle.Bold);
            this.Root.AppearanceItemCaption.Options.UseFont = true;
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem1,
                this.emptySpaceItem1,
                this.layoutControlItem5,
                this.layoutControlItem4,
                this.layoutControlItem3,
                this.layoutControlItem10,
                this.layoutControlItem11,
                this.emptySpaceItem2,
                this.layoutControlItem2,
                this.layoutControlItem9,
                this.layoutControlItem12,
                this.layoutControlItem13,
                this.layoutControlItem14,
                this.layoutControlItem17,
                this.layoutControlItem18
            });
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(632, 593);
            this.Root.TextVisible = false;
            this.layoutControlItem1.Control = this.zeusEnableCheck;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(602, 25);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 422);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(602, 151);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.Control = this.keduFolderEdit;
            this.layoutControlItem5.Location = new Point(0, 25);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(602, 28);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(602, 28);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(602, 28);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Lokalizacja plików KEDU:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(218, 18);
            this.layoutControlItem4.Control = this.pinEdit;
            this.layoutControlItem4.Location = new Point(0, 53);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(370, 28);
            this.layoutControlItem4.Text = "PIN do certyfikatu:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(218, 18);
            this.layoutControlItem3.Control = this.bazaBiuraPlatnikEdit;
            this.layoutControlItem3.Location = new Point(0, 215);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(602, 28);
            this.layoutControlItem3.Text = "Baza główna Płatnika:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(218, 18);
            this.layoutControlItem10.Control = this.certDodatkoweOknoCheck;
            this.layoutControlItem10.Location = new Point(0, 162);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(602, 25);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem11.Control = this.formCertTxtEdit;
            this.layoutControlItem11.Location = new Point(0, 187);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(602, 28);
            this.layoutControlItem11.Text = "Tytuł okna dialogowego certyfikatu:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(218, 18);
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(602, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 573);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.Control = this.platnikHasloEdit;
            this.layoutControlItem2.Location = new Point(0, 109);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(602, 28);
            this.layoutControlItem2.Text = "Hasło do Płatnika:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(218, 18);
            this.layoutControlItem9.Control = this.pinConfirmEdit;
            this.layoutControlItem9.Location = new Point(370, 53);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(232, 28);
            this.layoutControlItem9.Text = "Potwierdź PIN:";
            this.layoutControlItem9.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(88, 18);
            this.layoutControlItem9.TextToControlDistance = 5;
            this.layoutControlItem12.Control = this.loginEdit;
            this.layoutControlItem12.Location = new Point(0, 81);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(602, 28);
            this.layoutControlItem12.Text = "Login do Płatnika:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(218, 18);
            this.layoutControlItem13.Control = this.adminRaportCheck;
            this.layoutControlItem13.Location = new Point(0, 243);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(602, 25);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem14.Control = this.groupControl1;
            this.layoutControlItem14.Location = new Point(0, 268);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(602, 77);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            this.layoutControlItem17.Control = this.groupControl2;
            this.layoutControlItem17.Location = new Point(0, 345);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(602, 77);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            this.layoutControlItem18.Control = this.cenCertCheck;
            this.layoutControlItem18.Location = new Point(0, 137);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(602, 25);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            this.layoutControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.75f, FontStyle.Bold);
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                this.layoutControlItem6,
                this.layoutControlItem7,
                this.layoutControlItem8
            });
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(604, 227);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem6.Location = new Point(0, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(177, 169);
            this.layoutControlItem6.Name = "layoutControlItem4";
            this.layoutControlItem6.Size = new System.Drawing.Size(600, 169);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem7.Location = new Point(0, 169);
            this.layoutControlItem7.Name = "layoutControlItem5";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(100, 100, 2, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(600, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Location = new Point(0, 195);
            this.layoutControlItem8.Name = "layoutControlItem6";
            this.layoutControlItem8.Size = new System.Drawing.Size(600, 28);
            this.layoutControlItem8.Text = "Wybierz bazę płatnika:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(50, 20);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ZeusConfigView";
            base.Size = new System.Drawing.Size(726, 622);
            this.m_ErrorProvider.EndInit();
            this.panelControl1.EndInit();
            this.panelControl1.ResumeLayout(false);
            this.layoutControl2.EndInit();
            this.layoutControl2.ResumeLayout(false);
            this.cenCertCheck.Properties.EndInit();
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.layoutControl3.EndInit();
            this.layoutControl3.ResumeLayout(false);
            this.czasOczekOknoNr3Edit.Properties.EndInit();
            this.layoutControlGroup2.EndInit();
            this.layoutControlItem16.EndInit();
            this.emptySpaceItem3.EndInit();
            this.emptySpaceItem4.EndInit();
            this.adminRaportCheck.Properties.EndInit();
            this.loginEdit.Properties.EndInit();
            this.pinConfirmEdit.Properties.EndInit();
            this.formCertTxtEdit.Properties.EndInit();
            this.certDodatkoweOknoCheck.Properties.EndInit();
            this.platnikHasloEdit.Properties.EndInit();
            this.bazaBiuraPlatnikEdit.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.platnikItemBindingSource)).EndInit();
            this.pinEdit.Properties.EndInit();
            this.keduFolderEdit.Properties.EndInit();
            this.zeusEnableCheck.Properties.EndInit();
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.layoutControl4.EndInit();
            this.layoutControl4.ResumeLayout(false);
            this.czasOczekiwaniaNr6ImportCheck.Properties.EndInit();
            this.layoutControlGroup3.EndInit();
            this.layoutControlItem15.EndInit();
            this.emptySpaceItem5.EndInit();
            this.emptySpaceItem6.EndInit();
            this.Root.EndInit();
            this.layoutControlItem1.EndInit();
            this.emptySpaceItem1.EndInit();
            this.layoutControlItem5.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem10.EndInit();
            this.layoutControlItem11.EndInit();
            this.emptySpaceItem2.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem9.EndInit();
            this.layoutControlItem12.EndInit();
            this.layoutControlItem13.EndInit();
            this.layoutControlItem14.EndInit();
            this.layoutControlItem17.EndInit();
            this.layoutControlItem18.EndInit();
            this.layoutControlGroup1.EndInit();
            this.layoutControlItem6.EndInit();
            this.layoutControlItem7.EndInit();
            this.layoutControlItem8.EndInit();
            base.ResumeLayout(false);
        }

        private LayoutControl layoutControl2;
        private LayoutControlGroup Root;
        private CheckEdit zeusEnableCheck;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit platnikHasloEdit;
        private LookUpEdit bazaBiuraPlatnikEdit;
        private TextEdit pinEdit;
        private ButtonEdit keduFolderEdit;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem2;
        private XtraFolderBrowserDialog xtraFolderBrowserDialog1;
        private BindingSource platnikItemBindingSource;
        private EmptySpaceItem emptySpaceItem2;
        private TextEdit formCertTxtEdit;
        private CheckEdit certDodatkoweOknoCheck;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private TextEdit pinConfirmEdit;
        private LayoutControlItem layoutControlItem9;
        private TextEdit loginEdit;
        private LayoutControlItem layoutControlItem12;
        private CheckEdit adminRaportCheck;
        private LayoutControlItem layoutControlItem13;
        private GroupControl groupControl1;
        private LayoutControl layoutControl3;
        private SpinEdit czasOczekOknoNr3Edit;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem16;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlItem layoutControlItem14;
        private GroupControl groupControl2;
        private LayoutControl layoutControl4;
        private SpinEdit czasOczekiwaniaNr6ImportCheck;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem15;
        private EmptySpaceItem emptySpaceItem5;
        private EmptySpaceItem emptySpaceItem6;
        private LayoutControlItem layoutControlItem17;
        private CheckEdit cenCertCheck;
        private LayoutControlItem layoutControlItem18;
    }
}
