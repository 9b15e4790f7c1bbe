/*
 * A WinForms control that edits the AML data held on `knt`. A lookup chooses the entity type from
 * "Podmioty.xml", and two tabs host OsobyUpowaznioneView and KontaView. LoadControl fills the
 * lookup and the persons view from `knt`. ValidateForm checks the child views only when a type is
 * chosen. SaveControl writes the chosen code back to `knt` and then has each child view save.
 * LoadControl must run first, because until then the lookup has no items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Aml;
using Aml.Items;
using Aml.Interfaces;
using Aml.View.Controls;
using Common.Core;
using Common.Core.View;
using Common.CRM;
using Common.Enums;
using Meltalix.DB.Model;
using Meltalix.Lang;

namespace Common.CRM.View.Controls
{
    public class AmlView : BaseView, IPodmioDialog
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LookUpEdit typPodmiotuEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private BindingSource repositoryItemsBindingSource;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabOsoby;
        private DevExpress.XtraTab.XtraTabPage tabKonta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private OsobyUpowaznioneView osobyUpowaznioneView1;
        private KontaView kontaView1;

        /// <summary>
        /// Pobierz rodzaj podmiotu
        /// </summary>
        public RepositoryItems TypPodmiotu
        {
            get
            {
                // Returns null when nothing is selected or when EditValue matches no loaded item.
                var result = (typPodmiotuEdit.GetSelectedDataRow() as RepositoryItems);
                return result;
            }
        }


        public AmlView()
        {
            InitializeComponent();
        }





        public override void LoadControl()
        {
            base.LoadControl();

            // The persons view gets a new list built with ToList, not the collection itself.
            this.osobyUpowaznioneView1.Init(this.Context, this, knt.OsobyUpowaznioneAml.ToList());
            this.repositoryItemsBindingSource.DataSource = RepositoryHelper.LoadRepository("Podmioty.xml");
            // A null or empty stored type becomes null, so the editor shows its NullText prompt.
            this.typPodmiotuEdit.EditValue = (!String.IsNullOrEmpty(knt.TypPodmiotuAml)) ? ((object)knt.TypPodmiotuAml) : null;
        }






        public override bool ValidateForm()
        {
            // With no type chosen, the form passes and neither tab is checked.
            if (this.typPodmiotuEdit.EditValue == null)
                return true;

            // The persons view receives the selected Kod value, since EditValue holds ValueMember.
            return
                this.osobyUpowaznioneView1.IsValid(this.typPodmiotuEdit.EditValue) && this.kontaView1.IsValid();
        }




        public override void SaveControl()
        {
            base.SaveControl();

            var item = typPodmiotuEdit.GetSelectedDataRow() as RepositoryItems;
            // With no selection this stores null and clears any earlier type.
            knt.TypPodmiotuAml = item?.Kod;

            this.osobyUpowaznioneView1.Save(knt);
            this.kontaView1.Save(knt);
        }






        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Component Designer generated code
        /// <summary>
        /// The lookup shows Wartosc and stores Kod, so EditValue is compared against
        /// `knt.TypPodmiotuAml`.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            tabOsoby = new DevExpress.XtraTab.XtraTabPage();
            tabKonta = new DevExpress.XtraTab.XtraTabPage();
            typPodmiotuEdit = new DevExpress.XtraEditors.LookUpEdit();
            repositoryItemsBindingSource = new BindingSource(components);
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            osobyUpowaznioneView1 = new OsobyUpowaznioneView();
            kontaView1 = new KontaView();
            ((ISupportInitialize)(errorProvider)).BeginInit();
            ((ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)(xtraTabControl1)).BeginInit();
            xtraTabControl1.SuspendLayout();
            tabOsoby.SuspendLayout();
            tabKonta.SuspendLayout();
            ((ISupportInitialize)(typPodmiotuEdit.Properties)).BeginInit();
            ((ISupportInitialize)(repositoryItemsBindingSource)).BeginInit();
            ((ISupportInitialize)(Root)).BeginInit();
            ((ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(xtraTabControl1);
            layoutControl1.Controls.Add(typPodmiotuEdit);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(646, 510);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold);
            xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            xtraTabControl1.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold);
            xtraTabControl1.AppearancePage.HeaderActive.Options.UseFont = true;
            xtraTabControl1.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold);
            xtraTabControl1.AppearancePage.HeaderDisabled.Options.UseFont = true;
            xtraTabControl1.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Bold);
            xtraTabControl1.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            xtraTabControl1.Location = new System.Drawing.Point(12, 40);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = tabOsoby;
            xtraTabControl1.Size = new System.Drawing.Size(622, 388);
            xtraTabControl1.TabIndex = 5;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabOsoby, tabKonta });
            // 
            // tabOsoby
            // 
            tabOsoby.Controls.Add(osobyUpowaznioneView1);
            tabOsoby.Name = "tabOsoby";
            tabOsoby.Size = new System.Drawing.Size(620, 359);
            tabOsoby.Text = "Osoby";
            // 
            // tabKonta
            // 
            tabKonta.Controls.Add(kontaView1);
            tabKonta.Name = "tabKonta";
            tabKonta.Size = new System.Drawing.Size(620, 359);
            tabKonta.Text = "Konta bankowe";
            // 
            // typPodmiotuEdit
            // 
            typPodmiotuEdit.Location = new System.Drawing.Point(93, 12);
            typPodmiotuEdit.Name = "typPodmiotuEdit";
            typPodmiotuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            typPodmiotuEdit.Properties.Appearance.Options.UseFont = true;
            typPodmiotuEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            typPodmiotuEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            typPodmiotuEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            typPodmiotuEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Wartosc", "Name17") });
            typPodmiotuEdit.Properties.DataSource = repositoryItemsBindingSource;
            typPodmiotuEdit.Properties.DisplayMember = "Wartosc";
            typPodmiotuEdit.Properties.NullText = "Wybierz typ podmiotu...";
            typPodmiotuEdit.Properties.ShowFooter = false;
            typPodmiotuEdit.Properties.ShowHeader = false;
            typPodmiotuEdit.Properties.ValueMember = "Kod";
            typPodmiotuEdit.Size = new System.Drawing.Size(541, 24);
            typPodmiotuEdit.StyleController = layoutControl1;
            typPodmiotuEdit.TabIndex = 4;
            // 
            // repositoryItemsBindingSource
            // 
            repositoryItemsBindingSource.DataSource = typeof(Aml.Items.RepositoryItems);
            // 
            // Root
            // 
            Root.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold);
            Root.AppearanceItemCaption.Options.UseFont = true;
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem1, layoutControlItem2 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(646, 510);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = typPodmiotuEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(626, 28);
            layoutControlItem1.Text = "Typ podmiotu:";
            layoutControlItem1.TextSize = new System.Drawing.Size(78, 17);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 420);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(626, 70);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xtraTabControl1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 28);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(626, 392);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // osobyUpowaznioneView1
            // 
            osobyUpowaznioneView1.Dock = System.Windows.Forms.DockStyle.Fill;
            osobyUpowaznioneView1.Location = new System.Drawing.Point(0, 0);
            osobyUpowaznioneView1.Name = "osobyUpowaznioneView1";
            osobyUpowaznioneView1.Size = new System.Drawing.Size(620, 359);
            osobyUpowaznioneView1.TabIndex = 0;
            // 
            // kontaView1
            // 
            kontaView1.Dock = System.Windows.Forms.DockStyle.Fill;
            kontaView1.Location = new System.Drawing.Point(0, 0);
            kontaView1.Name = "kontaView1";
            kontaView1.Size = new System.Drawing.Size(620, 359);
            kontaView1.TabIndex = 0;
            // 
            // AmlView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "AmlView";
            Size = new System.Drawing.Size(646, 510);
            ((ISupportInitialize)(errorProvider)).EndInit();
            ((ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(xtraTabControl1)).EndInit();
            xtraTabControl1.ResumeLayout(false);
            tabOsoby.ResumeLayout(false);
            tabKonta.ResumeLayout(false);
            ((ISupportInitialize)(typPodmiotuEdit.Properties)).EndInit();
            ((ISupportInitialize)(repositoryItemsBindingSource)).EndInit();
            ((ISupportInitialize)(Root)).EndInit();
            ((ISupportInitialize)(layoutControlItem1)).EndInit();
            ((ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
