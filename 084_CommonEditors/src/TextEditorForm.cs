/*
 * Wraps a RichTextBox with a Plik menu, and chooses the file format by extension alone: .rtf loads
 * and saves as rich text, anything else as plain text. fileName holds the current path and decides
 * whether Zapisz saves in place or asks for a name. The window title shows the file name. The
 * public Otworz and Zapisz overloads do the same work without dialogs.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Common.Editors
{
    /// <summary>
    /// Edytor tekstu (moduł "Edytor tekstu"): nowy, otwórz, zapisz, zapisz jako; pliki .txt jako
    /// zwykły tekst, .rtf z formatowaniem.
    /// </summary>
    public class TextEditorForm : Form
    {
        private readonly RichTextBox editor;
        /// <summary>
        /// Null after construction and after Nowy; it is set only once a load or save has finished,
        /// because a failing file call throws before the assignment.
        /// </summary>
        private string fileName;

        public TextEditorForm()
        {
            Text = "Edytor tekstu";
            Width = 800;
            Height = 600;
            editor = new RichTextBox { Name = "editor", Dock = DockStyle.Fill, AcceptsTab = true };
            var menu = new MenuStrip { Name = "menu" };
            var plik = new ToolStripMenuItem("Plik");
            plik.DropDownItems.Add(new ToolStripMenuItem("Nowy", null, (s, e) => Nowy()) { Name = "nowyItem" });
            plik.DropDownItems.Add(new ToolStripMenuItem("Otwórz...", null, (s, e) => Otworz()) { Name = "otworzItem" });
            plik.DropDownItems.Add(new ToolStripMenuItem("Zapisz", null, (s, e) => Zapisz()) { Name = "zapiszItem" });
            plik.DropDownItems.Add(new ToolStripMenuItem("Zapisz jako...", null, (s, e) => ZapiszJako()) { Name = "zapiszJakoItem" });
            menu.Items.Add(plik);
            Controls.Add(editor);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        public string FileName => fileName;

        public string Tekst
        {
            get => editor.Text;
            set => editor.Text = value;
        }

        public void Nowy()
        {
            editor.Clear();
            fileName = null;
            Text = "Edytor tekstu";
        }

        public void Otworz(string path)
        {
            // The check ignores case, so "NOTE.RTF" loads as rich text, while a .txt file holding
            // RTF shows its markup as plain text.
            if (IsRtf(path))
                editor.LoadFile(path, RichTextBoxStreamType.RichText);
            else
                editor.Text = File.ReadAllText(path);
            fileName = path;
            Text = "Edytor tekstu - " + Path.GetFileName(path);
        }

        public void Zapisz(string path)
        {
            if (IsRtf(path))
                editor.SaveFile(path, RichTextBoxStreamType.RichText);
            else
                File.WriteAllText(path, editor.Text);
            fileName = path;
            Text = "Edytor tekstu - " + Path.GetFileName(path);
        }

        private void Otworz()
        {
            using (var d = new OpenFileDialog { Filter = "Pliki tekstowe (*.txt;*.rtf)|*.txt;*.rtf|Wszystkie pliki (*.*)|*.*" })
            {
                if (d.ShowDialog(this) == DialogResult.OK)
                    Otworz(d.FileName);
            }
        }

        private void Zapisz()
        {
            // A null or empty fileName means the text has never been saved, so the name is asked
            // for first.
            if (string.IsNullOrEmpty(fileName))
                ZapiszJako();
            else
                Zapisz(fileName);
        }

        private void ZapiszJako()
        {
            // The chosen filter decides the extension added to a typed name that has none, and
            // with it whether Zapisz writes RTF or plain text.
            using (var d = new SaveFileDialog { Filter = "Plik tekstowy (*.txt)|*.txt|Dokument RTF (*.rtf)|*.rtf" })
            {
                if (d.ShowDialog(this) == DialogResult.OK)
                    Zapisz(d.FileName);
            }
        }

        private static bool IsRtf(string path)
        {
            return string.Equals(Path.GetExtension(path), ".rtf", StringComparison.OrdinalIgnoreCase);
        }
    }
}
