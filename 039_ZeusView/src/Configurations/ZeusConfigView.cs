/*
 * Settings page for the Zeus module that loads values into the designer-built editors, validates
 * them and writes them back. LoadData first fills the payer lookup's binding source through
 * EnableZeus, then reads the global enable flag, the KEDU folder from database configuration and
 * the remaining per-user values, decrypting the PIN and password. SaveData stores the same values,
 * encrypting PIN and password, only when ValidData leaves no error on the error provider, and
 * copies the enable flag into context.Vars. The check-box handlers enable or clear dependent
 * editors, and checking either the CenCert option or the extra PIN form option clears the other.
 */
using Meltalix.DB;
using Meltalix.Lang;
using Platnik.DB.Items;
using System;
using Common.Enums;
using Zeus.Utils;
using Common.UI;
using Common.Functions;
using System.Windows.Forms;
using Zeus.View.Properties;
using Common.Core.Attributes;
using Common.Core.View.Configuration.Controls;

namespace Zeus.View.Configurations
{
    [Configuration("ZeusConfigView", false, 0, 360, false, TypLicencji = new LicenseType[]
    {
        LicenseType.Zeus
    })]
    public partial class ZeusConfigView : BaseConfigControl
    {
        // Built from the current database session by each EnableZeus call; its Platnicy list is
        // the lookup's data source.
        private PlatnikClass platnik;

        public ZeusConfigView()
        {
            InitializeComponent();
        }

        // The folder text changes only when the dialog returns OK, so cancelling keeps the
        // previous path.
        private void KeduFolderEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (xtraFolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.keduFolderEdit.Text = xtraFolderBrowserDialog1.SelectedPath;
            }
        }

