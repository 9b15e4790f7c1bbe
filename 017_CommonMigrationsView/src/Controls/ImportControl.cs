/*
 * Shows an import panel: a button that raises ImportStart, a progress bar that the caller drives
 * through ProgresBarReset, ProgressBarMax and ProgressBarValue, and an owner-drawn log list.
 * AddLog stores each line together with its icon type, and LogListBox_DrawItem paints it red for
 * Blad, green for OK and in the list's default colour otherwise. The control does not run the
 * import itself; the handler of ImportStart does that and reports back through these methods.
 */
using Common.Enums;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Migrations.View.Controls
{
    /// <summary>
    /// Dolna część okien importu: przycisk "Importuj" (zdarzenie ImportStart), pasek postępu
    /// i dziennik przebiegu importu (wpisy z ikoną: błędy na czerwono, sukcesy na zielono).
    /// </summary>
    public class ImportControl : UserControl
    {
        private Button importButton;
        private ProgressBar progressBar;
        private ListBox logListBox;

        /// <summary>
        /// Kliknięcie "Importuj"
        /// </summary>
        public event EventHandler ImportStart;

        public ImportControl()
        {
            InitializeComponent();
        }

        public void AddLog(string text, TypIkony ikona = TypIkony.StartStop)
        {
            logListBox.Items.Add(new Wpis { Tekst = text, Ikona = ikona });
            // Scrolls to the newest entry, and Update repaints at once so the line appears while
            // the caller is still working on the UI thread.
            logListBox.TopIndex = logListBox.Items.Count - 1;
            logListBox.Update();
        }

        public void ProgresBarReset()
        {
            progressBar.Value = progressBar.Minimum;
        }

        public void ProgressBarMax(int max)
        {
            progressBar.Maximum = max;
        }

        public void ProgressBarValue(int value)
        {
            // Clamped to Maximum because ProgressBar.Value throws when set above it; for example,
            // with Maximum 50 a value of 60 shows as 50.
            progressBar.Value = Math.Min(value, progressBar.Maximum);
            progressBar.Update();
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            ImportStart?.Invoke(this, EventArgs.Empty);
        }

        private void LogListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is nothing to draw, and reading Items[-1] would throw.
            if (e.Index < 0)
                return;
            e.DrawBackground();
            var wpis = (Wpis)logListBox.Items[e.Index];
            Color kolor = wpis.Ikona == TypIkony.Blad ? Color.Red : wpis.Ikona == TypIkony.OK ? Color.Green : e.ForeColor;
            TextRenderer.DrawText(e.Graphics, wpis.Tekst, e.Font, e.Bounds, kolor, TextFormatFlags.Left);
            e.DrawFocusRectangle();
        }

        private class Wpis
        {
            public string Tekst;
            public TypIkony Ikona;

            public override string ToString()
            {
                // The list box uses ToString wherever it needs an entry's text, so this returns
                // the line rather than the type name.
                return Tekst;
            }
        }

        private void InitializeComponent()
        {
            importButton = new Button();
            progressBar = new ProgressBar();
            logListBox = new ListBox();
            SuspendLayout();
            // 
            // importButton
            // 
            importButton.Name = "importButton";
            importButton.Text = "Importuj";
            importButton.Dock = DockStyle.Top;
            importButton.Height = 30;
            importButton.Click += ImportButton_Click;
            // 
            // progressBar
            // 
            progressBar.Name = "progressBar";
            progressBar.Dock = DockStyle.Top;
            progressBar.Height = 20;
            // 
            // logListBox
            // 
            logListBox.Name = "logListBox";
            logListBox.Dock = DockStyle.Fill;
            logListBox.DrawMode = DrawMode.OwnerDrawFixed;
            logListBox.HorizontalScrollbar = true;
            logListBox.DrawItem += LogListBox_DrawItem;
            // 
            // ImportControl
            // 
            Controls.Add(logListBox);
            Controls.Add(progressBar);
            Controls.Add(importButton);
            Name = "ImportControl";
            Size = new Size(784, 426);
            ResumeLayout(false);
        }
    }
}
