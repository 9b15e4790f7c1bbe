/*
 * Places a caption and its field on one row of a panel at fixed column positions.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TelteVia.Windykacja.Dialogs
{
    /// <summary>Układ okien tej części: etykieta po lewej, pole po prawej, wiersz pod wierszem.</summary>
    internal static class Uklad
    {
        public const int Lewa = 12;
        public const int Pole = 150;

        public static Label Wiersz(Control panel, string etykieta, Control pole, int y, int szerokosc)
        {
            // The caption sits 3 pixels below the field's top: for y = 42 the label goes to (12,
            // 45) and the field to (150, 42). The label is returned so callers can hide the row.
            var label = new Label { Text = etykieta, Location = new Point(Lewa, y + 3), AutoSize = true };
            pole.Location = new Point(Pole, y);
            pole.Width = szerokosc;
            panel.Controls.Add(label);
            panel.Controls.Add(pole);
            return label;
        }
    }
}
