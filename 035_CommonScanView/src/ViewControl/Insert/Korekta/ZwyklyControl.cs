/*
 * Three date fields for an ordinary VAT correction, each placed as a label and editor pair in a
 * two-column, three-row table. The payment term is pre-filled from the date editor passed in, but
 * only when that editor holds a value. Payment date and correction term start empty and read back
 * as null until set.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Common.Scan.View.ViewControl.Insert.Korekta
{
    /// <summary>
    /// Korygowanie VAT w trybie zwykłym: termin płatności (z pola terminu dokumentu), data zapłaty i termin korekty.
    /// </summary>
    public class ZwyklyControl : XtraUserControl
    {
        private readonly DateEdit terminPlatnosciEdit;
        private readonly DateEdit dataZaplatyEdit;
        private readonly DateEdit terminKorektyEdit;

        public ZwyklyControl(DateEdit termin)
        {
            Name = "ZwyklyControl";
            // Column 0 holds the labels and column 1 the editors. The row index in each Add call
            // keeps every pair on its own line.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            terminPlatnosciEdit = new DateEdit { Name = "terminPlatnosciEdit" };
            dataZaplatyEdit = new DateEdit { Name = "dataZaplatyEdit" };
            terminKorektyEdit = new DateEdit { Name = "terminKorektyEdit" };
            layout.Controls.Add(new Label { Text = "Termin płatności", AutoSize = true }, 0, 0);
            layout.Controls.Add(terminPlatnosciEdit, 1, 0);
            layout.Controls.Add(new Label { Text = "Data zapłaty", AutoSize = true }, 0, 1);
            layout.Controls.Add(dataZaplatyEdit, 1, 1);
            layout.Controls.Add(new Label { Text = "Termin korekty", AutoSize = true }, 0, 2);
            layout.Controls.Add(terminKorektyEdit, 1, 2);
            Controls.Add(layout);
            // The value is copied once, at construction. Later edits of termin do not reach this
            // control, and a null or empty termin leaves the payment-term field unset.
            if (termin != null && termin.EditValue != null)
                TerminPlatnosci = termin.DateTime;
        }

        /// <summary>
        /// Blokuje pola korekty.
        /// </summary>
        public void SetReadOnly()
        {
            terminPlatnosciEdit.Enabled = false;
            dataZaplatyEdit.Enabled = false;
            terminKorektyEdit.Enabled = false;
        }

        public DateTime TerminPlatnosci
        {
            // There is no null check: the getter returns whatever DateEdit.DateTime gives for an
            // empty field, unlike the two nullable properties below.
            get => terminPlatnosciEdit.DateTime;
            set => terminPlatnosciEdit.DateTime = value;
        }

        public DateTime? DataZaplaty
        {
            // A null EditValue maps to null, so callers can tell a missing payment date from a
            // real one. Setting null clears the field.
            get => dataZaplatyEdit.EditValue == null ? (DateTime?)null : dataZaplatyEdit.DateTime;
            set => dataZaplatyEdit.EditValue = value;
        }

        public DateTime? TerminKorektyVat
        {
            get => terminKorektyEdit.EditValue == null ? (DateTime?)null : terminKorektyEdit.DateTime;
            set => terminKorektyEdit.EditValue = value;
        }
    }
}
