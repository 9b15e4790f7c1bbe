/*
 * Handles the currency, rate-date and dependent date fields of the insert form. Choosing a
 * currency other than "PLN" fetches an exchange rate through NBPRestApi, stepping back one day at
 * a time when a fetch fails. The rate is stored in `kurs`, shown in the label, copied into each
 * VAT line and passed to the overridable SetKontaWaluty. Other handlers derive the rate date, day
 * count and settlement month/year from the form's dates and toggle one layout item by ledger ID.
 */
using Common.Insert.Classes;
using Common.InsertNexo.Classes;
using Common.Settings;
using Common.UI;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Meltalix.Business.ExternalApiResults;
using Meltalix.Business.RESTApi;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting.Activation;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Common.Scan.View.ViewControl.Insert
{
    public partial class BaseInsertControl : CoreView , Common.Scan.Classes.ICoreControl
    {
        private void WalutaEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "PLN" disables the rate date; for it the rate is fixed at 1 and nothing is
            // fetched.
            dataKursyEdit.Enabled = walutaEdit.Text != "PLN";
            // Calls the date handler directly so the rate is fetched for the new currency even
            // though the date itself is unchanged.
            if (dataKursyEdit.Enabled)
                DataKursyEdit_EditValueChanged(sender, e);
            else
            {
                kurs = 1;
                SetKontaWaluty();
            }
        }

        private void DataWystawieniaEdit_EditValueChanged(object sender, EventArgs e)
        {	 
            SetKursWalutyDate(dataWystawieniaEdit.DateTime);
        }

        protected virtual void OnData2Changed()
        { }

        private void DataKursyEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Master view mode is turned off while the rate is fetched and turned back on
                // afterwards; if the fetch throws, the waiter is closed and the mode restored in
                // the catch.
                pozycjeView.OptionsDetail.EnableMasterViewMode = false;
                if (!dataKursyEdit.Enabled)
                    return;
                context_app.ShowWaiter("Pobieranie kursu waluty", "Proszę czekać");
                PobierzKurszNBP(dataKursyEdit.DateTime);
                context_app.CloseWaiter();
                pozycjeView.OptionsDetail.EnableMasterViewMode = true;
            }
            catch (Exception ex)
            {
                context_app.CloseWaiter();
                pozycjeView.OptionsDetail.EnableMasterViewMode = true;
                CommonDialogs.MessageBoxError(ex);
                // On failure only the label changes; `kurs` and the line entries keep the values
                // from the last successful fetch.
                kursLabel.Text = "Brak";
            }
        }

        private void PobierzKurszNBP(DateTime dataKursu)
        {
            bool pobrano = false;
            // Makes up to 20 attempts and moves the date back one day after each failure, so a day
            // with no published rate falls back to an earlier one. Any exception counts as a
            // failure, including one thrown by SetPozycjeWaluty or SetKontaWaluty.
            for (int i = 0; i < 20; i++)
            {
                try
                {
                    string _w = walutaEdit.Text;
                    DateTime _d = dataKursu;
                    NBPApiResult nbpResult = new NBPRestApi().GetKursFromDate(_w, _d);

                    // The editor takes the date returned in the result, which can be earlier than
                    // the requested date.
                    dataKursyEdit.EditValue = nbpResult.Data;
                    kurs = nbpResult.Kurs;
                    kursLabel.Text = string.Format("{0} PLN", this.kurs);
                    SetPozycjeWaluty();
                    SetKontaWaluty();
                    pobrano = true;

                }
                catch
                {
                    dataKursu = dataKursu.AddDays(-1);
                    continue;
                }
                // Reached only after a successful attempt, because the catch block continues the
                // loop.
                break;
            }
            // Thrown after 20 failed attempts; DataKursyEdit_EditValueChanged catches it and shows
            // the error.
            if (!pobrano)
                throw new Exception("Błąd pobierania kursu waluty");
        }

        /// <summary>
        /// Hook for derived classes. It runs after each successful fetch and after the reset to 1
        /// for "PLN".
        /// </summary>
        protected virtual void SetKontaWaluty()
        { }
        private void SetPozycjeWaluty()
        {
            // Replaces each line's currency list with a single entry built from its VAT rate, the
            // current `kurs` and its net amount.
            foreach (PozycjaVat pos in pozycjaVatBindingSource.List)
            {
                pos.PozycjeWaluta.Clear();
                pos.PozycjeWaluta.Add(new Common.Insert.Classes.PozycjaVatWaluta(pos.StawkaVat.Wartosc, kurs, pos.KwotaNetto));
            }
            gridView2.RefreshEditor(true);
        }
        protected void SetKursWalutyDate(DateTime d)
        {
            // DateTime.MinValue is treated as an empty date, and the rate date is left unchanged.
            if (d == DateTime.MinValue)
                return;
            var d1 = d.AddDays(-1);
            // Looks back at most three days for a weekday strictly before d. For a Monday, i=1
            // gives Sunday, i=2 Saturday and i=3 Friday; for a Tuesday, Monday is taken at i=1.
            // Holidays are not skipped here.
            for (int i = 1; i <= 3; i++)
            {
                d1 = d.AddDays(-1 * i);
                if (d1.DayOfWeek != DayOfWeek.Saturday && d1.DayOfWeek != DayOfWeek.Sunday)
                    break;
            }
            dataKursyEdit.DateTime = d1;
        }
        public void AddAttributes()
        {
        }
        private void TerminEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (korekta_control == null)
                return;
            // The check compares exact types, so a subclass of ZwyklyControl does not receive the
            // payment term.
            if (korekta_control.GetType() == typeof(Common.Scan.View.ViewControl.Insert.Korekta.ZwyklyControl))
                (korekta_control as Common.Scan.View.ViewControl.Insert.Korekta.ZwyklyControl).TerminPlatnosci = terminEdit.DateTime;

            TimeSpan rozn = terminEdit.DateTime - dataWystawieniaEdit.DateTime;
            // Uses whole days only, and a term before the issue date gives 0. For example, a term
            // 10 days earlier shows 0.
            dniEdit.Value = rozn.Days > 0 ? rozn.Days : 0;
        }
        private void EwidencjaEdit_EditValueChanged(object sender, EventArgs e)
        {
            EwidencjaItem selRow = ewidencjaEdit.GetSelectedDataRow() as EwidencjaItem;
            if (selRow == null)
                return;
            // IDs 13 and 9 show layoutControlItem32; every other ID hides it.
            switch (selRow.ID)
            {
                case 13:
                case 9:
                    this.layoutControlItem32.Visibility = LayoutVisibility.Always;
                    break;
                default:
                    this.layoutControlItem32.Visibility = LayoutVisibility.Never;
                    break;
            }
        }
        public void DivideKategoria()
        {

        }
        private void DataZaplatyEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The settlement fields get the month as unpadded text, so a payment date in March
            // gives "3".
            miesiacRozlEdit.Text = dataZaplatyEdit.DateTime.Month.ToString();
            rokRozlEdit.Text = dataZaplatyEdit.DateTime.Year.ToString();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
