/*
 * Shows a list of banks in a read-only grid with an always-visible find panel and lets the user
 * pick one. The caller passes the list to the constructor, which binds it to the grid. On OK the
 * focused row is stored and exposed through Bank, and the dialog closes with OK; if no row is
 * focused, an error is shown and the dialog stays open.
 */
namespace Common.Optima.Dialogs
{
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Common;
    using Common.UI;
    using Common.UI.Dialogs;
    using Meltalix.Data.Items;
    using Meltalix.Lang;
    
    public class BankiListDialog : BaseOkCancelDialog
    {
        private IContainer components;
        private LayoutControl layoutControl2;
        private GridControl bankiGrid;
        private GridView bankiView;
        private BankItem bank;
        private GridColumn colID;
        private GridColumn colAkronim;
        private GridColumn colNazwa;
        private GridColumn colMiasto;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private BindingSource bankBindingSource;

        /// <summary>
        /// Stays null until OK succeeds with a focused row.
        /// </summary>
        public BankItem Bank 
        {
            get { return this.bank; }
        }

        public BankiListDialog(List<BankItem> list)
            : base(MainLang.select)
        {
            this.InitializeComponent();
            // Replaces the design-time type source set in InitializeComponent, so it must run
            // after it.
            this.bankBindingSource.DataSource = list;       
        }
        
        protected override void OnOkClick()
        {
            base.OnOkClick();
            // A negative handle means no data row is focused, for example when the list is empty.
            if (this.bankiView.FocusedRowHandle < 0)
            {
                CommonDialogs.MessageBoxError(MainLang.select_bank);
                return;
            }

            this.bank = this.bankiView.GetFocusedRow() as BankItem;
            
            // Setting DialogResult closes the dialog when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl2 = new LayoutControl();
            this.bankiGrid = new GridControl();
            this.bankiView = new GridView();
            this.colID = new GridColumn();
            this.colAkronim = new GridColumn();
            this.colNazwa = new GridColumn();
            this.colMiasto = new GridColumn();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.bankBindingSource = new BindingSource();
            ((ISupportInitialize)this.mainPanel).BeginInit();
            this.mainPanel.SuspendLayout();
            ((ISupportInitialize)this.m_ErrorProvider).BeginInit();
            ((ISupportInitialize)this.ribbonControl1).BeginInit();
            ((ISupportInitialize)this.layoutControl2).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((ISupportInitialize)this.bankiGrid).BeginInit();
            ((ISupportInitialize)this.bankiView).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.bankBindingSource).BeginInit();
            base.SuspendLayout();
            this.mainPanel.Controls.Add(this.layoutControl2);
            this.mainPanel.Size = new System.Drawing.Size(602, 281);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Size = new System.Drawing.Size(626, 32);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.layoutControl2.Controls.Add(this.bankiGrid);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(602, 281);
            this.layoutControl2.TabIndex = 2;
            this.layoutControl2.Text = "layoutControl2";
            this.bankiGrid.DataSource = this.bankBindingSource;
            this.bankiGrid.Location = new System.Drawing.Point(12, 12);
            this.bankiGrid.MainView = this.bankiView;
            this.bankiGrid.Name = "bankiGrid";
            this.bankiGrid.Size = new System.Drawing.Size(578, 257);
            this.bankiGrid.TabIndex = 4;
            this.bankiGrid.ViewCollection.AddRange(new BaseView[] { this.bankiView });
            this.bankiView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 8.999999f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.bankiView.Appearance.HeaderPanel.Options.UseFont = true;
            this.bankiView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.bankiView.Appearance.Row.Options.UseFont = true;
            this.bankiView.Columns.AddRange(new GridColumn[] { this.colID, this.colAkronim, this.colNazwa, this.colMiasto });
            this.bankiView.GridControl = this.bankiGrid;
            this.bankiView.Name = "bankiView";
            this.bankiView.OptionsFind.AlwaysVisible = true;
            this.bankiView.OptionsView.ShowGroupPanel = false;
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.ReadOnly = true;
            this.colID.Width = 50;
            this.colAkronim.Caption = "Akronim";
            this.colAkronim.FieldName = "Akronim";
            this.colAkronim.Name = "colAkronim";
            this.colAkronim.OptionsColumn.AllowEdit = false;
            this.colAkronim.OptionsColumn.ReadOnly = true;
            this.colAkronim.Visible = true;
            this.colAkronim.VisibleIndex = 0;
            this.colAkronim.Width = 143;
            this.colNazwa.FieldName = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.OptionsColumn.AllowEdit = false;
            this.colNazwa.OptionsColumn.ReadOnly = true;
            this.colNazwa.Visible = true;
            this.colNazwa.VisibleIndex = 1;
            this.colNazwa.Width = 236;
            this.colMiasto.Caption = "Miasto";
            this.colMiasto.FieldName = "Miasto";
            this.colMiasto.Name = "colMiasto";
            this.colMiasto.OptionsColumn.AllowEdit = false;
            this.colMiasto.OptionsColumn.ReadOnly = true;
            this.colMiasto.Visible = true;
            this.colMiasto.VisibleIndex = 2;
            this.colMiasto.Width = 147;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1 });
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Size = new System.Drawing.Size(602, 281);
            this.layoutControlGroup2.TextVisible = false;
            this.layoutControlItem1.Control = this.bankiGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(582, 261);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.bankBindingSource.DataSource = typeof(BankItem);
            this.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(626, 393);
            base.Name = "BankiListDialog";
            this.Text = "Lista banków";
            ((ISupportInitialize)this.mainPanel).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((ISupportInitialize)this.m_ErrorProvider).EndInit();
            ((ISupportInitialize)this.ribbonControl1).EndInit();
            ((ISupportInitialize)this.layoutControl2).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)this.bankiGrid).EndInit();
            ((ISupportInitialize)this.bankiView).EndInit();
            ((ISupportInitialize)this.layoutControlGroup2).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.bankBindingSource).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
