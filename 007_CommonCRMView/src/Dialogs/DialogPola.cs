/*
 * Extension helper that lays dialog fields out as label-editor rows in a two-column table. It
 * creates the table in the panel on first use and reuses it on later calls.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Układ okien dialogowych części: wiersze "opis - edytor" jeden pod drugim w panelu.
    /// </summary>
    internal static class DialogPola
    {
        public static T Wiersz<T>(this Control panel, string opis, T edytor) where T : Control
        {
            // The table is found by its name, so every Wiersz call on the same panel appends to
            // one table. Its first column is fixed at 180 pixels and the second takes the rest.
            var tabela = panel.Controls["polaTable"] as TableLayoutPanel;
            if (tabela == null)
            {
                tabela = new TableLayoutPanel
                {
                    Name = "polaTable",
                    Dock = DockStyle.Fill,
                    ColumnCount = 2,
                    AutoScroll = true,
                    Padding = new Padding(8)
                };
                tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
                tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                panel.Controls.Add(tabela);
            }
            // With two columns the label takes the left cell and the editor the right cell of the
            // same row. The editor is returned so callers can keep it in a field.
            tabela.Controls.Add(new LabelControl { Text = opis, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            edytor.Dock = DockStyle.Fill;
            tabela.Controls.Add(edytor);
            return edytor;
        }
    }
}
