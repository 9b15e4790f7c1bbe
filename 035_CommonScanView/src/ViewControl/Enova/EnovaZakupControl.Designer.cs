namespace Common.Scan.View.ViewControl.Enova
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Common.Scan;
    using Common.Scan.View.ViewControl;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;

    public class EnovaZakupControl : BaseEnovaControl
    {
        public EnovaZakupControl(FkViewParams p)
            : base(p)
        {
            InitializeComponent();
        }

        private IContainer components = null;

        public override void LoadDataSources()
        {
            base.LoadDataSources();

            var kody = ((Meltalix.Business.Items.ProgramFkBase)Enova).GetKodyJpkByType(Common.Enums.TypRejestru.Zakup).Where(a => a.Rodzaj == Common.Enums.JpkKodRodzaj.nabycie || a.Rodzaj == Common.Enums.JpkKodRodzaj.import).ToList();
            kodyJpkInput.SetKodyJpkSource(kody);

            definicjaEdit.Properties.DataSource = Enova.DefinicjeDokZakup;
            definicjaEdit.Properties.ForceInitialize();
            var d = Enova.DefinicjeDokZakup.FirstOrDefault(q => (bool)q.Wartosc);
            if (d != null)
                definicjaEdit.EditValue = d.Kod;

            SetOdliczeniaSource(Enova.Odliczenia);
            SetRodzajSource(Enova.RodzajZakup);
            SetTypDocument(typ_rejestru);
            SetOpisySource(Enova.OpisyZakup);
            SetPowstanieObowSource(Enova.DefinicjePowstaniaObowZakup, "Standard");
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

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.definicjaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.centtoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bruttoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).BeginInit();
            this.SuspendLayout();
            // 
            // definicjaEdit
            // 
            this.definicjaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu Light", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.definicjaEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // pozycjeGrid
            // 
            this.pozycjeGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.centtoItem,
            this.vatItem,
            this.bruttoItem,
            this.stawkaVatItem});
            // 
            // pozycjeView
            // 
            this.pozycjeView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.HeaderPanel.Options.UseFont = true;
            this.pozycjeView.Appearance.Row.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pozycjeView.Appearance.Row.Options.UseFont = true;
            this.pozycjeView.OptionsView.ShowFooter = true;
            this.pozycjeView.OptionsView.ShowGroupPanel = false;
            // 
            // centtoItem
            // 
            this.centtoItem.Mask.EditMask = "f2";
            this.centtoItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.centtoItem.Mask.UseMaskAsDisplayFormat = true;
            // 
            // vatItem
            // 
            this.vatItem.Mask.EditMask = "f2";
            this.vatItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.vatItem.Mask.UseMaskAsDisplayFormat = true;
            // 
            // bruttoItem
            // 
            this.bruttoItem.Mask.EditMask = "f2";
            this.bruttoItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.bruttoItem.Mask.UseMaskAsDisplayFormat = true;
            // 
            // EnovaZakupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EnovaZakupControl";
            ((System.ComponentModel.ISupportInitialize)(this.definicjaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.centtoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bruttoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
