/*
 * A DevExpress user control that keeps a list of OsobaUpowaznionaAml records in a BindingSource
 * shown in a read-only grid. Init must run first to supply the context, the dialog holding the
 * subject type, and the starting list. The add, edit and delete buttons reach a switch that opens
 * OsUpowaznionaDialog or deletes through the context's DbSession, and each successful change
 * raises OsobaUpowazEvent. IsValid checks the row count against a type value and shows the error
 * label, and Save attaches every listed item to a Kontrahenci and calls SaveOrUpdate on it.
 */
using Aml.Events;
using Aml.Interfaces;
using Aml.View.Dialogs;
using Common.Enums;
using Common.UI;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Aml.View.Controls
{
    public class OsobyUpowaznioneView : XtraUserControl
    {
        /// <summary>
        /// Builds a new list from the binding source on every read, so adding to or removing from
        /// the returned list does not change the grid.
        /// </summary>
        public List<OsobaUpowaznionaAml> Osoby => osobaUpowaznionaAmlBindingSource.List.Cast<OsobaUpowaznionaAml>().ToList();

        public event AddOsobaUpowazEventHandler OsobaUpowazEvent;

        public OsobyUpowaznioneView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only by Init; AddOsoba and DeleteOsoba use this field and podmioDialog without null
        /// checks.
        /// </summary>
        private Meltalix.Business.ContextApp contextApp;
        private IPodmioDialog podmioDialog;

        public void Init(Meltalix.Business.ContextApp contextApp, IPodmioDialog podmioDialog, List<OsobaUpowaznionaAml> osoby)
        {
            this.contextApp = contextApp;
            this.podmioDialog = podmioDialog;

            // The grid now shows this list. Rows added or removed through the binding source
            // change this same list.
            osobaUpowaznionaAmlBindingSource.DataSource = osoby;
        }

        private OsobaUpowaznionaAml GetOsobaUpow()
        {
            // Returns null when no row is focused or the focused row is not an
            // OsobaUpowaznionaAml. EditOsoba and DeleteOsoba stop quietly in that case.
            return osobyGridView.GetFocusedRow() as OsobaUpowaznionaAml;
        }

        private void AddEditDeleteButtonsControl1_ButtonClickHandler(Common.Types.Events.ButtonClickEvent e)
        {
            switch (e.ClickType)
            {
                case ButtonClickType.Add:
                    AddOsoba();
                    break;
                case ButtonClickType.Edit:
                    EditOsoba();
                    break;
                case ButtonClickType.Delete:
                    DeleteOsoba();
                    break;
                default:
                    break;
            }
        }
        public void AddOsoba()
        {
            if (podmioDialog.TypPodmiotu == null)
            {
                CommonDialogs.MessageBoxInfo("Wybierz typ podmiotu aby móc podać osobę");
                return;
            }

            // If the selected type's code fails IsOsobaPrawda and one person is already listed,
            // the add is refused.
            if (!podmioDialog.TypPodmiotu.Kod.IsOsobaPrawda() && osobaUpowaznionaAmlBindingSource.Count == 1)
            {
                CommonDialogs.MessageBoxInfo("Dla podmiotu który jest osobą fizyczną nie można dodać więcej niż jednej osoby");
                return;
            }

            OsUpowaznionaDialog dialog = new OsUpowaznionaDialog(null)
            {
                Context = contextApp
            };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // The new person is only added to the list here. It is written to the database later,
            // in Save.
            osobaUpowaznionaAmlBindingSource.Add(dialog.OsobaUpowazniona);
            AddEvent(dialog.OsobaUpowazniona);
        }

        private void EditOsoba()
        {
            OsobaUpowaznionaAml osoba = GetOsobaUpow();
            if (osoba == null)
                return;

            OsUpowaznionaDialog dialog = new OsUpowaznionaDialog(osoba)
            {
                Context = contextApp
            };
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            // The list still holds the same instance, so RefreshData is needed to redraw the grid
            // from its current values.
            osobyGridView.RefreshData();
            AddEvent(osoba);
        }

        private void DeleteOsoba()
        {
            OsobaUpowaznionaAml osoba = GetOsobaUpow();
            if (osoba == null)
                return;

            if (CommonDialogs.MessageBoxYesNo("Czy na pewno chcesz usunąć wybraną osobę?") == DialogResult.No)
                return;

            try
            {
                // The row leaves the list, and the event is raised, only after Commit succeeds. An
                // exception from Delete or Commit goes to the catch, and the grid stays unchanged.
                using (var tx = contextApp.DbSession.BeginTransaction())
                {
                    contextApp.DbSession.Delete(osoba);
                    tx.Commit();

                    osobaUpowaznionaAmlBindingSource.Remove(osoba);
                    // A null person tells listeners that a deletion happened.
                    AddEvent(null);
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Hides the label first so an old error does not linger. AddError shows it again, and the
        /// return value reads that visibility. Examples: zero rows fails for any type, and two rows
        /// fail when the type string, or "" for null, fails IsOsobaPrawda.
        /// </summary>
        public bool IsValid(object typ)
        {
            layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            string typ2 = typ == null ? "" : typ.ToString();
            if (osobaUpowaznionaAmlBindingSource.Count == 0)
            {
                AddError("Usupełnij listę osób");
            }
            else if (osobaUpowaznionaAmlBindingSource.Count > 1 && !typ2.IsOsobaPrawda())
            {
                AddError("Osoba fizyczna może mieć tylko jedną osobe na liście");
            }

            return layoutControlItem2.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// The two branches in IsValid exclude each other, so at most one message is shown.
        /// </summary>
        private void AddError(string msg)
        {
            statusLabel.Text = msg;
            layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Clears knt's collection and rebuilds it from the grid rows. Podmiot is set on each item
        /// before SaveOrUpdate. No transaction is opened here, unlike in DeleteOsoba.
        /// </summary>
        public void Save(Kontrahenci knt)
        {
            knt.OsobyUpowaznioneAml.Clear();

            foreach (var item in Osoby)
            {
                item.Podmiot = knt;
                contextApp.DbSession.SaveOrUpdate(item);
                knt.OsobyUpowaznioneAml.Add(item);
            }
        }

        protected virtual void OnOsobaUpowazEvent(AddOsobaUpowazEvent e)
        {
            OsobaUpowazEvent?.Invoke(this, e);
        }

        /// <summary>
        /// Used after an add or edit with the affected person, and after a delete with null.
        /// </summary>
        private void AddEvent(OsobaUpowaznionaAml o)
        {
            var e = new AddOsobaUpowazEvent(o);
            OnOsobaUpowazEvent(e);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All grid columns are read-only, so changes go only through the dialog. The status label
        /// item starts hidden, and only IsValid or AddError change its visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.addEditDeleteButtonsControl1 = new Common.Types.AddEditDeleteButtonsControl();
            this.osobyGrid = new Common.Types.CustomGridControl();
            this.osobaUpowaznionaAmlBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.osobyGridView = new Common.Types.CustomGridView();
            this.colImie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugieImie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazwisko = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObywatelstwo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPesel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRodzDokumentuTozs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumerDokumentuTozs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPodmiotId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypPodmiotu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.osobyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.osobaUpowaznionaAmlBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.osobyGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.statusLabel);
            this.layoutControl1.Controls.Add(this.addEditDeleteButtonsControl1);
            this.layoutControl1.Controls.Add(this.osobyGrid);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(605, 347);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // statusLabel
            // 
            this.statusLabel.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.statusLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.statusLabel.Appearance.Options.UseFont = true;
            this.statusLabel.Appearance.Options.UseForeColor = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 271);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(168, 17);
            this.statusLabel.StyleController = this.layoutControl1;
            this.statusLabel.TabIndex = 7;
            this.statusLabel.Text = "Formularz zawiera błędy!!!";
            // 
            // addEditDeleteButtonsControl1
            // 
            this.addEditDeleteButtonsControl1.Location = new System.Drawing.Point(12, 292);
            this.addEditDeleteButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 43);
            this.addEditDeleteButtonsControl1.Name = "addEditDeleteButtonsControl1";
            this.addEditDeleteButtonsControl1.ShowDeleteButton = true;
            this.addEditDeleteButtonsControl1.ShowEditButton = true;
            this.addEditDeleteButtonsControl1.Size = new System.Drawing.Size(581, 43);
            this.addEditDeleteButtonsControl1.TabIndex = 6;
            this.addEditDeleteButtonsControl1.ButtonClickHandler += new Common.Types.Events.ButtonClickDelegate(this.AddEditDeleteButtonsControl1_ButtonClickHandler);
            // 
            // osobyGrid
            // 
            this.osobyGrid.DataSource = this.osobaUpowaznionaAmlBindingSource;
            this.osobyGrid.Location = new System.Drawing.Point(12, 33);
            this.osobyGrid.MainView = this.osobyGridView;
            this.osobyGrid.Name = "osobyGrid";
            this.osobyGrid.Size = new System.Drawing.Size(581, 234);
            this.osobyGrid.TabIndex = 4;
            this.osobyGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.osobyGridView});
            // 
            // osobaUpowaznionaAmlBindingSource
            // 
            this.osobaUpowaznionaAmlBindingSource.DataSource = typeof(Meltalix.DB.Model.OsobaUpowaznionaAml);
            // 
            // osobyGridView
            // 
            this.osobyGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.osobyGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.osobyGridView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.osobyGridView.Appearance.Row.Options.UseFont = true;
            this.osobyGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colImie,
            this.colDrugieImie,
            this.colNazwisko,
            this.colObywatelstwo,
            this.colPesel,
            this.colRodzDokumentuTozs,
            this.colNumerDokumentuTozs,
            this.colPodmiotId,
            this.colTypPodmiotu,
            this.colID});
            this.osobyGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.osobyGridView.GridControl = this.osobyGrid;
            this.osobyGridView.IndicatorWidth = 45;
            this.osobyGridView.Name = "osobyGridView";
            this.osobyGridView.OptionsView.ShowAutoFilterRow = true;
            this.osobyGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.osobyGridView.OptionsView.ShowGroupPanel = false;
            this.osobyGridView.ShowFindRow = true;
            // 
            // colImie
            // 
            this.colImie.Caption = "Imię";
            this.colImie.FieldName = "Imie";
            this.colImie.Name = "colImie";
            this.colImie.OptionsColumn.AllowEdit = false;
            this.colImie.OptionsColumn.ReadOnly = true;
            this.colImie.Visible = true;
            this.colImie.VisibleIndex = 0;
            // 
            // colDrugieImie
            // 
            this.colDrugieImie.FieldName = "DrugieImie";
            this.colDrugieImie.Name = "colDrugieImie";
            this.colDrugieImie.OptionsColumn.AllowEdit = false;
            this.colDrugieImie.OptionsColumn.ReadOnly = true;
            // 
            // colNazwisko
            // 
            this.colNazwisko.Caption = "Nazwisko";
            this.colNazwisko.FieldName = "Nazwisko";
            this.colNazwisko.Name = "colNazwisko";
            this.colNazwisko.OptionsColumn.AllowEdit = false;
            this.colNazwisko.OptionsColumn.ReadOnly = true;
            this.colNazwisko.Visible = true;
            this.colNazwisko.VisibleIndex = 1;
            // 
            // colObywatelstwo
            // 
            this.colObywatelstwo.FieldName = "Obywatelstwo";
            this.colObywatelstwo.Name = "colObywatelstwo";
            this.colObywatelstwo.OptionsColumn.AllowEdit = false;
            this.colObywatelstwo.OptionsColumn.ReadOnly = true;
            // 
            // colPesel
            // 
            this.colPesel.Caption = "PESEL";
            this.colPesel.FieldName = "Pesel";
            this.colPesel.Name = "colPesel";
            this.colPesel.OptionsColumn.AllowEdit = false;
            this.colPesel.OptionsColumn.ReadOnly = true;
            this.colPesel.Visible = true;
            this.colPesel.VisibleIndex = 2;
            // 
            // colRodzDokumentuTozs
            // 
            this.colRodzDokumentuTozs.Caption = "Rodzaj dok. tożsamości";
            this.colRodzDokumentuTozs.FieldName = "RodzDokumentuTozs";
            this.colRodzDokumentuTozs.Name = "colRodzDokumentuTozs";
            this.colRodzDokumentuTozs.OptionsColumn.AllowEdit = false;
            this.colRodzDokumentuTozs.OptionsColumn.ReadOnly = true;
            // 
            // colNumerDokumentuTozs
            // 
            this.colNumerDokumentuTozs.Caption = "Nr. dok. tożsamości";
            this.colNumerDokumentuTozs.FieldName = "NumerDokumentuTozs";
            this.colNumerDokumentuTozs.Name = "colNumerDokumentuTozs";
            this.colNumerDokumentuTozs.OptionsColumn.AllowEdit = false;
            this.colNumerDokumentuTozs.OptionsColumn.ReadOnly = true;
            // 
            // colPodmiotId
            // 
            this.colPodmiotId.FieldName = "PodmiotId";
            this.colPodmiotId.Name = "colPodmiotId";
            this.colPodmiotId.OptionsColumn.AllowEdit = false;
            this.colPodmiotId.OptionsColumn.ReadOnly = true;
            // 
            // colTypPodmiotu
            // 
            this.colTypPodmiotu.FieldName = "TypPodmiotu";
            this.colTypPodmiotu.Name = "colTypPodmiotu";
            this.colTypPodmiotu.OptionsColumn.AllowEdit = false;
            this.colTypPodmiotu.OptionsColumn.ReadOnly = true;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // Root
            // 
            this.Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.Root.AppearanceItemCaption.Options.UseFont = true;
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(605, 347);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.osobyGrid;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem3.CustomizationFormText = "Lista osób:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(585, 259);
            this.layoutControlItem3.Text = "Lista osób:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(64, 18);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.addEditDeleteButtonsControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 280);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(585, 47);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.statusLabel;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 259);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(585, 21);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // OsobyUpowaznioneView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "OsobyUpowaznioneView";
            this.Size = new System.Drawing.Size(605, 347);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.osobyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.osobaUpowaznionaAmlBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.osobyGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Common.Types.CustomGridControl osobyGrid;
        private Common.Types.CustomGridView osobyGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colImie;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugieImie;
        private DevExpress.XtraGrid.Columns.GridColumn colNazwisko;
        private DevExpress.XtraGrid.Columns.GridColumn colObywatelstwo;
        private DevExpress.XtraGrid.Columns.GridColumn colPesel;
        private DevExpress.XtraGrid.Columns.GridColumn colRodzDokumentuTozs;
        private DevExpress.XtraGrid.Columns.GridColumn colNumerDokumentuTozs;
        private DevExpress.XtraGrid.Columns.GridColumn colPodmiotId;
        private DevExpress.XtraGrid.Columns.GridColumn colTypPodmiotu;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Common.Types.AddEditDeleteButtonsControl addEditDeleteButtonsControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.BindingSource osobaUpowaznionaAmlBindingSource;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
