/*
 * Lets the user pick one contractor from a read-only grid. The caller passes the list to the
 * constructor, shows the dialog, then reads WybranyKnt. Double-click, Enter, OK and one key
 * combination all go through SelectKnt, which stores the focused row and sets DialogResult to OK.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common.UI.Dialogs;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Lang;
using DevExpress.XtraGrid.Views.Grid;

namespace Common.Scan.View.Dialogs
{
    public class ListaKntDialog : BaseOkCancelDialog
    {
        #region Zmienne prywatne
        private IContainer components;
        /// <summary>
        /// Stays null until SelectKnt succeeds, including when the dialog is cancelled.
        /// </summary>
        private KontrahentItem wybrany_knt;
        private DevExpress.XtraGrid.GridControl kntGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView kntView;
        private DevExpress.XtraGrid.Columns.GridColumn colKod;
        private DevExpress.XtraGrid.Columns.GridColumn colNIP;
        private DevExpress.XtraGrid.Columns.GridColumn colNazwa;
        private System.Windows.Forms.BindingSource kontrahentItemBindingSource;
        #endregion
        public KontrahentItem WybranyKnt
        {
            get { return this.wybrany_knt; }
        }

        public ListaKntDialog(List<IKontrahentItem> knt)
            : base("Wybierz")
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the binding source and first binds it
            // to the KontrahentItem type.
            this.kontrahentItemBindingSource.DataSource = knt;
        }

        private KontrahentItem GetSelectedKnt()
        {
            // Yields null when no row is focused or when the row is an IKontrahentItem that is not
            // a KontrahentItem.
            return kntView.GetFocusedRow() as KontrahentItem;
        }
        private void SelectKnt()
        {
            KontrahentItem knt = GetSelectedKnt();
            if (knt == null)
                return;

            wybrany_knt = knt;
            DialogResult = DialogResult.OK;
        }
        private void KntView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.Clicks == 2)
                SelectKnt();
        }

        private void KntView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SelectKnt();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Selects on this exact key combination, then still passes the key on to the base
            // handling.
            if (keyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Control))
                SelectKnt();
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void OnOkClick()
        {
            // Does not call the base method, so OK picks the focused row only through SelectKnt.
            SelectKnt();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Columns bind by property name to Akronim, NIP and Nazwa, and the find panel is always
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kntGrid = new DevExpress.XtraGrid.GridControl();
            this.kontrahentItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kntView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kntGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kntView)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.kntGrid);
            this.mainPanel.Size = new System.Drawing.Size(625, 275);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonControl1.Size = new System.Drawing.Size(649, 32);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // kntGrid
            // 
            this.kntGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.kntGrid.DataSource = this.kontrahentItemBindingSource;
            this.kntGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kntGrid.Location = new System.Drawing.Point(0, 0);
            this.kntGrid.MainView = this.kntView;
            this.kntGrid.Name = "kntGrid";
            this.kntGrid.Size = new System.Drawing.Size(625, 275);
            this.kntGrid.TabIndex = 1;
            this.kntGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.kntView});
            // 
            // kontrahentItemBindingSource
            // 
            this.kontrahentItemBindingSource.DataSource = typeof(Meltalix.Data.Items.KontrahentItem);
            // 
            // kntView
            // 
            this.kntView.Appearance.FocusedRow.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kntView.Appearance.FocusedRow.Options.UseFont = true;
            this.kntView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kntView.Appearance.HeaderPanel.Options.UseFont = true;
            this.kntView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.kntView.Appearance.Row.Options.UseFont = true;
            this.kntView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKod,
            this.colNIP,
            this.colNazwa});
            this.kntView.GridControl = this.kntGrid;
            this.kntView.Name = "kntView";
            this.kntView.OptionsFind.AlwaysVisible = true;
            this.kntView.OptionsView.ShowGroupPanel = false;
            this.kntView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.KntView_RowClick);
            this.kntView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KntView_KeyUp);
            // 
            // colKod
            // 
            this.colKod.Caption = "Kod";
            this.colKod.FieldName = "Akronim";
            this.colKod.Name = "colKod";
            this.colKod.OptionsColumn.AllowEdit = false;
            this.colKod.OptionsColumn.ReadOnly = true;
            this.colKod.Visible = true;
            this.colKod.VisibleIndex = 0;
            this.colKod.Width = 120;
            // 
            // colNIP
            // 
            this.colNIP.FieldName = "NIP";
            this.colNIP.Name = "colNIP";
            this.colNIP.OptionsColumn.AllowEdit = false;
            this.colNIP.OptionsColumn.ReadOnly = true;
            this.colNIP.Visible = true;
            this.colNIP.VisibleIndex = 1;
            this.colNIP.Width = 91;
            // 
            // colNazwa
            // 
            this.colNazwa.FieldName = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.OptionsColumn.AllowEdit = false;
            this.colNazwa.OptionsColumn.ReadOnly = true;
            this.colNazwa.Visible = true;
            this.colNazwa.VisibleIndex = 2;
            this.colNazwa.Width = 313;
            // 
            // ListaKntDialog
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 387);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ListaKntDialog";
            this.Text = "Lista kontrahentów";
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kntGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontrahentItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kntView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
