/*
 * Shows a read-only grid of the KlientOpiekun records passed in, keeping only those whose
 * TypOpiekuna matches the requested one, newest DataPoczatkowa first. The constructor builds the
 * controls and then binds the filtered list, and the cell-drawing handler shows a
 * DateTime.MaxValue end date as "---".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using Common.UI.Dialogs;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.DB.Model;
using DevExpress.XtraBars;
using DevExpress.Utils;


namespace Common.CRM.View.Dialogs
{
    public class HistoriaOpiekunaKntDialog : BaseOkCancelDialog
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private global::Common.Types.CustomGridControl historiaGrid;
        private System.Windows.Forms.BindingSource klientOpiekunBindingSource;
        private global::Common.Types.CustomGridView historiaView;
        private DevExpress.XtraGrid.Columns.GridColumn colDataPoczatkowa;
        private DevExpress.XtraGrid.Columns.GridColumn colDataKoncowa;
        private DevExpress.XtraGrid.Columns.GridColumn colUser;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        public HistoriaOpiekunaKntDialog(List<KlientOpiekun> source, TypOpiekuna typOpiekuna)
        {
            InitializeComponent();
            // This must run after InitializeComponent, which binds the source to the KlientOpiekun
            // type only; if no record matches, the grid is empty.
            klientOpiekunBindingSource.DataSource = source.Where(a => a.TypOpiekuna == typOpiekuna).OrderByDescending(q => q.DataPoczatkowa).ToList();
        }

        private void HistoriaView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue == null)
                return;
            // The null check above protects this unboxing cast, so a DataKoncowa of
            // DateTime.MaxValue prints as "---" instead of a year-9999 date.
            if (e.Column == this.colDataKoncowa && (DateTime)e.CellValue == DateTime.MaxValue)
            {
                e.DisplayText = "---";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds historiaGrid to klientOpiekunBindingSource and adds read-only columns, with the
        /// user shown through the nested User.Name path. It also hooks CustomDrawCell.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            historiaGrid = new global::Common.Types.CustomGridControl();
            klientOpiekunBindingSource = new BindingSource(components);
            historiaView = new global::Common.Types.CustomGridView();
            colDataPoczatkowa = new DevExpress.XtraGrid.Columns.GridColumn();
            colDataKoncowa = new DevExpress.XtraGrid.Columns.GridColumn();
            colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            colID = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            mainPanel.SuspendLayout();
            layoutControl2.SuspendLayout();
            ((BarItem)ribbonControl1.ExpandCollapseItem).Id = 0;
            ((BarEditItem)ribbonControl1.SearchEditItem).Alignment = BarItemLinkAlignment.Right;
            ((BarEditItem)ribbonControl1.SearchEditItem).EditWidth = 150;
            ((BarItem)ribbonControl1.SearchEditItem).Id = -5000;
            ((BarItem)ribbonControl1.SearchEditItem).ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ((System.ComponentModel.ISupportInitialize)m_ErrorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)historiaGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)klientOpiekunBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)historiaView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(layoutControl2);
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(historiaGrid);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = Root;
            layoutControl2.Size = new Size(554, 238);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // historiaGrid
            // 
            this.historiaGrid.DataSource = this.klientOpiekunBindingSource;
            this.historiaGrid.Location = new System.Drawing.Point(12, 12);
            this.historiaGrid.MainView = this.historiaView;
            this.historiaGrid.MenuManager = this.ribbonControl1;
            this.historiaGrid.Name = "historiaGrid";
            this.historiaGrid.Size = new System.Drawing.Size(530, 214);
            this.historiaGrid.TabIndex = 4;
            this.historiaGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.historiaView});
            // 
            // klientOpiekunBindingSource
            // 
            this.klientOpiekunBindingSource.DataSource = typeof(KlientOpiekun);
            // 
            // historiaView
            // 
            this.historiaView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.historiaView.Appearance.HeaderPanel.Options.UseFont = true;
            this.historiaView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.historiaView.Appearance.Row.Options.UseFont = true;
            this.historiaView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDataPoczatkowa,
            this.colDataKoncowa,
            this.colUser,
            this.colID});
            this.historiaView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.historiaView.GridControl = this.historiaGrid;
            this.historiaView.IndicatorWidth = 45;
            this.historiaView.Name = "historiaView";
            this.historiaView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.historiaView.OptionsView.ShowGroupPanel = false;
            this.historiaView.CustomDrawCell += HistoriaView_CustomDrawCell;
            // 
            // colDataPoczatkowa
            // 
            this.colDataPoczatkowa.Caption = "Data od";
            this.colDataPoczatkowa.FieldName = "DataPoczatkowa";
            this.colDataPoczatkowa.Name = "colDataPoczatkowa";
            this.colDataPoczatkowa.OptionsColumn.AllowEdit = false;
            this.colDataPoczatkowa.OptionsColumn.ReadOnly = true;
            this.colDataPoczatkowa.Visible = true;
            this.colDataPoczatkowa.VisibleIndex = 0;
            this.colDataPoczatkowa.Width = 85;
            // 
            // colDataKoncowa
            // 
            this.colDataKoncowa.Caption = "Data do";
            this.colDataKoncowa.FieldName = "DataKoncowa";
            this.colDataKoncowa.Name = "colDataKoncowa";
            this.colDataKoncowa.OptionsColumn.AllowEdit = false;
            this.colDataKoncowa.OptionsColumn.ReadOnly = true;
            this.colDataKoncowa.Visible = true;
            this.colDataKoncowa.VisibleIndex = 1;
            this.colDataKoncowa.Width = 85;
            // 
            // colUser
            // 
            this.colUser.Caption = "Użytkownik";
            this.colUser.FieldName = "User.Name";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
            this.colUser.OptionsColumn.ReadOnly = true;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 2;
            this.colUser.Width = 313;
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
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Size = new Size(554, 238);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = historiaGrid;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(534, 218);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // HistoriaOpiekunaKntDialog
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(578, 350);
            Name = "HistoriaOpiekunaKntDialog";
            Text = "Historia opiekunów";
            mainPanel.ResumeLayout(false);
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)m_ErrorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.historiaGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.klientOpiekunBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.historiaView).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
