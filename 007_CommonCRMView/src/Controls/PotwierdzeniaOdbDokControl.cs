/*
 * Shows a client's document receipt confirmations as a read-only grid. The constructor builds five
 * bound columns over a BindingSource. LoadControl, after the base load, fills that source from the
 * client's PotwierdzeniaOdbDok collection, newest DataOdbioru first.
 */
using System.Linq;
using System.Windows.Forms;
using Meltalix.DB.Model;

namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Zakładka formularza klienta: potwierdzenia odbioru dokumentów (od najnowszego), tylko do odczytu.
    /// </summary>
    public class PotwierdzeniaOdbDokControl : BaseView
    {
        /// <summary>
        /// Grid data source; it stays empty until LoadControl assigns a list, so the columns exist
        /// before any data does.
        /// </summary>
        private readonly BindingSource potwierdzeniaBindingSource = new BindingSource();

        public override string ViewName => "Potwierdzenia odbioru dokumentów";

        public PotwierdzeniaOdbDokControl()
        {
            var grid = Lista("potwierdzeniaGrid", potwierdzeniaBindingSource);
            // Each column binds through nameof, so renaming a PotwierdzeniaOdbDok property breaks
            // the build instead of leaving a column bound to a missing name.
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(PotwierdzeniaOdbDok.DataOdbioru), HeaderText = "Data odbioru", Width = 130 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(PotwierdzeniaOdbDok.RokMiesiac), HeaderText = "Okres", Width = 80 });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(PotwierdzeniaOdbDok.Kompletne), HeaderText = "Kompletne", Width = 80 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(PotwierdzeniaOdbDok.Ilosc), HeaderText = "Ilość", Width = 60 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(PotwierdzeniaOdbDok.Uwagi), HeaderText = "Uwagi", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
        }

        public override void LoadControl()
        {
            base.LoadControl();
            // Sorted in memory into a new list, so each LoadControl call replaces the whole grid
            // contents with a fresh snapshot of the collection.
            potwierdzeniaBindingSource.DataSource = knt.PotwierdzeniaOdbDok.OrderByDescending(a => a.DataOdbioru).ToList();
        }
    }
}
