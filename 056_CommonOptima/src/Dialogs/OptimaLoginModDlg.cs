/*
 * Extends the login dialog with a document date range, a Kadry module checkbox that is hidden by
 * default, and login options shown below them; the constructor enlarges the client area to fit.
 * OnOkClick sets Moduly before the base login, so the company login asks for Kadry exactly when
 * the box is checked. DialogItemResult is built only after the base login reports OK. ShowLoginDlg
 * returns that result, or null when the dialog does not end with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.UI.Controls;
using DevExpress.XtraEditors;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.Optima.Dialogs
{
    /// <summary>
    /// Logowanie do firmy Optimy z zakresem dat dokumentów (filtr) i, gdy ShowKadryPlace, z
    /// modułem Kadry. Po OK DialogItemResult niesie zalogowany program, wybrane daty i opcje (OpcjeLogowaniaFk).
    /// </summary>
    public class OptimaLoginModDlg : LoginOptimaDialog, ILoginFkDialog
    {
        private readonly Panel filtrPanel;
        private readonly DateEdit dataOdEdit;
        private readonly DateEdit dataDoEdit;
        private readonly CheckEdit kadryCheck;
        private readonly OpcjeLogowaniaFk opcje = new OpcjeLogowaniaFk(true, true) { Location = new Point(0, 205) };

        public bool IsEva { get; set; }

        public LoginFkDialogResult DialogItemResult { get; private set; }

        public OptimaLoginModDlg()
        {
            var dzis = DateTime.Today;
            // The height leaves room for the options control placed at y 205.
            ClientSize = new Size(360, 260 + opcje.Height);
            filtrPanel = new Panel { Name = "filtrPanel", Location = new Point(0, 115), Size = new Size(360, 60) };
            // The range defaults to the first day of the current month through today. For example,
            // when opened on the 17th, the range is the 1st to the 17th.
            dataOdEdit = new DateEdit { Name = "dataOdEdit", Location = new Point(110, 0), Width = 100, EditValue = new DateTime(dzis.Year, dzis.Month, 1) };
            dataDoEdit = new DateEdit { Name = "dataDoEdit", Location = new Point(230, 0), Width = 100, EditValue = dzis };
            filtrPanel.Controls.Add(new LabelControl { Text = "Dokumenty od - do", Location = new Point(15, 3), AutoSize = true });
            filtrPanel.Controls.Add(dataOdEdit);
            filtrPanel.Controls.Add(dataDoEdit);
            // Hidden until ShowKadryPlace is called.
            kadryCheck = new CheckEdit { Name = "kadryCheck", Text = "Moduł Kadry", Location = new Point(110, 180), Visible = false };
            mainPanel.Controls.Add(filtrPanel);
            mainPanel.Controls.Add(kadryCheck);
            mainPanel.Controls.Add(opcje);
        }

        public void HideFilterTab()
        {
            // Only hides the controls. OnOkClick still reads the date editors and fills the
            // options into the result.
            filtrPanel.Visible = false;
            opcje.Visible = false;
        }

        public void ShowKadryPlace()
        {
            kadryCheck.Visible = true;
        }

        public LoginFkDialogResult ShowLoginDlg()
        {
            return ShowDialog() == DialogResult.OK ? DialogItemResult : null;
        }

        protected override void OnOkClick()
        {
            // A new ModuleClass is created on every OK click with only the Kadry flag possibly
            // set, so every other module flag is false.
            Moduly = new ModuleClass(optima) { ModulKadry = kadryCheck.Checked };
            base.OnOkClick();
            // A refused login leaves the dialog open and builds no result.
            if (DialogResult != DialogResult.OK)
                return;
            var od = Convert.ToDateTime(dataOdEdit.EditValue);
            // OkresRoboczy is the first day of the start date's month. For example, a start on the
            // 15th gives the 1st of that month.
            DialogItemResult = new LoginFkDialogResult
            {
                ProgramFK = Program,
                DataOd = od,
                DataDo = Convert.ToDateTime(dataDoEdit.EditValue),
                OkresRoboczy = new DateTime(od.Year, od.Month, 1)
            };
            // The result is passed to the options control after the program and dates are set.
            opcje.Wypelnij(DialogItemResult);
        }
    }
}
