using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.Inputs
{
    /// <summary>
    /// Wybór kodów JPK_V7 (GTU, procedury) dokumentu: lista kodów programu FK z zaznaczeniem.
    /// </summary>
    public class KodyJpkInput : InputBase
    {
        private readonly CheckedListBox kodyList;

        public KodyJpkInput()
        {
            kodyList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Name = "kodyList" };
            Controls.Add(kodyList);
            Name = "KodyJpkInput";
        }

        /// <summary>
        /// Program FK, którego kody pole pokazuje; źródłem są jego kody JPK, dopóki nie podano innych.
        /// </summary>
        public void Init(IProgramFKClass program)
        {
            this.program = program;
            if (kodyList.Items.Count == 0 && program?.KodyJpkVat != null)
                SetKodyJpkSource(program.KodyJpkVat);
        }

        public void SetKodyJpkSource(List<KodJPKVatItem> kody)
        {
            kodyList.Items.Clear();
            if (kody == null)
                return;
            foreach (var kod in kody)
                kodyList.Items.Add(kod, false);
        }

        /// <summary>
        /// Zaznacza kody o podanych symbolach (pozostałe odznacza).
        /// </summary>
        public void SelectItemsByKod(List<string> kody)
        {
            for (int i = 0; i < kodyList.Items.Count; i++)
            {
                var item = (KodJPKVatItem)kodyList.Items[i];
                kodyList.SetItemChecked(i, kody != null && kody.Contains(item.Kod));
            }
        }

        /// <summary>
        /// Zaznacza kody przypisane kontrahentowi (po symbolu).
        /// </summary>
        public void SelectItem(List<KodJPKVatItem> kody)
        {
            SelectItemsByKod(kody?.Select(k => k.Kod).ToList());
        }

        /// <summary>
        /// Pole tylko do odczytu: zaznaczenia nie można zmieniać.
        /// </summary>
        public bool ReadOnly
        {
            get => !kodyList.Enabled;
            set => kodyList.Enabled = !value;
        }

        public List<KodJPKVatItem> SelectedKodyJpk => kodyList.CheckedItems.Cast<KodJPKVatItem>().ToList();
    }
}
