/*
 * Each choice feeds the next: picking a firm fills the products licensed in it and selects the
 * first, and picking a product restarts Sfera for that firm and lists its operators. OK starts
 * Sfera only if none is running, then logs in. On success it stores LOGIN_FIRM and builds
 * DialogItemResult with the current month as the default range. Errors from any step go to
 * bladLabel instead of escaping, so the dialog stays open.
 */
using Common.Enums;
using Common.InsertNexo.Items;
using Common.UI.Controls;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using InsERT.Moria.ModelDanych;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common.InsertNexo.Dialogs
{
    /// <summary>
    /// Logowanie do firmy programu InsERT nexo: firma (baza), produkt dostępny w tej bazie
    /// (GetProductTypes), operator i hasło. OK uruchamia Sferę dla wybranej firmy i produktu i loguje
    /// operatora (InsertNexoClass.Zaloguj); błąd logowania zostaje w oknie przy polu hasła.
    /// </summary>
    public class LoginNexoDialogBase : BaseOkCancelDialog, ILoginFkDialog
    {
        /// <summary>
        /// True only when the dialog created the adapter itself; in that case LoadForm calls
        /// Nexo.Init with Context, while an adapter passed in is used as given.
        /// </summary>
        private readonly bool initProgram;
        /// <summary>
        /// The firm name is remembered so that SetDefaultFirma can be called before the list is
        /// filled and applied again in LoadForm.
        /// </summary>
        private string defaultFirma = string.Empty;

        protected LabelControl firmaLabel;
        protected ComboBoxEdit firmaEdit;
        protected LabelControl produktLabel;
        protected ComboBoxEdit produktEdit;
        protected LabelControl uzytkownikLabel;
        protected ComboBoxEdit uzytkownikEdit;
        protected LabelControl hasloLabel;
        protected TextEdit hasloEdit;
        protected LabelControl bladLabel;
        private readonly OpcjeLogowaniaFk opcje = new OpcjeLogowaniaFk(true, true) { Location = new Point(0, 185) };

        public LoginNexoDialogBase()
            : this(new InsertNexoClass())
        {
            // Okno samo tworzy adapter, więc samo go inicjuje (przy ładowaniu, gdy znany jest Context).
            initProgram = true;
        }

        public LoginNexoDialogBase(InsertNexoClass nexo)
        {
            Nexo = nexo;
            Text = "Logowanie do InsERT nexo";
            ClientSize = new Size(380, 230 + opcje.Height);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            firmaLabel = NowaEtykieta("firmaLabel", "Firma:", 12);
            firmaEdit = new ComboBoxEdit { Name = "firmaEdit", Location = new Point(110, 12), Width = 250 };
            // The text editor is disabled, so a firm can only be picked from the list and
            // SelectedItem is always one of its entries or null.
            firmaEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            firmaEdit.SelectedIndexChanged += FirmaEdit_SelectedIndexChanged;

            produktLabel = NowaEtykieta("produktLabel", "Produkt:", 42);
            produktEdit = new ComboBoxEdit { Name = "produktEdit", Location = new Point(110, 42), Width = 250 };
            produktEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            produktEdit.SelectedIndexChanged += ProduktEdit_SelectedIndexChanged;

            uzytkownikLabel = NowaEtykieta("uzytkownikLabel", "Operator:", 72);
            uzytkownikEdit = new ComboBoxEdit { Name = "uzytkownikEdit", Location = new Point(110, 72), Width = 250 };

            hasloLabel = NowaEtykieta("hasloLabel", "Hasło:", 102);
            hasloEdit = new TextEdit { Name = "hasloEdit", Location = new Point(110, 102), Width = 250 };
            hasloEdit.Properties.UseSystemPasswordChar = true;

            bladLabel = new LabelControl { Name = "bladLabel", Location = new Point(12, 134), AutoSize = false, Size = new Size(350, 50), ForeColor = Color.Red };

            mainPanel.Controls.AddRange(new Control[] { firmaLabel, firmaEdit, produktLabel, produktEdit, uzytkownikLabel, uzytkownikEdit, hasloLabel, hasloEdit, bladLabel, opcje });
        }

        private LabelControl NowaEtykieta(string name, string text, int y)
        {
            return new LabelControl { Name = name, Text = text, Location = new Point(12, y + 3) };
        }

        public InsertNexoClass Nexo { get; private set; }

        public IProgramFKClass Program => Nexo;

        public string HelpUrl { get; set; } = string.Empty;

        public LoginFkDialogResult DialogItemResult { get; protected set; }

        public bool IsEva { get; set; }

        public void SetDefaultFirma(string firma)
        {
            // Null becomes empty. The match ignores case, and when nothing matches FirstOrDefault
            // gives null, so no firm is selected.
            defaultFirma = firma ?? string.Empty;
            if (firmaEdit.Properties.Items.Count > 0)
            {
                firmaEdit.SelectedItem = firmaEdit.Properties.Items.Cast<object>().FirstOrDefault(a => string.Equals(a.ToString(), defaultFirma, StringComparison.OrdinalIgnoreCase));
            }
        }

        public LoginFkDialogResult ShowLoginDlg()
        {
            // Returns null for any result other than OK, so callers test for null instead of
            // reading DialogResult.
            return ShowDialog() == DialogResult.OK ? DialogItemResult : null;
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            try
            {
                if (initProgram)
                {
                    Nexo.Init(Context);
                }
                // A null firm list gives an empty combo. An exception from Init or FirmyAll is
                // shown in bladLabel, and the default firm is still tried afterwards.
                firmaEdit.Properties.Items.AddRange((Nexo.FirmyAll ?? new List<string>()).ToArray());
            }
            catch (Exception ex)
            {
                bladLabel.Text = ex.Message;
            }
            SetDefaultFirma(defaultFirma);
        }

        private void FirmaEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dependent lists and the old error are cleared first, so a new firm never shows
            // the products or operators of the previous one.
            produktEdit.Properties.Items.Clear();
            uzytkownikEdit.Properties.Items.Clear();
            bladLabel.Text = string.Empty;
            if (firmaEdit.SelectedItem == null)
            {
                return;
            }
            try
            {
                // Tylko produkty z aktywną licencją w tej bazie.
                produktEdit.Properties.Items.AddRange(Nexo.GetProductTypes(firmaEdit.SelectedItem.ToString()).ToArray());
                if (produktEdit.Properties.Items.Count > 0)
                {
                    // Selecting the first product raises ProduktEdit_SelectedIndexChanged, which
                    // starts Sfera and fills the operators without a further click.
                    produktEdit.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                bladLabel.Text = ex.Message;
            }
        }

        private void ProduktEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            uzytkownikEdit.Properties.Items.Clear();
            // When the list was cleared or holds no product, the operator list stays empty and
            // Sfera is not touched.
            if (!(produktEdit.SelectedItem is KeyValueItem))
            {
                return;
            }
            try
            {
                // Wyloguj is called before UruchomSfere on every product change, and the operators
                // listed come from the Sfera just started for the selected firm and product.
                Nexo.Wyloguj();
                Nexo.UruchomSfere(firmaEdit.SelectedItem.ToString(), WybranyProdukt());
                uzytkownikEdit.Properties.Items.AddRange(Nexo.PobierzUzytkownikow().Select(a => a.Login).ToArray());
            }
            catch (Exception ex)
            {
                bladLabel.Text = ex.Message;
            }
        }

        private NexoProducts WybranyProdukt()
        {
            // The item's Id holds the NexoProducts value; the caller must already have checked
            // that SelectedItem is a KeyValueItem.
            return (NexoProducts)((KeyValueItem)produktEdit.SelectedItem).Id;
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            // All checks run, so every missing field gets its error mark at once. The password is
            // not checked, so an empty one is passed on to Zaloguj.
            bool ok = true;
            if (firmaEdit.SelectedItem == null)
            {
                m_ErrorProvider.SetError(firmaEdit, "Wybierz firmę");
                ok = false;
            }
            if (!(produktEdit.SelectedItem is KeyValueItem))
            {
                m_ErrorProvider.SetError(produktEdit, "Brak produktu nexo do zalogowania");
                ok = false;
            }
            if (string.IsNullOrEmpty(uzytkownikEdit.Text))
            {
                m_ErrorProvider.SetError(uzytkownikEdit, "Podaj operatora");
                ok = false;
            }
            return ok;
        }

        protected override void OnOkClick()
        {
            string firma = firmaEdit.SelectedItem.ToString();
            string err;
            try
            {
                // Sfera is started here only if no earlier step started it; a failure shows the
                // message and keeps the dialog open.
                if (Nexo.Sfera == null)
                {
                    Nexo.UruchomSfere(firma, WybranyProdukt());
                }
            }
            catch (Exception ex)
            {
                bladLabel.Text = ex.Message;
                return;
            }
            // A failed login writes err to bladLabel and to the password field and leaves
            // DialogResult unset, so the user can try again.
            if (!Nexo.Zaloguj(string.Empty, firma, uzytkownikEdit.Text, hasloEdit.Text, false, null, out err))
            {
                bladLabel.Text = err;
                m_ErrorProvider.SetError(hasloEdit, err);
                return;
            }
            Nexo.LOGIN_FIRM = firma;
            // The defaults cover the current month to date: on the 15th, DataOd and OkresRoboczy
            // fall on the 1st of that month and DataDo on the 15th.
            var dzis = DateTime.Today;
            DialogItemResult = new LoginFkDialogResult
            {
                ProgramFK = Nexo,
                DataOd = new DateTime(dzis.Year, dzis.Month, 1),
                DataDo = dzis,
                OkresRoboczy = new DateTime(dzis.Year, dzis.Month, 1)
            };
            // The options control gets the finished result last, after ProgramFK and the dates are
            // set.
            opcje.Wypelnij(DialogItemResult);
            DialogResult = DialogResult.OK;
        }
    }
}
