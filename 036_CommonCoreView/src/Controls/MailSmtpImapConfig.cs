/*
 * A DevExpress user control for editing one mail server setting, either SMTP or IMAP, with server,
 * sender, user, password, port and SSL fields. A host typically calls Init to pick the mode, then
 * SetJson to fill the editors from stored JSON, and later GetJson to save them back. The mode
 * lives in the isSmtp field: it is written into every snapshot and picks which connection test the
 * button runs.
 */
using System;
using System.Windows.Forms;
using Common.Functions;
using Common.MailClient;
using Common.UI;
using DevExpress.XtraEditors.Controls;
using Mailer;
using Control = DevExpress.XtraEditors.XtraUserControl;

namespace Common.Core.View.Controls
{
    public class MailSmtpImapConfig : Control
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit serverEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit nadawcaEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit userEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit passEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit portEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit sslCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton connTestButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        
        /// <summary>
        /// Builds a fresh snapshot from the editors on every read; port text that does not parse as
        /// an integer gives port 0. IsValid, GetJson and the connection test all read through here.
        /// </summary>
        public MailSetting MailSetting => new MailSetting()
        {
            Password = this.passEdit.Text,
            Port = int.TryParse(portEdit.Text, out var port) ? port : 0,
            Server = serverEdit.Text,
            SSL = sslCheck.Checked,
            User = userEdit.Text,
            Nadawca = nadawcaEdit.Text,
            IsSmtp = isSmtp
        };

        public bool IsValid => MailSetting.IsConfigSet;

        /// <summary>
        /// Defaults to true, so a control whose Init is never called acts as SMTP, with the
        /// designer's "Serwer SMTP:" label and port 587.
        /// </summary>
        private bool isSmtp = true;
        
        public MailSmtpImapConfig()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Only the IMAP case changes the UI, so Init(true) after Init(false) keeps the IMAP label
        /// and port. Calling Init(false) after SetJson replaces the loaded port with 993.
        /// </summary>
        public void Init(bool isSmtp)
        {
            this.isSmtp = isSmtp;
            if (!isSmtp)
            {
                layoutControlItem1.Text = "Serwer IMAP:";
                portEdit.Text = "993";
            }        
        }


        private void ConnTestButton_Click(object sender, EventArgs e)
        {
            // The test is called directly from the click handler, so the control waits for it to
            // return before showing the result dialog.
            var result = isSmtp ? MailSender.TestConnection(MailSetting) : MailSender.TestImapConnection(MailSetting);

            if (result)
            {
                CommonDialogs.MessageBoxInfo("Połączenie jest poprawne");
            }
            else
            {
                CommonDialogs.MessageBoxError("Błąd połączenia\nSprawdź dane połączenia");
            }
        }
        
        public string GetJson()
        {

           return Serialization.JsonObjectToString(MailSetting);
        }

