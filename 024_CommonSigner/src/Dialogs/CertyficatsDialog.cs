/*
 * Shows the current user's personal certificates in a grid and lets the user pick one. The
 * constructor builds the controls, the Load event fills the binding source with one CertItem per
 * certificate, and clicking "Wybierz" closes the dialog with OK once a row is selected. The caller
 * then reads WybranyCert, which carries the certificate object itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Common.Signer.Dialogs
{
    /// <summary>
    /// Formatka do wyboru certyfikatu do podpisania dokumentu
    /// </summary>
    public class CertyficatsDialog : XtraForm{
        /// <summary>
        /// Zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Projektant kontrolki PanelControl1 - kontrolka DX panel od przyciskow
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Projektant kontrolki okButton - przycisk akceptujacy wybor certyfikatu
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton okButton;
        /// <summary>
        /// Projektant kontrolki certsGrid - lista certyfikatow
        /// </summary>
        private DevExpress.XtraGrid.GridControl certsGrid;
        /// <summary>
        /// Projektant kontrolki certsView - widok listy certyfikatow
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView certsView;
        /// <summary>
        /// Projektant kolumny colNazwa
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colNazwa;
        /// <summary>
        /// Projektant kolumny colWydanyPrzez
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colWydanyPrzez;
        /// <summary>
        /// Projektant kolumny colDataWystawienia
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDataWystawienia;
        /// <summary>
        /// Projektant kolumny colDataWygasniecia
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDataWygasniecia;
        /// <summary>
        /// Projektant kolumny colSHA1
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSHA1;
        /// <summary>
        /// Projektant zbinodwania certItemBindingSource
        /// </summary>
        private BindingSource certItemBindingSource;

        /// <summary>
        /// Wybrany certyfikat
        /// </summary>
        public CertItem WybranyCert{
            // Reads the focused grid row; null when no row has focus.
            get { return certsView.GetFocusedRow() as CertItem; }
        }

        /// <summary>
        /// Konstruktor formatki
        /// </summary>
        public CertyficatsDialog() {
            // Creates certItemBindingSource, which LoadCerts needs before it runs.
            InitializeComponent();
        }

        /// <summary>
        /// Metoda ladujaca certyfikaty z Windows Store
        /// </summary>
        private void LoadCerts(){
            // Opens the personal ("My") store of the current user, read-only, so certificates can
            // be listed but not changed.
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            foreach (X509Certificate2 cert in store.Certificates){
                CertItem item = new CertItem();
                // With false, GetNameInfo reads the subject's simple name.
                item.Nazwa = cert.GetNameInfo(X509NameType.SimpleName, false);
                // With true, the same call reads the issuer's name instead.
                item.WydanyPrzez = cert.GetNameInfo(X509NameType.SimpleName, true);
                // Dates are stored as framework-formatted text, so the grid shows them as strings,
                // not DateTime values.
                item.DataWystawienia = cert.GetEffectiveDateString();
                item.DataWygasniecia = cert.GetExpirationDateString();
                // Hex thumbprint, shown in the SHA1 column.
                item.SHA1 = cert.GetCertHashString();
                // Keeps the certificate itself so the caller can sign with it after the dialog
                // closes.
                item.Certyfikat = cert;
                // The binding source is typed to CertItem, so each Add appears as a new grid row.
                certItemBindingSource.Add(item);
            }
        }
        /// <summary>
        /// Metoda formatki wywolywana przy zaladowaniu formatki
        /// </summary>
        private void CertyficatsDialog_Load(object sender, EventArgs e){
            // Runs on Load, after InitializeComponent has built the grid and binding source.
            LoadCerts();
        }
        /// <summary>
        /// Metoda formatki wywolywana przy kliknieciu przycisku "Wybierz"
        /// </summary>
        private void okButton_Click(object sender, EventArgs e){
            // With an empty store or no selection, a message is shown and the dialog stays open.
            if (certsView.SelectedRowsCount == 0){
                XtraMessageBox.Show("Wybierz certyfikat", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing){
            // Disposes the designer container only on an explicit Dispose, not from the finalizer.
            if (disposing && components != null){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Inicjacja kontrolek formatki.
        /// </summary>
        private void InitializeComponent(){
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.certsGrid = new DevExpress.XtraGrid.GridControl();
            this.certsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWydanyPrzez = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataWystawienia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataWygasniecia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSHA1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.certItemBindingSource = new System.Windows.Forms.BindingSource();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.certsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.okButton);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 212);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(637, 43);
            this.panelControl1.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(523, 10);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(102, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Wybierz";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // certsGrid
            // 
            this.certsGrid.DataSource = this.certItemBindingSource;
            this.certsGrid.Location = new System.Drawing.Point(13, 13);
            this.certsGrid.MainView = this.certsView;
            this.certsGrid.Name = "certsGrid";
            this.certsGrid.Size = new System.Drawing.Size(612, 193);
            this.certsGrid.TabIndex = 1;
            this.certsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.certsView});
            // 
            // certsView
            // 
            this.certsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNazwa,
            this.colWydanyPrzez,
            this.colDataWystawienia,
            this.colDataWygasniecia,
            this.colSHA1});
            this.certsView.GridControl = this.certsGrid;
            this.certsView.Name = "certsView";
            this.certsView.OptionsView.ShowGroupPanel = false;
            // 
            // colNazwa
            // 
            this.colNazwa.FieldName = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.OptionsColumn.AllowEdit = false;
            this.colNazwa.OptionsColumn.ReadOnly = true;
            this.colNazwa.Visible = true;
            this.colNazwa.VisibleIndex = 0;
            // 
            // colWydanyPrzez
            // 
            this.colWydanyPrzez.Caption = "Wydany przez";
            this.colWydanyPrzez.FieldName = "WydanyPrzez";
            this.colWydanyPrzez.Name = "colWydanyPrzez";
            this.colWydanyPrzez.OptionsColumn.AllowEdit = false;
            this.colWydanyPrzez.OptionsColumn.ReadOnly = true;
            this.colWydanyPrzez.Visible = true;
            this.colWydanyPrzez.VisibleIndex = 1;
            // 
            // colDataWystawienia
            // 
            this.colDataWystawienia.Caption = "Data wystawienia";
            this.colDataWystawienia.FieldName = "DataWystawienia";
            this.colDataWystawienia.Name = "colDataWystawienia";
            this.colDataWystawienia.OptionsColumn.AllowEdit = false;
            this.colDataWystawienia.OptionsColumn.ReadOnly = true;
            this.colDataWystawienia.Visible = true;
            this.colDataWystawienia.VisibleIndex = 2;
            // 
            // colDataWygasniecia
            // 
            this.colDataWygasniecia.Caption = "Data wygaśnięcia";
            this.colDataWygasniecia.FieldName = "DataWygasniecia";
            this.colDataWygasniecia.Name = "colDataWygasniecia";
            this.colDataWygasniecia.OptionsColumn.AllowEdit = false;
            this.colDataWygasniecia.OptionsColumn.ReadOnly = true;
            this.colDataWygasniecia.Visible = true;
            this.colDataWygasniecia.VisibleIndex = 3;
            // 
            // colSHA1
            // 
            this.colSHA1.Caption = "SHA1";
            this.colSHA1.FieldName = "SHA1";
            this.colSHA1.Name = "colSHA1";
            this.colSHA1.OptionsColumn.AllowEdit = false;
            this.colSHA1.OptionsColumn.ReadOnly = true;
            this.colSHA1.Visible = true;
            this.colSHA1.VisibleIndex = 4;
            // 
            // certItemBindingSource
            // 
            this.certItemBindingSource.DataSource = typeof(Common.Signer.CertItem);
            // 
            // CertyficatsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 255);
            this.Controls.Add(this.certsGrid);
            this.Controls.Add(this.panelControl1);
            this.Name = "CertyficatsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lista certyfikatów";
            this.Load += new System.EventHandler(this.CertyficatsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.certsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certItemBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
