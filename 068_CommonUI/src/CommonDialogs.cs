/*
 * Shows modal message windows (error, information, Yes/No question) built from a small custom
 * form, so the text sits in a Label named "komunikatLabel" rather than in a system message box.
 * Every public method passes its text, caption, buttons and icon to Pokaz, which builds the form,
 * shows it modally over the active form and disposes it afterwards. The error overload that takes
 * an exception first merges the caller's text with the messages gathered from the exception and
 * its inner exceptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.UI
{
    /// <summary>
    /// Okna komunikatów wspólne dla wszystkich ekranów: błąd, informacja, pytanie Tak/Nie.
    /// Okno pokazuje tekst w etykiecie (Label), więc test ekranu może go odczytać z Application.OpenForms.
    /// </summary>
    public static class CommonDialogs
    {
        public const string TytulBlad = "Błąd";
        public const string TytulInformacja = "Informacja";
        public const string TytulPytanie = "Pytanie";

        public static DialogResult MessageBoxError(string text)
        {
            return Pokaz(text, TytulBlad, MessageBoxButtons.OK, SystemIcons.Error);
        }

        public static DialogResult MessageBoxError(Exception ex)
        {
            return MessageBoxError(ex, null);
        }

        /// <summary>Błąd z wyjątkiem: najpierw tekst wołającego, pod nim komunikat wyjątku.</summary>
        public static DialogResult MessageBoxError(Exception ex, string text)
        {
            // If the caller's text is null or empty, only the exception description is shown;
            // otherwise a blank line separates the two, e.g. "Save failed" + blank line +
            // "Timeout". If both are empty, null reaches Pokaz and an empty text is shown.
            string tresc = text;
            string blad = OpisWyjatku(ex);
            if (string.IsNullOrEmpty(tresc))
            {
                tresc = blad;
            }
            else if (!string.IsNullOrEmpty(blad))
            {
                tresc = tresc + Environment.NewLine + Environment.NewLine + blad;
            }
            return Pokaz(tresc, TytulBlad, MessageBoxButtons.OK, SystemIcons.Error);
        }

        public static DialogResult MessageBoxInfo(string text)
        {
            return Pokaz(text, TytulInformacja, MessageBoxButtons.OK, SystemIcons.Information);
        }

        /// <summary>Informacja z własnym tytułem okna (np. NIP sprawdzanego podatnika).</summary>
        public static DialogResult InformationMessage(string text, string caption)
        {
            return Pokaz(text, caption, MessageBoxButtons.OK, SystemIcons.Information);
        }

        public static DialogResult MessageBoxYesNo(string text)
        {
            return Pokaz(text, TytulPytanie, MessageBoxButtons.YesNo, SystemIcons.Question);
        }

        /// <summary>
        /// Walks the inner-exception chain and appends each non-empty message that the accumulated
        /// text does not already contain. A wrapper "Save failed: timeout" with inner "timeout"
        /// therefore shows "timeout" only once. A null exception gives null.
        /// </summary>
        private static string OpisWyjatku(Exception ex)
        {
            if (ex == null)
            {
                return null;
            }
            string opis = ex.Message;
            Exception inner = ex.InnerException;
            while (inner != null)
            {
                if (!string.IsNullOrEmpty(inner.Message) && !opis.Contains(inner.Message))
                {
                    opis = opis + Environment.NewLine + inner.Message;
                }
                inner = inner.InnerException;
            }
            return opis;
        }

        /// <summary>
        /// Null text or caption becomes an empty string. The using block disposes the form once
        /// ShowDialog returns. Form.ActiveForm may be null, in which case the dialog has no owner.
        /// </summary>
        private static DialogResult Pokaz(string text, string caption, MessageBoxButtons buttons, Icon icon)
        {
            using (KomunikatForm okno = new KomunikatForm(text ?? string.Empty, caption ?? string.Empty, buttons, icon))
            {
                return okno.ShowDialog(Form.ActiveForm);
            }
        }

        /// <summary>Okno komunikatu: ikona, tekst w etykiecie "komunikatLabel", przyciski OK albo Tak/Nie.</summary>
        private sealed class KomunikatForm : Form
        {
            public KomunikatForm(string text, string caption, MessageBoxButtons buttons, Icon icon)
            {
                Text = caption;
                Name = "KomunikatForm";
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = false;
                MaximizeBox = false;
                ShowInTaskbar = false;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Padding = new Padding(12);

                // A two-by-two grid: the icon and the label share the first row, and the buttons
                // span both columns of the second row.
                TableLayoutPanel uklad = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
                PictureBox ikona = new PictureBox { Image = icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 12, 0) };
                // A maximum width of 520 with a height of 0 makes long text wrap at 520 pixels and
                // grow downward instead of widening the window.
                Label komunikat = new Label { Name = "komunikatLabel", Text = text, AutoSize = true, MaximumSize = new Size(520, 0), Margin = new Padding(0, 4, 0, 12) };
                // Right-to-left flow puts the first button added at the right edge.
                FlowLayoutPanel przyciski = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };

                if (buttons == MessageBoxButtons.YesNo)
                {
                    // "Nie" is added first, so it lands rightmost with "Tak" to its left. Enter
                    // answers Yes and Escape answers No, and with the close box hidden, only the
                    // two buttons or Escape can close the window.
                    Button nie = new Button { Name = "nieButton", Text = "Nie", DialogResult = DialogResult.No };
                    Button tak = new Button { Name = "takButton", Text = "Tak", DialogResult = DialogResult.Yes };
                    przyciski.Controls.Add(nie);
                    przyciski.Controls.Add(tak);
                    AcceptButton = tak;
                    CancelButton = nie;
                    ControlBox = false;
                }
                else
                {
                    // The single OK button is both the accept and the cancel button, so Enter and
                    // Escape both close the window with DialogResult.OK.
                    Button ok = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
                    przyciski.Controls.Add(ok);
                    AcceptButton = ok;
                    CancelButton = ok;
                }

                uklad.Controls.Add(ikona, 0, 0);
                uklad.Controls.Add(komunikat, 1, 0);
                uklad.Controls.Add(przyciski, 0, 1);
                uklad.SetColumnSpan(przyciski, 2);
                Controls.Add(uklad);
            }
        }
    }
}