        public override void LoadData()
        {
            base.LoadData();
            // Runs before the payer value is assigned so the lookup already has rows to match the
            // stored NazwaSkr, which is its ValueMember.
            this.EnableZeus();
            // Changing Checked here raises ZeusEnableCheck_CheckedChanged; if it becomes true, the
            // handler calls EnableZeus a second time.
            this.zeusEnableCheck.Checked = base.context.Settings.Settings.ZeusEnable;
            this.keduFolderEdit.Text = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.KeduFolder, this.context.DbSession, null);
            this.pinEdit.Text = UserConfigWrapper.GetUserConfigValue<string>(this.context.DbSession, Common.Enums.UserConfigKey.PodpisPlatnikKod, this.context.LoginUser, null).Decrypt();
            // Copying the loaded PIN into the confirmation box lets ValidData pass without the
            // user retyping it.
            this.pinConfirmEdit.Text = this.pinEdit.Text;
            this.bazaBiuraPlatnikEdit.EditValue = UserConfigWrapper.GetUserConfigValue<string>(this.context.DbSession, Common.Enums.UserConfigKey.ZeusBazaBiura, this.context.LoginUser, null);
            this.platnikHasloEdit.Text = UserConfigWrapper.GetUserConfigValue<string>(this.context.DbSession, Common.Enums.UserConfigKey.ZeusHasloPlatnik, this.context.LoginUser, null).Decrypt();
            this.loginEdit.Text = UserConfigWrapper.GetUserConfigValue<string>(base.context.DbSession, Common.Enums.UserConfigKey.ZeusLoginPlatnik, this.context.LoginUser, null);
            this.certDodatkoweOknoCheck.Checked = UserConfigWrapper.GetUserConfigValue<bool>(base.context.DbSession, Common.Enums.UserConfigKey.PlatnikCertDodatkoweOkno, this.context.LoginUser, false);
            this.formCertTxtEdit.Text = UserConfigWrapper.GetUserConfigValue<string>(base.context.DbSession, Common.Enums.UserConfigKey.PlatnikCertOknoTytul, this.context.LoginUser, null);
            this.adminRaportCheck.Checked = UserConfigWrapper.GetUserConfigValue<bool>(base.context.DbSession, Common.Enums.UserConfigKey.AdminEmailRaport, this.context.LoginUser, false);
            // The last argument is the fallback used when no value is stored for the user: 100
            // here, 50 for the import wait.
            this.czasOczekOknoNr3Edit.Value = UserConfigWrapper.GetUserConfigValue<int>(base.context.DbSession, Common.Enums.UserConfigKey.CzasOczekiwaniaOknoNr3Wysylka, this.context.LoginUser, 100);
            this.czasOczekiwaniaNr6ImportCheck.Value = UserConfigWrapper.GetUserConfigValue<int>(base.context.DbSession, Common.Enums.UserConfigKey.CzasOczekiwaniaOknoNr6Import, this.context.LoginUser, 50);
            this.cenCertCheck.Checked = UserConfigWrapper.GetUserConfigValue<bool>(base.context.DbSession, Common.Enums.UserConfigKey.CertyfikatCenCertNowy, this.context.LoginUser, false);
        }

        // If creating PlatnikClass or reading its list throws, the lookup is disabled instead of
        // failing the page, and ValidData then skips the payer check because it tests Enabled.
        private void EnableZeus()
        {
            try
            {
                this.platnik = new PlatnikClass(base.context.DbSession);
                this.platnikItemBindingSource.DataSource = this.platnik.Platnicy;
            }
            catch
            {
                this.bazaBiuraPlatnikEdit.Enabled = false;
            }
        }

        // Clears earlier errors, then sets one error per failed rule, so every problem is shown at
        // once; when the module is unchecked no rule runs and the form is always valid.
        private bool ValidData()
        {
            base.m_ErrorProvider.ClearErrors();

            if (this.zeusEnableCheck.Checked)
            {
                if (string.IsNullOrEmpty(loginEdit.Text))
                {
                    base.m_ErrorProvider.SetError(this.loginEdit, "Wpisz login do Płatnika");
                }

                if (string.IsNullOrEmpty(this.pinEdit.Text))
                {
                    base.m_ErrorProvider.SetError(this.pinEdit, "Wpisz numer PIN");
                }
                else if (!this.pinEdit.Text.Equals(this.pinConfirmEdit.Text))
                {
                    base.m_ErrorProvider.SetError(this.pinConfirmEdit, "Numery PIN nie zgadzają się");
                }

                if (this.bazaBiuraPlatnikEdit.Enabled && this.bazaBiuraPlatnikEdit.EditValue == null)
                {
                    base.m_ErrorProvider.SetError(this.bazaBiuraPlatnikEdit, "Wybierz płatnika głównego");
                }

                // Directory.Exists returns false for an empty path as well as for an unreachable
                // one, so a blank folder also fails here.
                if (!System.IO.Directory.Exists(this.keduFolderEdit.Text))
                {
                    base.m_ErrorProvider.SetError(this.keduFolderEdit, "Brak katalogu, lub ograniczony dostęp do katalogu: " + this.keduFolderEdit.Text);
                }

                if (string.IsNullOrEmpty(this.platnikHasloEdit.Text))
                {
                    base.m_ErrorProvider.SetError(platnikHasloEdit, "Wpisz hasło do programu Płatnik");
                }
            }

            return !base.m_ErrorProvider.HasErrors;
        }

        protected override void SaveData()
        {
            // The base save runs before validation, so it still runs when the form is rejected.
            base.SaveData();
            if (!this.ValidData())
            {
                CommonDialogs.MessageBoxInfo("Formularz zawiera błędy");
                return;
            }

            base.context.Settings.Settings.ZeusEnable = this.zeusEnableCheck.Checked;
            base.context.Settings.Save();
            ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.KeduFolder, this.keduFolderEdit.Text, base.context.DbSession);
            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.PodpisPlatnikKod, base.context.LoginUser, this.pinEdit.Text.Encrypt());
            // The payer is written only when a row is selected; with no selection the previously
            // stored value stays.
            var row = this.bazaBiuraPlatnikEdit.GetSelectedDataRow() as PlatnikItem;
            if (row != null)
            {
                UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.ZeusBazaBiura, base.context.LoginUser, row.NazwaSkr);
            }

            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.ZeusHasloPlatnik, base.context.LoginUser, this.platnikHasloEdit.Text.Encrypt());
            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.ZeusLoginPlatnik, base.context.LoginUser, loginEdit.Text);
            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.PlatnikCertDodatkoweOkno, base.context.LoginUser, this.certDodatkoweOknoCheck.Checked);
            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.CertyfikatCenCertNowy, base.context.LoginUser, this.cenCertCheck.Checked);
            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.PlatnikCertOknoTytul, base.context.LoginUser, this.formCertTxtEdit.Text);
            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.AdminEmailRaport, base.context.LoginUser, this.adminRaportCheck.Checked);
            // The spin editors use mask f0 with IsFloatValue false, so the decimal holds a whole
            // number before conversion.
            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.CzasOczekiwaniaOknoNr3Wysylka, base.context.LoginUser, Convert.ToInt32(czasOczekOknoNr3Edit.Value));
            UserConfigWrapper.SaveConfigValue(Common.Enums.UserConfigKey.CzasOczekiwaniaOknoNr6Import, base.context.LoginUser, Convert.ToInt32(czasOczekiwaniaNr6ImportCheck.Value));
            base.context.Vars.ZeusEnable = this.zeusEnableCheck.Checked;
            CommonDialogs.MessageBoxInfo(MainLang.data_saved);
        }

        // Unchecking clears the payer, PIN and password editors, but the login, PIN confirmation
        // and certificate fields keep their text.
        private void ZeusEnableCheck_CheckedChanged(object sender, EventArgs e)
        {
            this.bazaBiuraPlatnikEdit.Enabled = this.zeusEnableCheck.Checked;
            this.pinEdit.Enabled = this.zeusEnableCheck.Checked;
            this.platnikHasloEdit.Enabled = this.zeusEnableCheck.Checked;
            if (this.zeusEnableCheck.Checked)
            {
                // EnableZeus may disable the lookup again after the line above enabled it, if
                // loading payers fails.
                this.EnableZeus();
                return;
            }

            this.bazaBiuraPlatnikEdit.EditValue = null;
            this.pinEdit.Text = string.Empty;
            this.platnikHasloEdit.Text = string.Empty;
        }

        private void CertDodatkoweOknoCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The window-title box is editable only while the extra PIN form option is checked.
            this.formCertTxtEdit.Enabled = this.certDodatkoweOknoCheck.Checked;
            if (certDodatkoweOknoCheck.Checked)
            {
                // Unchecking CenCert raises its handler, which acts only on a checked state, so
                // the two handlers do not loop.
                cenCertCheck.Checked = false;
            }
        }

        private void CenCertCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Checking CenCert clears the extra PIN form option, whose handler then disables the
            // title box.
            if(cenCertCheck.Checked)
            {
                certDodatkoweOknoCheck.Checked = false;
            }
        }
    }
}
