/*
 * Shows the outcome of a knowledge test built from the pages in Pages. Pages must be set before
 * the form loads, because LoadForm does all the work. It stacks one TestResultView per page,
 * counts pages answered fully correctly as points and compares the ratio with PROG_ZALICZENIA. A
 * pass saves a numbered Certyfikat for the logged-in user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Aml.View.Controls;
using Common.Enums;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Wynik testu wiedzy: każde pytanie z zaznaczonymi i poprawnymi odpowiedziami (TestResultView),
    /// liczba punktów (1 za pytanie odpowiedziane w całości poprawnie) i wynik procentowy.
    /// Test zaliczony (co najmniej PROG_ZALICZENIA) daje certyfikat zapisany na użytkownika.
    /// </summary>
    public class TestResultForm : BaseDialog
    {
        /// <summary>
        /// Compared with points divided by pages, e.g. 8 of 10 gives 0.8 and passes, while 7 of 10
        /// fails.
        /// </summary>
        public const decimal PROG_ZALICZENIA = 0.8m;

        /// <summary>
        /// Selects both the certificate numbering sequence and the suffix in its number.
        /// </summary>
        private readonly RepositoryType typ;
        private LabelControl wynikLabel;
        private Panel pytaniaPanel;

        public List<CustomWizardPage> Pages { get; set; } = new List<CustomWizardPage>();

        public int Punkty { get; private set; }

        public bool Zaliczony { get; private set; }

        public Certyfikat Certyfikat { get; private set; }

        public TestResultForm(RepositoryType typ)
        {
            this.typ = typ;
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // top grows by each view's height, so the views stack vertically in the scrolling
            // panel.
            int top = 0;
            foreach (var page in Pages)
            {
                var view = new TestResultView { Page = page, Width = pytaniaPanel.ClientSize.Width - 20, Top = top };
                view.PytanieText = page.Pytanie.Tresc;
                // Only non-empty answers are enabled and filled; empty slots keep TestResultView's
                // defaults.
                if (!String.IsNullOrEmpty(page.Pytanie.Odpowiedz1)) { view.Odpowiedz1Enabled = true; view.Odpowiedz1Tresc = page.Pytanie.Odpowiedz1; }
                if (!String.IsNullOrEmpty(page.Pytanie.Odpowiedz2)) { view.Odpowiedz2Enabled = true; view.Odpowiedz2Tresc = page.Pytanie.Odpowiedz2; }
                if (!String.IsNullOrEmpty(page.Pytanie.Odpowiedz3)) { view.Odpowiedz3Enabled = true; view.Odpowiedz3Tresc = page.Pytanie.Odpowiedz3; }
                if (!String.IsNullOrEmpty(page.Pytanie.Odpowiedz4)) { view.Odpowiedz4Enabled = true; view.Odpowiedz4Tresc = page.Pytanie.Odpowiedz4; }
                if (!String.IsNullOrEmpty(page.Pytanie.Odpowiedz5)) { view.Odpowiedz5Enabled = true; view.Odpowiedz5Tresc = page.Pytanie.Odpowiedz5; }
                view.Poprawnie = page.IsPoprawnie();
                pytaniaPanel.Controls.Add(view);
                top += view.Height;
            }

            // One point per page for which IsPoprawnie is true; there are no partial points.
            Punkty = Pages.Count(x => x.IsPoprawnie());
            // An empty test gives 0 instead of dividing by zero, and the next line also marks it
            // as not passed.
            decimal wynik = Pages.Count == 0 ? 0 : (decimal)Punkty / Pages.Count;
            Zaliczony = Pages.Count > 0 && wynik >= PROG_ZALICZENIA;
            // P0 prints the ratio as a whole percentage, e.g. 0.8 as 80 %.
            wynikLabel.Text = $"Wynik: {Punkty} z {Pages.Count} pkt ({wynik:P0}). " + (Zaliczony ? "Test zaliczony." : "Test niezaliczony.");

            if (Zaliczony)
                ZapiszCertyfikat();
        }

        private void ZapiszCertyfikat()
        {
            try
            {
                using (var tx = Context.DbSession.BeginTransaction())
                {
                    // The next index is the highest index for this type plus one, or 1 when none
                    // exists. It runs across years even though the year is part of Numer.
                    int indeks = (Context.DbSession.Query<Certyfikat>().Where(x => x.Typ == typ).Max(x => x.Indeks) ?? 0) + 1;
                    // For example, index 5 of type RODO gives "5/yyyy/RODO" with the current year;
                    // every other type gets the GIIF suffix.
                    Certyfikat = new Certyfikat
                    {
                        ImieNazwisko = Context.LoginUser.ImieNazwisko ?? string.Empty,
                        Utworzyl = Context.LoginUser.Name ?? string.Empty,
                        DataUtworzenia = DateTime.Now,
                        Typ = typ,
                        Indeks = indeks,
                        Numer = $"{indeks}/{DateTime.Now:yyyy}/{(typ == RepositoryType.RODO ? "RODO" : "GIIF")}"
                    };
                    Context.DbSession.Save(Certyfikat);
                    tx.Commit();
                }
                // The number is appended only after a successful commit.
                wynikLabel.Text += " Certyfikat nr " + Certyfikat.Numer + ".";
            }
            catch (Exception ex)
            {
                // A save error is shown, but the result already displayed stays on screen.
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// The panel is added before the label and brought to front, so the label docks at the top
        /// and the panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            wynikLabel = new LabelControl
            {
                Name = "wynikLabel",
                Dock = DockStyle.Top,
                AutoSize = false,
                Height = 32,
                Padding = new Padding(8, 8, 8, 0)
            };
            pytaniaPanel = new Panel { Name = "pytaniaPanel", Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(pytaniaPanel);
            Controls.Add(wynikLabel);
            pytaniaPanel.BringToFront();
            Name = "TestResultForm";
            Text = "Wynik testu";
            ClientSize = new System.Drawing.Size(760, 600);
        }
    }
}
