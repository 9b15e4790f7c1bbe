using Common.Optima.Classes;
using Common.Scan.View.Dialogs;
using DalreFen.DaneFaktury;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.ViewControl
{
    public partial class BaseOptimaControl
    {
        /// <summary>
        /// Zmiana kategorii nagłówka na kategorię wybraną w polu kategorii (bez wybranej nic się nie zmienia).
        /// </summary>
        protected void OnKategoriaChange()
        {
            var kategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
            if (kategoria != null)
                OnKategoriaChange(kategoria);
        }

        /// <summary>
        /// Stawka VAT Optimy dla stawki odczytanej z pozycji skanu: po nazwie (np. "23", "ZW", "NP"),
        /// a gdy nazwa nie pasuje, po wartości procentowej; null, gdy żadna stawka nie pasuje.
        /// </summary>
        protected StawkaVat GetStawkaVatByName(NrPozycjiClass pozycja)
        {
            if (pozycja == null || Optima?.NazwyStawekVat == null || string.IsNullOrWhiteSpace(pozycja.StawkaVat))
                return null;
            string nazwa = pozycja.StawkaVat.Trim().TrimEnd('%').Trim();
            var stawka = Optima.NazwyStawekVat.FirstOrDefault(s => string.Equals(s.Nazwa?.Trim().TrimEnd('%').Trim(), nazwa, StringComparison.OrdinalIgnoreCase));
            if (stawka != null)
                return stawka;
            decimal wartosc;
            if (decimal.TryParse(nazwa.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out wartosc))
                return Optima.NazwyStawekVat.FirstOrDefault(s => s.Wartosc == wartosc);
            return null;
        }
    
        /// <summary>
        /// Zmiana odwrotnego obciążenia dokumentu; rejestr zakupu ustawia wtedy rodzaj transakcji i pozycje.
        /// </summary>
        protected virtual void OdwrotneOdciazenieChange()
        {
        }

        /// <summary>
        /// Zmiana wartości komórki pozycji (kolumna col w wierszu row_handle); obsługują ją rejestry pochodne.
        /// </summary>
        protected virtual void ChangeGridCol(GridColumn col, int row_handle)
        {
        }

        /// <summary>
        /// Dzieli zaznaczoną pozycję: część o kategorii i kwocie z okna podziału staje się nową pozycją,
        /// a zaznaczona pozycja zostaje pomniejszona o jej kwoty.
        /// </summary>
        public void DivideKategoria()
        {
            var poz = pozycjeView.GetFocusedRow() as PozycjaClass;
            if (poz == null)
                return;
            using (var dlg = new DzielKategorieOptimaDialog(Optima, poz, typ_rejestru))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                var nowa = dlg.Pozycja;
                poz.KwotaNetto -= nowa.KwotaNetto;
                poz.KwotaVat -= nowa.KwotaVat;
                poz.KwotaBrutto = poz.KwotaNetto + poz.KwotaVat;
                pozycjaClassBindingSource.Add(nowa);
            }
            pozycjeView.RefreshData();
        }

        /// <summary>
        /// Atrybuty dokumentu zapisane w Optimie wczytuje edycja dokumentu (GetDataFromFK); okna ich wyboru nie ma.
        /// </summary>
        public void AddAttributes()
        {
        }

        public void OnClose()
        {
        }

        /// <summary>
        /// Blokuje grupy pól, przyciski pozycji, nagłówki grup, pola wyboru i siatkę pozycji.
        /// </summary>
        public virtual void SetReadOnly()
        {
            var layouts = new LayoutControlGroup[] { layoutControlGroup1, layoutControlGroup2, layoutControlGroup3, layoutControlGroup4, layoutControlGroup5, layoutControlGroup6, layoutControlGroup7, layoutControlGroup8, layoutControlGroup9 };
            var buttons = new List<SimpleButton> { dodajPozButton, deletePozButton, podzielButton, attrButton, dzielKatButton };
            var groups = new List<GroupControl> { groupControl1, dokumentGroup, groupControl3, groupControl4, groupControl5 };
            var editors = new List<LookUpEdit> { kategoriaEdit, rodzajTransEdit, walutaEdit };
            var grids = new List<GridView> { pozycjeView };
            SetReadOnly2(layouts, buttons, groups, editors, grids);
        }
    }
}
