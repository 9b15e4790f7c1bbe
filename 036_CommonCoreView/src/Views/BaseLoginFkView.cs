using System.Windows.Forms;

using Common.Enums;
using Common.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Meltalix.Business;
using Meltalix.Data.Interfaces;

namespace Common.Core.View.Views
{
    /// <summary>
    /// Okno modułu pracującego na programie FK: grupa "Program FK" na wstążce (zaloguj, wyloguj, zmień firmę)
    /// i zalogowany program w polu program. Klasy pochodne logują się w LoginFK, wylogowują w LogoutFk,
    /// zmieniają firmę w ChangeFirm i po udanym logowaniu wołają LoginFkSuccess.
    /// </summary>
    public class BaseLoginFkView : BaseModuleView
    {
        /// <summary>
        /// Zalogowany program FK (null, gdy nie zalogowano)
        /// </summary>
        protected IProgramFKClass program;

        protected RibbonPageGroup login_group;

        protected BarButtonItem loginItem;

        protected BarButtonItem logoutItem;

        protected BarButtonItem changeFirmItem;

        /// <summary>
        /// Informacja na pasku stanu (ShowInfoLabel)
        /// </summary>
        protected BarStaticItem infoLabel;

        public BaseLoginFkView()
        {
        }

        public override void CreateMenu(string module_name)
        {
            // Grupa logowania stoi zawsze pierwsza, niezależnie od tego, czy klasa pochodna dodała swoje grupy wcześniej.
            login_group = CreateGroup("Program FK", 0);

            loginItem = CreateButtonItem("Zaloguj", login_group, 0, LoginItem_ItemClick);
            logoutItem = CreateButtonItem("Wyloguj", login_group, 1, LogoutItem_ItemClick);
            changeFirmItem = CreateButtonItem("Zmień firmę", login_group, 2, ChangeFirmItem_ItemClick);

            SetLoginItems(true);

            base.CreateMenu(module_name);
        }

        private void LoginItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoginFK();
        }

        private void LogoutItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            LogoutFk();
        }

        private void ChangeFirmItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (program == null)
            {
                return;
            }
            ChangeFirm();
        }

        /// <summary>
        /// Logowanie do programu FK - nadpisywane w klasach pochodnych
        /// </summary>
        protected virtual void LoginFK()
        {
        }

        /// <summary>
        /// Wylogowanie z programu FK - nadpisywane w klasach pochodnych; chowa komunikat z paska stanu
        /// </summary>
        protected virtual void LogoutFk()
        {
            if (infoLabel != null)
            {
                infoLabel.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Zmiana firmy w zalogowanym programie FK - nadpisywana w klasach pochodnych
        /// </summary>
        protected virtual void ChangeFirm()
        {
        }

        /// <summary>
        /// Ponowne pobranie danych (F5) - nadpisywane w klasach pochodnych
        /// </summary>
        protected virtual void ReLoadData()
        {
        }

        /// <summary>
        /// Wywoływana po udanym zalogowaniu: przycisk logowania gaśnie, wylogowanie i zmiana firmy są dostępne,
        /// zalogowany program trafia do Context.ProgramFk.
        /// </summary>
        protected virtual void LoginFkSuccess()
        {
            Context.ProgramFk = program;
            SetLoginItems(false);
        }

        /// <summary>
        /// enable = true: stan "niezalogowany" (dostępne tylko logowanie), false: stan "zalogowany".
        /// </summary>
        protected virtual void EnableDisableControls(bool enable)
        {
            SetLoginItems(enable);
        }

        private void SetLoginItems(bool logged_out)
        {
            if (loginItem != null)
            {
                loginItem.Enabled = logged_out;
            }
            if (logoutItem != null)
            {
                logoutItem.Enabled = !logged_out;
            }
            if (changeFirmItem != null)
            {
                changeFirmItem.Enabled = !logged_out;
            }
        }

        /// <summary>
        /// Ukrywa (lub pokazuje) przycisk zmiany firmy
        /// </summary>
        protected void HideChangeFirmItem(bool hide)
        {
            if (changeFirmItem != null)
            {
                changeFirmItem.Visibility = hide ? BarItemVisibility.Never : BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Czy można logować się do programu FK: program FK musi być wybrany w ustawieniach.
        /// </summary>
        protected bool CanLoginFk()
        {
            if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Brak)
            {
                CommonDialogs.MessageBoxError("Nie wybrano programu FK w ustawieniach programu.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pokazuje stały komunikat na pasku stanu okna
        /// </summary>
        protected void ShowInfoLabel(string text)
        {
            if (infoLabel == null)
            {
                infoLabel = new BarStaticItem();
                infoLabel.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
                ribbonStatusBar.ItemLinks.Add(infoLabel);
            }
            infoLabel.Caption = text;
            infoLabel.Visibility = string.IsNullOrEmpty(text) ? BarItemVisibility.Never : BarItemVisibility.Always;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F5 odświeża dane zalogowanego modułu.
            if (keyData == Keys.F5 && program != null)
            {
                ReLoadData();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
