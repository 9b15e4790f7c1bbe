namespace Common.Scan.View.ViewControl.Enova
{
    using System.Linq;
    using Common.Scan.View.ViewControl;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class EnovaSprzedazControl : BaseEnovaControl
    {
        public EnovaSprzedazControl(FkViewParams p)
            : base(p)
        {
        }

        private IContainer components = null;

        public override void LoadDataSources()
        {
            base.LoadDataSources();

            kodyJpkInput.SetKodyJpkSource(((Meltalix.Business.Items.ProgramFkBase)Enova).GetKodyJpkByType(Common.Enums.TypRejestru.Sprzedaz));

            definicjaEdit.Properties.DataSource = Enova.DefinicjeDokSprzedaz;
            definicjaEdit.Properties.ForceInitialize();
            var d = Enova.DefinicjeDokSprzedaz.FirstOrDefault(q => (bool)q.Wartosc);
            if (d != null)
                definicjaEdit.EditValue = d.Kod;

            SetTypDocument(Common.Enums.TypRejestru.Sprzedaz);

            SetOpisySource(Enova.OpisySprzedaz);

            SetRodzajSource(Enova.RodzajSprzedaz);
            SetPowstanieObowSource(Enova.DefinicjePowstaniaObowSprzedaz, "Standard");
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
