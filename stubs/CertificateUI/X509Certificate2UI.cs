// Stand-in for the Windows certificate picker (System.Security's X509Certificate2UI, left
// unimplemented by Mono), written from the product's callers only: the certificates in a list,
// the user picks one and confirms.
using System.Drawing;
using System.Windows.Forms;

namespace System.Security.Cryptography.X509Certificates
{
    public enum X509SelectionFlag
    {
        SingleSelection = 0
    }

    public static class X509Certificate2UI
    {
        /// <summary>
        /// Shows the certificates; returns the one the user confirmed, or an empty collection
        /// when the dialog is cancelled or nothing is chosen.
        /// </summary>
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            if (certificates == null)
            {
                throw new ArgumentNullException(nameof(certificates));
            }

            X509Certificate2Collection wynik = new X509Certificate2Collection();
            using (Form form = new Form { Text = title, Size = new Size(560, 320), StartPosition = FormStartPosition.CenterScreen })
            {
                ListView lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
                lista.Columns.Add("Wystawiony dla", 200);
                lista.Columns.Add("Wystawiony przez", 200);
                lista.Columns.Add("Ważny do", 120);
                foreach (X509Certificate2 c in certificates)
                {
                    lista.Items.Add(new ListViewItem(new[] { c.GetNameInfo(X509NameType.SimpleName, false), c.GetNameInfo(X509NameType.SimpleName, true), c.NotAfter.ToShortDateString() }) { Tag = c });
                }

                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                Panel przyciski = new Panel { Dock = DockStyle.Bottom, Height = 30 };
                przyciski.Controls.Add(ok);
                przyciski.Controls.Add(anuluj);
                form.Controls.Add(lista);
                form.Controls.Add(new Label { Text = message, Dock = DockStyle.Top });
                form.Controls.Add(przyciski);
                form.AcceptButton = ok;
                form.CancelButton = anuluj;

                if (form.ShowDialog() == DialogResult.OK && lista.SelectedItems.Count == 1)
                {
                    wynik.Add((X509Certificate2)lista.SelectedItems[0].Tag);
                }
            }

            return wynik;
        }
    }
}
