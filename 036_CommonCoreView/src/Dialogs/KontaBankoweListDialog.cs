/*
 * Lists the bank accounts passed in and returns the name of the one the user picks. Rows come
 * straight from the caller's list. OK, or a left double-click on a row, copies the focused row's
 * Nazwa into Konto and sets DialogResult to OK.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common.FK.Items;
using Common.Types;
using Common.UI.Dialogs;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Common.Core.View.Dialogs
{
    public class KontaBankoweListDialog : BaseOkCancelDialog
    {
        private IContainer components;
        private CustomGridControl kontaGrid;
        private CustomGridView kontaView;
        private BindingSource daneClassBindingSource;
        private GridColumn gridColumn1;

        public string Konto { get; private set; } = string.Empty;

        public KontaBankoweListDialog(List<DaneClass> konta)
        {
            InitializeComponent();
            // Replaces the binding source set in InitializeComponent, which gives just the
            // DaneClass shape that the Nazwa column binds to.
            kontaGrid.DataSource = konta;
        }

        private void SelectKonto()
        {
            var daneClass = kontaView.GetFocusedRow() as DaneClass;
            // With no focused row, as with an empty list, Konto keeps its previous value, an empty
            // string until a row is taken, yet OnOkClick still reports OK.
            if (daneClass == null)
                return;

            Konto = daneClass.Nazwa;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();

            SelectKonto();

            DialogResult = DialogResult.OK;
        }

        private void KontaView_RowClick(object sender, RowClickEventArgs e)
        {
            // Single clicks and right-button double clicks are ignored here; a left double-click
            // accepts the row the same way the OK button does.
            if (e.Clicks == 2 && e.Button == MouseButtons.Left)
            {
                OnOkClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontaBankoweListDialog));
            kontaGrid = new CustomGridControl();
            daneClassBindingSource = new BindingSource(components);
            kontaView = new CustomGridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
            mainPanel.SuspendLayout();
            m_ErrorProvider.BeginInit();
            ribbonControl1.BeginInit();
            kontaGrid.BeginInit();
            ((System.ComponentModel.ISupportInitialize)daneClassBindingSource).BeginInit();
            kontaView.BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(kontaGrid);
            mainPanel.Size = new System.Drawing.Size(557, 221);
            // 
            // ribbonControl1
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            ribbonControl1.SearchEditItem.EditWidth = 150;
            ribbonControl1.SearchEditItem.Id = -5000;
            ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.Size = new System.Drawing.Size(581, 32);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // kontaGrid
            // 
            kontaGrid.DataSource = daneClassBindingSource;
            kontaGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            kontaGrid.Location = new System.Drawing.Point(0, 0);
            kontaGrid.MainView = kontaView;
            kontaGrid.MenuManager = ribbonControl1;
            kontaGrid.Name = "kontaGrid";
            kontaGrid.Size = new System.Drawing.Size(557, 221);
            kontaGrid.TabIndex = 0;
            kontaGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { kontaView });
            // 
            // daneClassBindingSource
            // 
            daneClassBindingSource.DataSource = typeof(DaneClass);
            // 
            // kontaView
            // 
            kontaView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Medium", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            kontaView.Appearance.HeaderPanel.Options.UseFont = true;
            kontaView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            kontaView.Appearance.Row.Options.UseFont = true;
            kontaView.Columns.AddRange(new GridColumn[] { gridColumn1 });
            kontaView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            kontaView.GridControl = kontaGrid;
            kontaView.IndicatorWidth = 45;
            kontaView.Name = "kontaView";
            kontaView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            kontaView.OptionsView.ShowGroupPanel = false;
            kontaView.RowClick += KontaView_RowClick;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Nazwa";
            gridColumn1.FieldName = "Nazwa";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn1.OptionsColumn.ReadOnly = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // KontaBankoweListDialog
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(581, 333);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("KontaBankoweListDialog.IconOptions.Icon")));
            Name = "KontaBankoweListDialog";
            Text = "Konta bankowe";
            ((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
            mainPanel.ResumeLayout(false);
            m_ErrorProvider.EndInit();
            ribbonControl1.EndInit();
            kontaGrid.EndInit();
            ((System.ComponentModel.ISupportInitialize)daneClassBindingSource).EndInit();
            kontaView.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
