/*
 * Builds a quiz dialog from the questions loaded for a repository type. It draws up to 20 of them
 * at random without repeats and wraps each in a wizard page. A progress label shows the current
 * question and the total as the user moves between pages, and Finish sets the dialog result to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using System.Windows.Forms;
using Common.Enums;
using Aml.Items;
using Aml.View.Controls;

namespace Aml.View.Dialogs
{
    public partial class TestWizard : BaseDialog
    {
        /// <summary>
        /// Pool of every loaded question; drawn entries are removed from it so no question appears
        /// twice.
        /// </summary>
        private readonly List<PytanieItem> listaPytan = new List<PytanieItem>();

        public List<CustomWizardPage> Pages { get; private set; } = new List<CustomWizardPage>();

        /// <summary>
        /// One-based position shown in the progress label, changed only by the Next and Prev
        /// handlers.
        /// </summary>
        private int numerPytania = 1;

        public TestWizard(RepositoryType typ)
        {
            InitializeComponent();
            InitializeWizard(typ);
        }

        private void InitializeWizard(RepositoryType typ)
        {
            Random rnd = new Random();
            var losowe = new List<PytanieItem>();

            foreach (var el in RepositoryHelper.LoadPytania(typ))
            {
                listaPytan.Add(new PytanieItem(el.Tresc, el.Odpowiedz1, el.Odpowiedz2, el.Odpowiedz3, el.Odpowiedz4, el.Odpowiedz5));
            }

            // Stops after 20 draws or when the pool runs out, so loading 7 questions yields 7
            // pages.
            for (int i = 0; i < 20 && listaPytan.Count > 0; i++)
            {
                var index = rnd.Next(listaPytan.Count);
                losowe.Add(listaPytan[index]);
                listaPytan.Remove(listaPytan[index]);
            }

            foreach (var el in losowe)
            {
                CustomWizardPage page = new CustomWizardPage(el);
                // Exactly one correct answer marks the page as single choice; any other count,
                // zero included, marks it multiple choice.
                if (el.PoprawneCount == 1)
                {
                    page.TestJednokrotnegoWyboru = true;
                }
                else
                {
                    page.TestJednokrotnegoWyboru = false;
                }
                Pages.Add(page);
                m_MainWizard.Pages.Add(page);
            }

            LabelPostep.Text = $"Pytanie {numerPytania} z {losowe.Count}";
        }

        #region Code

        private void MainWizard_FinishClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #endregion

        private void MainWizard_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // The total in the label is Pages.Count, the number of drawn questions.
            numerPytania++;
            LabelPostep.Text = $"Pytanie {numerPytania} z {Pages.Count}";
        }

        private void MainWizard_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            numerPytania--;
            LabelPostep.Text = $"Pytanie {numerPytania} z {Pages.Count}";
        }
    }
}
