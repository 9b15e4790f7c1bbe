/*
 * Logs a user in by looking up a Users row with the trimmed name and comparing its Password with
 * the MD5 form of the typed password. On success it sets User and closes with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common.Functions;
using Common.UI;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Lang;
using NHibernate.Linq;

namespace Meltalix
{
    /// <summary>
    /// Logowanie użytkownika programu: wiersz Users o podanej nazwie, hasło zapisane jako MD5
    /// (Converters.ToMd5). Konto zablokowane, nieznany użytkownik albo złe hasło: komunikat i okno
    /// zostaje otwarte.
    /// </summary>
    public class LoginForm : XtraForm
    {
        private readonly ContextApp context_app;
        private LabelControl userLabel;
        private LabelControl hasloLabel;
        private TextEdit userEdit;
        private TextEdit hasloEdit;
        private SimpleButton okButton;
        private SimpleButton anulujButton;

        public Users User { get; private set; }

        public LoginForm(ContextApp context_app)
        {
            this.context_app = context_app;

            // The Cancel button closes the form through its DialogResult and CancelButton, without
            // any handler.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            userLabel = new LabelControl { Name = "userLabel", Text = "Użytkownik:", Location = new System.Drawing.Point(20, 20) };
            userEdit = new TextEdit { Name = "userEdit", Location = new System.Drawing.Point(120, 17), Size = new System.Drawing.Size(200, 22) };
            hasloLabel = new LabelControl { Name = "hasloLabel", Text = "Hasło:", Location = new System.Drawing.Point(20, 55) };
            hasloEdit = new TextEdit { Name = "hasloEdit", Location = new System.Drawing.Point(120, 52), Size = new System.Drawing.Size(200, 22) };
            hasloEdit.Properties.UseSystemPasswordChar = true;
            okButton = new SimpleButton { Name = "okButton", Text = "Zaloguj", Location = new System.Drawing.Point(120, 95), Size = new System.Drawing.Size(95, 28) };
            anulujButton = new SimpleButton { Name = "anulujButton", Text = "Anuluj", Location = new System.Drawing.Point(225, 95), Size = new System.Drawing.Size(95, 28) };
            anulujButton.DialogResult = DialogResult.Cancel;
            okButton.Click += OkButton_Click;

            Name = "LoginForm";
            Text = "Logowanie";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(350, 140);
            AcceptButton = okButton;
            CancelButton = anulujButton;
            Controls.AddRange(new Control[] { userLabel, userEdit, hasloLabel, hasloEdit, okButton, anulujButton });
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            string nazwa = userEdit.Text.Trim();

            // The name is trimmed, but the password is hashed exactly as typed, spaces included.
            Users user = context_app.DbSession.Query<Users>().FirstOrDefault(q => q.Name == nazwa);

            // An unknown name, a locked account and a wrong password all get the same message.
            // Only the password box is cleared, and the form stays open for another attempt.
            if (user == null || user.IsLocked || user.Password != hasloEdit.Text.ToMd5())
            {
                CommonDialogs.MessageBoxInfo(MainLang.password_incorrect);
                hasloEdit.Text = string.Empty;
                return;
            }

            User = user;
            DialogResult = DialogResult.OK;
        }
    }
}
