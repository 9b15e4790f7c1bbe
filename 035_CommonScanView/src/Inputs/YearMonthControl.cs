using Common.Functions;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace Common.Scan.View.Inputs
{
    /// <summary>
    /// Wybór okresu (rok i miesiąc), np. okresu deklaracji VAT; wartością jest pierwszy dzień miesiąca.
    /// </summary>
    public class YearMonthControl : XtraUserControl
    {
        private readonly DateTimePicker okresEdit;

        public YearMonthControl()
        {
            okresEdit = new DateTimePicker
            {
                Name = "okresEdit",
                Dock = DockStyle.Fill,
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "MM-yyyy",
                ShowUpDown = true
            };
            Controls.Add(okresEdit);
            Name = "YearMonthControl";
            DataValue = DateTime.Today;
        }

        /// <summary>
        /// Pierwszy dzień wybranego miesiąca.
        /// </summary>
        public DateTime DataValue
        {
            get => new DateTime(okresEdit.Value.Year, okresEdit.Value.Month, 1);
            set => okresEdit.Value = new DateTime(value.Year, value.Month, 1);
        }

        /// <summary>
        /// Okres zapisany tekstem daty (dd-MM-yyyy, jak Converters.DateToString); pusty lub niepoprawny tekst nie zmienia okresu.
        /// </summary>
        public string YearMonthString
        {
            get => Converters.DateToString(DataValue);
            set
            {
                DateTime? data = Converters.StringToDate2(value);
                if (data.HasValue)
                    DataValue = data.Value;
            }
        }

        /// <summary>
        /// Okres jako liczba rok*100+miesiąc (np. 202405).
        /// </summary>
        public int RokMiesiac => Converters.RokMiesiac(DataValue);
    }
}