        /// <summary>
        /// The mode is not taken from the JSON. It stays whatever Init set, and GetJson writes that
        /// mode back out.
        /// </summary>
        public void SetJson(string json)
        {
            // Null or empty JSON leaves every editor unchanged, keeping the defaults or earlier
            // values.
            if (string.IsNullOrEmpty(json)) return;
            var data = Serialization.JsonStringToObject<MailSetting>(json);

            serverEdit.Text = data.Server;
            nadawcaEdit.Text = data.Nadawca;
            userEdit.Text = data.User;
            passEdit.Text = data.Password;
            // A port saved as 0 from unparsable text comes back as "0", not the default 587.
            portEdit.Text = data.Port.ToString();
            sslCheck.Checked = data.SSL;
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
        /// The port editor uses a numeric mask with format f0, which allows whole numbers only. The
        /// password editor shows '*' in place of each character.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            serverEdit = new DevExpress.XtraEditors.TextEdit();
            nadawcaEdit = new DevExpress.XtraEditors.TextEdit();
            userEdit = new DevExpress.XtraEditors.TextEdit();
            passEdit = new DevExpress.XtraEditors.TextEdit();
            portEdit = new DevExpress.XtraEditors.TextEdit();
            connTestButton = new DevExpress.XtraEditors.SimpleButton();
            sslCheck = new DevExpress.XtraEditors.CheckEdit();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(serverEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nadawcaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(userEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(passEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(portEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sslCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(connTestButton);
            layoutControl1.Controls.Add(sslCheck);
            layoutControl1.Controls.Add(serverEdit);
            layoutControl1.Controls.Add(nadawcaEdit);
            layoutControl1.Controls.Add(userEdit);
            layoutControl1.Controls.Add(passEdit);
            layoutControl1.Controls.Add(portEdit);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2255, 0, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(555, 241);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            Root.AppearanceItemCaption.Options.UseFont = true;
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem9, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, emptySpaceItem1, emptySpaceItem2, emptySpaceItem3 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(555, 241);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = serverEdit;
            layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem1.CustomizationFormText = "Serwer SMTP:";
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MinSize = new System.Drawing.Size(133, 28);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(535, 28);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Serwer SMTP:";
            layoutControlItem1.TextSize = new System.Drawing.Size(76, 17);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = nadawcaEdit;
            layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem9.CustomizationFormText = "Użytkownik:";
            layoutControlItem9.Location = new System.Drawing.Point(0, 28);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(535, 28);
            layoutControlItem9.Text = "Nadawca:";
            layoutControlItem9.TextSize = new System.Drawing.Size(76, 17);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = userEdit;
            layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem2.CustomizationFormText = "Użytkownik:";
            layoutControlItem2.Location = new System.Drawing.Point(0, 56);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(535, 28);
            layoutControlItem2.Text = "Użytkownik:";
            layoutControlItem2.TextSize = new System.Drawing.Size(76, 17);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = passEdit;
            layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem3.CustomizationFormText = "Hasło:";
            layoutControlItem3.Location = new System.Drawing.Point(0, 84);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(535, 28);
            layoutControlItem3.Text = "Hasło:";
            layoutControlItem3.TextSize = new System.Drawing.Size(76, 17);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = portEdit;
            layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlItem4.CustomizationFormText = "Port:";
            layoutControlItem4.Location = new System.Drawing.Point(0, 112);
            layoutControlItem4.MaxSize = new System.Drawing.Size(166, 28);
            layoutControlItem4.MinSize = new System.Drawing.Size(166, 28);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(166, 28);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Port:";
            layoutControlItem4.TextSize = new System.Drawing.Size(76, 17);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = sslCheck;
            layoutControlItem5.Location = new System.Drawing.Point(0, 140);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(535, 25);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = connTestButton;
            layoutControlItem6.Location = new System.Drawing.Point(392, 165);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(143, 26);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // serverEdit
            // 
            serverEdit.Location = new System.Drawing.Point(91, 12);
            serverEdit.Name = "serverEdit";
            serverEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            serverEdit.Properties.Appearance.Options.UseFont = true;
            serverEdit.Size = new System.Drawing.Size(452, 24);
            serverEdit.StyleController = layoutControl1;
            serverEdit.TabIndex = 4;
            // 
            // nadawcaEdit
            // 
            nadawcaEdit.Location = new System.Drawing.Point(91, 40);
            nadawcaEdit.Name = "nadawcaEdit";
            nadawcaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            nadawcaEdit.Properties.Appearance.Options.UseFont = true;
            nadawcaEdit.Size = new System.Drawing.Size(452, 24);
            nadawcaEdit.StyleController = layoutControl1;
            nadawcaEdit.TabIndex = 5;
            // 
            // userEdit
            // 
            userEdit.Location = new System.Drawing.Point(91, 68);
            userEdit.Name = "userEdit";
            userEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            userEdit.Properties.Appearance.Options.UseFont = true;
            userEdit.Size = new System.Drawing.Size(452, 24);
            userEdit.StyleController = layoutControl1;
            userEdit.TabIndex = 5;
            // 
            // passEdit
            // 
            passEdit.Location = new System.Drawing.Point(91, 96);
            passEdit.Name = "passEdit";
            passEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            passEdit.Properties.Appearance.Options.UseFont = true;
            passEdit.Properties.PasswordChar = '*';
            passEdit.Size = new System.Drawing.Size(452, 24);
            passEdit.StyleController = layoutControl1;
            passEdit.TabIndex = 6;
            // 
            // portEdit
            // 
            portEdit.EditValue = "587";
            portEdit.Location = new System.Drawing.Point(91, 124);
            portEdit.Name = "portEdit";
            portEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            portEdit.Properties.Appearance.Options.UseFont = true;
            portEdit.Properties.Mask.EditMask = "f0";
            portEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            portEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            portEdit.Size = new System.Drawing.Size(83, 24);
            portEdit.StyleController = layoutControl1;
            portEdit.TabIndex = 7;
            // 
            // connTestButton
            // 
            connTestButton.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            connTestButton.Appearance.Options.UseFont = true;
            connTestButton.Location = new System.Drawing.Point(404, 177);
            connTestButton.Name = "connTestButton";
            connTestButton.Size = new System.Drawing.Size(139, 22);
            connTestButton.StyleController = layoutControl1;
            connTestButton.TabIndex = 10;
            connTestButton.Text = "Testuj połączenie";
            connTestButton.Click += this.ConnTestButton_Click;
            // 
            // sslCheck
            // 
            sslCheck.Location = new System.Drawing.Point(12, 152);
            sslCheck.Name = "sslCheck";
            sslCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            sslCheck.Properties.Appearance.Options.UseFont = true;
            sslCheck.Properties.Caption = "Połączenie SSL";
            sslCheck.Size = new System.Drawing.Size(531, 21);
            sslCheck.StyleController = layoutControl1;
            sslCheck.TabIndex = 9;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(166, 112);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(369, 28);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 165);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(392, 26);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 191);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(535, 30);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // MailSmtpImapConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "MailSmtpImapConfig";
            Size = new System.Drawing.Size(555, 241);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(serverEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nadawcaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(userEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(passEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(portEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sslCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
