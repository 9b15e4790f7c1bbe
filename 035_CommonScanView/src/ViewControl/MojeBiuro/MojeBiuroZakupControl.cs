/*
 * Turns the purchase form into an expense record and submits it through a creator. The header
 * fields and one part per VAT row go into the record, the entry id and invoice date are kept on
 * success, and an error dialog shows on failure. The rest loads categories, extends read-only
 * handling to the deduction group, and copies the deduction choice into new invoices.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Linq;
using Common.FK.Items;
using Common.Insert;
using Common.MojeBiuro.Class;
using Common.MojeBiuro.Creators;
using Common.Scan.Items;
using Common.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DalreFen.DaneFaktury;

namespace Common.Scan.View.ViewControl.MojeBiuro
{
    public partial class MojeBiuroZakupControl : BaseMojeBiuroControl
    {
        public MojeBiuroZakupControl(FkViewParams p) : base(p)
        {
            InitializeComponent();
        }

        protected override bool OnNewDocument()
        {
            MBWydatekCretor creator = new MBWydatekCretor(MojeBiuro);

            
            Expense expenseObject = new Expense
            {
                Fullnumber = fvatNrEdit.Text,
                Date = dataWystawieniaEdit.DateTime,
                TaxregisterDate = dataOtrzymaniaEdit.DateTime,
                VatregisterDate = dataOtrzymaniaEdit.DateTime,
                Contractor = new IdObj { Id = kontrahentId.Value },
                PaymentDate = terminEdit.DateTime,
                Description = kategoriaEdit.EditValue == null ? null : kategoriaEdit.EditValue.ToString(),
                Currency = walutaEdit.Text,
                ExpenseParts = new Dictionary<string, The2>()
            };

            
            // With no accounting effect chosen, "kpir_and_vat" is sent.
            var skutek = skutekEdit1.EditValue == null ? "kpir_and_vat" : skutekEdit1.EditValue.ToString();
            expenseObject.AccountingEffect = skutek;

            
            // Each VAT row becomes one part keyed by the running count ("0", "1", ...), so keys
            // stay unique and follow row order.
            foreach (PozycjaVatMB item in pozycjaVatBindingSource.List.Cast<PozycjaVatMB>())
            {
                ExpensePart expensePart = new ExpensePart
                {
                    VatCode = new IdObj { Id = (int)item.IdStawka },
                    Schema = item.Schemat,
                    Brutto = item.KwotaBrutto
                };

                if (nrRejEdit.EditValue != null)
                {
                    // The one selected vehicle goes onto every part; the cast expects EditValue to
                    // hold a boxed long.
                    expensePart.VehicleId = (long)nrRejEdit.EditValue;
                }

                expenseObject.ExpenseParts.Add(expenseObject.ExpenseParts.Count.ToString(), new The2 { 
                    ExpensePart = expensePart
                });
            }

            // This runs after the record is built, so only the tax register date moves to the
            // payment date; the VAT register date stays the receipt date.
            if (odliczajPoZaplaceniuEdit.Checked)
            {
                expenseObject.TaxregisterDate = dataZaplatyEdit.DateTime;
            }

            if (creator.Create(expenseObject))
            {
                // Both values are set only on success; a failure leaves them as they were.
                id_wpis = creator.ReturnObject.ToString();
                data_faktury = dataWystawieniaEdit.DateTime;

                return true;
            }
            
            // When the creator names an error source, it is wrapped in an exception and shown with
            // the message.
            if (string.IsNullOrEmpty(creator.ErrorSource))
            {
                CommonDialogs.MessageBoxError(creator.Error);
            }
            else
            {
                CommonDialogs.MessageBoxError(new Exception(creator.ErrorSource), creator.Error);
            }
            return false;
        }

        protected override void OnSetScanSource(Faktura f)
        {
        }

        public override void LoadDataSources()
        {
            base.LoadDataSources();

            // The raw list feeds the category editor, and the description/code pairs feed the type
            // source.
            kategoriaEdit.Properties.DataSource = MojeBiuro.KategorieList;
            var rodzaj = new List<DaneClassStr>();
            MojeBiuro.KategorieList.ForEach(x => rodzaj.Add(new DaneClassStr(x.Opis, x.Kod)));

            SetRodzajItemSource(rodzaj);
        }

        public override void SetReadOnly()
        {
            base.SetReadOnly();

            SetReadOnly2(new[] { this.layoutControlGroup5 });
        }

        protected override Faktura NewFaktura()
        {
            var f = base.NewFaktura();
            // The deduction text defaults to "całkowite", set by the combo's initial value.
            f.Odliczenia = odliczenieEdit.Text;
            return f;
        }
    }
}
