/*
 * Builds a login form with three fields on the base dialog's panel and fills the database list
 * from BusApplication.Instance. Each change of database reloads its operators through one lazily
 * created EnovaClass. On OK the same instance logs in with the chosen database, operator and
 * password. On success it is initialised with Context when there is one and wrapped in a
 * LoginFkDialogResult, which ShowLoginDlg returns only after an OK close. An EnovaClass passed to
 * the constructor is reused rather than replaced.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Enova.Logic;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Soneta.Business.App;

namespace Common.Enova.Dialogs
{
    /// <summary>
    /// Logowanie do bazy enova: wybór bazy (baza lub baza/baza podrzędna), operatora i hasło.
    /// Po poprawnym zalogowaniu Program zwraca zalogowany EnovaClass.
    /// </summary>
    public class LoginEnovaBaseDialog : BaseOkCancelDialog, ILoginFkDialog
    {
        protected ComboBoxEdit firmaComboBox;
        protected ComboBoxEdit operatorComboBox;
        protected TextEdit hasloTextEdit;

        /// <summary>
        /// Stays null until the constructor receives an EnovaClass or EnovaClassDlaOkna creates
        /// one; after that the operator list and the login both use this same instance.
        /// </summary>
        private EnovaClass enova;

        public LoginEnovaBaseDialog() : this(null, null)
        {
        }

        /// <summary>
        /// Okno ponownego logowania (EnovaClass.ZmienFirme bez zapamiętanego operatora): loguje
        /// podany program do wskazanej bazy.
        /// </summary>
        public LoginEnovaBaseDialog(IProgramFKClass program, string firma) : base("Zaloguj")
        {
            // The 'as' cast leaves enova null for a null or non-EnovaClass program, so a fresh
            // EnovaClass is made on first need.
            enova = program as EnovaClass;
            Text = "Logowanie do enova";
            ClientSize = new Size(380, 190);
            StartPosition = FormStartPosition.CenterScreen;

            firmaComboBox = new ComboBoxEdit { Name = "firmaComboBox" };
            operatorComboBox = new ComboBoxEdit { Name = "operatorComboBox" };
            hasloTextEdit = new TextEdit { Name = "hasloTextEdit" };
            hasloTextEdit.Properties.PasswordChar = '*';

            // Rows sit 34 pixels apart, from 12 to 80, which leaves room below the password row
            // for LoginEnovaDialog's options at y 115.
            DodajPole("Baza danych:", firmaComboBox, 12);
            DodajPole("Operator:", operatorComboBox, 46);
            DodajPole("Hasło:", hasloTextEdit, 80);

            foreach (Database db in BusApplication.Instance)
            {
                firmaComboBox.Properties.Items.Add(db.Name);
            }
            // Every change of the selected database refills the operator list for that database.
            firmaComboBox.SelectedIndexChanged += (s, e) => WczytajOperatorow();

            // With no database given, the operator list stays empty until the user picks one.
            if (!string.IsNullOrEmpty(firma))
            {
                SetDefaultFirma(firma);
            }
        }

        private void DodajPole(string opis, Control pole, int y)
        {
            // The label sits 3 pixels lower so its text lines up with the field; fields run from x
            // 110 to 360 inside the 380-wide client area.
            var label = new LabelControl { Text = opis, Location = new Point(12, y + 3), AutoSize = true };
            pole.Location = new Point(110, y);
            pole.Width = 250;
            mainPanel.Controls.Add(label);
            mainPanel.Controls.Add(pole);
        }

        public string HelpUrl { get; set; } = string.Empty;

        public bool IsEva { get; set; }

        public IProgramFKClass Program => enova;

        public LoginFkDialogResult DialogItemResult { get; private set; }

        public void SetDefaultFirma(string firma)
        {
            // Null becomes an empty string, and WczytajOperatorow then leaves the operator list
            // empty.
            firmaComboBox.Text = firma ?? string.Empty;
            WczytajOperatorow();
        }

        public LoginFkDialogResult ShowLoginDlg()
        {
            // Gives null for cancel or any non-OK close; DialogItemResult is set only by a
            // successful login in OnOkClick.
            return ShowDialog() == DialogResult.OK ? DialogItemResult : null;
        }

        /// <summary>Operatorzy wybranej bazy (część przed ukośnikiem).</summary>
        private void WczytajOperatorow()
        {
            // Cleared first so operators of the previous database never remain; with no database
            // text the method stops here with an empty list.
            operatorComboBox.Properties.Items.Clear();
            if (string.IsNullOrEmpty(firmaComboBox.Text))
            {
                return;
            }
            var lista = EnovaClassDlaOkna();
            lista.GetOperatorzyFirma(firmaComboBox.Text);
            foreach (var o in lista.Operatorzy)
            {
                operatorComboBox.Properties.Items.Add(o);
            }
            // The first operator is filled in only when the field is empty, so a name the user
            // already entered is kept.
            if (lista.Operatorzy.Count > 0 && string.IsNullOrEmpty(operatorComboBox.Text))
            {
                operatorComboBox.Text = lista.Operatorzy.First();
            }
        }

        private EnovaClass EnovaClassDlaOkna()
        {
            if (enova == null)
            {
                enova = new EnovaClass();
            }
            return enova;
        }

        protected override bool IsFormValid()
        {
            // Only the database and operator are required; an empty password passes and is left
            // for Zaloguj to judge.
            if (string.IsNullOrEmpty(firmaComboBox.Text))
            {
                CommonDialogs.MessageBoxError("Wybierz bazę danych.");
                return false;
            }
            if (string.IsNullOrEmpty(operatorComboBox.Text))
            {
                CommonDialogs.MessageBoxError("Wybierz operatora.");
                return false;
            }
            return true;
        }

        protected override void OnOkClick()
        {
            var program = EnovaClassDlaOkna();
            string err;
            // On failure err holds the message shown below, and the dialog stays open so the user
            // can try again.
            if (program.Zaloguj(string.Empty, firmaComboBox.Text, operatorComboBox.Text, hasloTextEdit.Text, false, null, out err))
            {
                // Okno ponownego logowania (ZmienFirme) nie ma Context; program jest już zainicjowany.
                if (Context != null)
                {
                    program.Init(Context);
                }
                DialogItemResult = new LoginFkDialogResult { ProgramFK = program };
                // Setting OK closes the modal dialog, and ShowLoginDlg then returns the result
                // built just above.
                DialogResult = DialogResult.OK;
            }
            else
            {
                CommonDialogs.MessageBoxError("Błąd logowania do enova:\n" + err);
            }
        }
    }
}
