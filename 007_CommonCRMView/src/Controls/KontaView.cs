/*
 * Grid of AML bank accounts (number, IBAN flag, description) for the AmlView tab. Rows come from
 * Dodaj or are typed into the grid. IsValid requires a number on every row. Save links to the
 * client only the accounts not yet in its KontaAml and saves them through the database session of
 * the enclosing BaseView. Save only adds accounts and never removes any.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.Controls
{
    /// <summary>
    /// Rachunki bankowe podmiotu AML (zakładka AmlView): rachunki wpisane tutaj dopisuje Save do
    /// klienta.
    /// </summary>
    public class KontaView : XtraUserControl
    {
        /// <summary>
        /// The data source is a type, so the grid has a KontoAml row shape before any list is
        /// bound.
        /// </summary>
        private readonly BindingSource kontaBindingSource = new BindingSource { DataSource = typeof(KontoAml) };
        private readonly DataGridView kontaGrid;

        public KontaView()
        {
            kontaGrid = new DataGridView
            {
                Name = "kontaGrid",
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                DataSource = kontaBindingSource
            };
            kontaGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(KontoAml.Numer), HeaderText = "Numer rachunku", Width = 260 });
            kontaGrid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = nameof(KontoAml.Iban), HeaderText = "IBAN", Width = 60 });
            kontaGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(KontoAml.Opis), HeaderText = "Opis", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            Controls.Add(kontaGrid);
        }

        /// <summary>
        /// Builds a new list on each call, so changes to that list do not reach the grid.
        /// </summary>
        public List<KontoAml> Konta => kontaBindingSource.List.Cast<KontoAml>().ToList();

        public void Dodaj(KontoAml konto)
        {
            kontaBindingSource.Add(konto);
        }

        /// <summary>Każdy rachunek musi mieć numer.</summary>
        public bool IsValid()
        {
            if (Konta.Any(a => string.IsNullOrWhiteSpace(a.Numer)))
            {
                Common.UI.CommonDialogs.MessageBoxError("Podaj numer każdego rachunku bankowego");
                return false;
            }
            return true;
        }

        /// <summary>Zakładka klienta (AmlView), w której leży widok: daje sesję bazy.</summary>
        private BaseView Zakladka()
        {
            // Walks up the parents to the nearest BaseView; returns null when there is none, and
            // Save then links accounts to the client but saves none of them.
            var c = Parent;
            while (c != null && !(c is BaseView))
            {
                c = c.Parent;
            }
            return c as BaseView;
        }

        public void Save(Kontrahenci knt)
        {
            // Contains on the client's collection decides which accounts are new, so accounts
            // already linked are not added again.
            foreach (var k in Konta.Where(a => !knt.KontaAml.Contains(a)))
            {
                k.Podmiot = knt;
                knt.KontaAml.Add(k);
                Zakladka()?.Context?.DbSession.SaveOrUpdate(k);
            }
        }
    }
}
