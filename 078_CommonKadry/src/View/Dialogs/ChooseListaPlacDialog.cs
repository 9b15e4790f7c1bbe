/*
 * A dialog that lets the user check payroll lists of the FK program for a chosen month, for a
 * given print template. The month picker drives LoadListy, which refills the checked list from the
 * program. SelectedListyPlac is filled from the checked entries only when OK is clicked, so it
 * stays empty after Cancel.
 */
using Common.UI.Dialogs;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Kadry.View.Dialogs
{
    /// <summary>
    /// Listy płac programu FK z wybranego miesiąca, do wydruku dowolnych dokumentów danego wzoru.
    /// </summary>
    public class ChooseListaPlacDialog : BaseOkCancelDialog
    {
        private readonly IProgramFKClass program;
        private readonly DateTimePicker okresEdit;
        private readonly CheckedListBox listyList;

        public List<ListaPlacItem> SelectedListyPlac { get; } = new List<ListaPlacItem>();

        public ChooseListaPlacDialog(IProgramFKClass program, WydrukKadry wydruk)
        {
            this.program = program;
            Text = "Listy płac: " + wydruk.WydrukNazwa;
            ClientSize = new System.Drawing.Size(360, 320);
            okresEdit = new DateTimePicker
            {
                Name = "okresEdit",
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "MM.yyyy",
                ShowUpDown = true,
                Value = DateTime.Today,
                Dock = DockStyle.Top
            };
            // Each change of month reloads the list, which drops any checks made for the previous
            // month.
            okresEdit.ValueChanged += (s, e) => LoadListy();
            listyList = new CheckedListBox { Name = "listyList", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Nazwa" };
            mainPanel.Controls.Add(listyList);
            mainPanel.Controls.Add(okresEdit);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // The first load uses the current month, which is the picker's initial value.
            LoadListy();
        }

        private void LoadListy()
        {
            listyList.Items.Clear();
            // Only ListaPlacItem entries are shown, and any other objects the program returns are
            // skipped.
            foreach (var l in program.GetListyPlac(okresEdit.Value.Year, okresEdit.Value.Month, null).OfType<ListaPlacItem>())
            {
                listyList.Items.Add(l);
            }
        }

        protected override void OnOkClick()
        {
            SelectedListyPlac.Clear();
            // OK is accepted with nothing checked, and then the result is an empty list.
            SelectedListyPlac.AddRange(listyList.CheckedItems.Cast<ListaPlacItem>());
            DialogResult = DialogResult.OK;
        }
    }
}
