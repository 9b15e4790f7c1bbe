/*
 * Collects a name and a subtitle for a new category and saves them as an sl_Kategoria row in the
 * accounting program's database. The row's key comes from insert.GetPrimaryKey, not from the
 * database. OnOkClick validates the form through CheckForm and saves the row. Only after the save
 * succeeds does it set IdKat, mark the dialog OK and append a matching entry to
 * insert.KategorieList. A failure is logged and shown, and the dialog is not marked OK.
 */
using Common.Core;
using Common.Insert.DB.V173;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Meltalix.DB;
using Meltalix.Lang;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Insert.Dialogs
{
    /// <summary>
    /// Dialog dodawania kategorii w skanach.
    /// </summary>
    public class AddKategoriaDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Program księgowy.
        /// </summary>
        private readonly InsertClass insert;

        private System.ComponentModel.IContainer components;
        private TextEdit nazwaEdit;
        private TextEdit podtytulEdit;
        private LayoutControl layoutControl2;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Identyfikator dodanej kategorii.
        /// </summary>
        public int IdKat { get; private set; }

        /// <summary>
        /// Inicjalizacja dialogu.
        /// </summary>
        /// <param name="insert"><see cref="InsertClass"/></param>
        public AddKategoriaDialog(InsertClass insert)
        {
            this.insert = insert;
            InitializeComponent();
        }

        /// <summary>
        /// Sprawdzenie formularza.
        /// </summary>
        /// <returns>Status ok.</returns>
        private bool CheckForm()
        {
            // IsNullOrEmpty lets a name made only of spaces through. An empty name gets an error
            // icon on the field, and returning false stops OnOkClick before any database work.
            if (string.IsNullOrEmpty(nazwaEdit.Text))
            {
                m_ErrorProvider.SetError(nazwaEdit, MainLang.select_category_name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Kliknięto przycisk ok.
        /// </summary>
        protected override void OnOkClick()
        {
            // The base handler runs before validation, so it runs even when the name is empty.
            base.OnOkClick();
            if (!CheckForm()) return;
            try
            {
                using (var db = new Entities(insert.ConnectionString))
                {
                    string id = "sl_Kategoria";
                    // The key is fetched by table name and assigned explicitly. The same value
                    // becomes IdKat and the list entry's ID.
                    int pk = insert.GetPrimaryKey(id);
                    var kat = new sl_Kategoria();
                    kat.kat_Id = pk;
                    kat.kat_Nazwa = nazwaEdit.Text;
                    kat.kat_Podtytul = podtytulEdit.Text;
                    kat.kat_Typ = 2;
                    db.sl_Kategoria.Add(kat);
                    db.SaveChanges();
                    // IdKat is only assigned after SaveChanges returns, so callers see it only for
                    // a stored row.
                    IdKat = kat.kat_Id;
                    DialogResult = DialogResult.OK;
                    CreateKategory(kat);
                }
            }
            catch (Exception ex)
            {
                // Errors from the key lookup, the insert or the list update all land here.
                ErrorsLog.AddErrorLog(ex);
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Dodanie kategorii do listy.
        /// </summary>
        /// <param name="kat">Dane kategorii.</param>
        private void CreateKategory(sl_Kategoria kat)
        {
            // Keeps the in-memory category list in step with the new row without reloading it. The
            // name goes into Kod and the subtitle into Opis.
            Meltalix.Data.Items.KategoriaKodOpisClass k = new Meltalix.Data.Items.KategoriaKodOpisClass();
            k.ID = kat.kat_Id;
            k.Kod = kat.kat_Nazwa;
            k.Opis = kat.kat_Podtytul;
            insert.KategorieList.Add(k);
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base dialog's
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this sets the input limits: the name is capped at 50 characters and
        /// the subtitle at 60.
        /// </summary>
        private void InitializeComponent()
        {
            this.nazwaEdit = new TextEdit();
            this.podtytulEdit = new TextEdit();
            this.layoutControl2 = new LayoutControl();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.podtytulEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.layoutControl2);
            this.mainPanel.Size = new Size(419, 93);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Margin = new Padding(4, 4, 4, 4);
            this.ribbonControl1.Size = new Size(443, 32);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // nazwaEdit
            // 
            this.nazwaEdit.Location = new Point(67, 12);
            this.nazwaEdit.Margin = new Padding(4, 4, 4, 4);
            this.nazwaEdit.Name = "nazwaEdit";
            this.nazwaEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.nazwaEdit.Properties.Appearance.Options.UseFont = true;
            this.nazwaEdit.Properties.MaxLength = 50;
            this.nazwaEdit.Size = new Size(340, 24);
            this.nazwaEdit.StyleController = this.layoutControl2;
            this.nazwaEdit.TabIndex = 2;
            // 
            // podtytulEdit
            // 
            this.podtytulEdit.Location = new Point(67, 40);
            this.podtytulEdit.Margin = new Padding(4, 4, 4, 4);
            this.podtytulEdit.Name = "podtytulEdit";
            this.podtytulEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.podtytulEdit.Properties.Appearance.Options.UseFont = true;
            this.podtytulEdit.Properties.MaxLength = 60;
            this.podtytulEdit.Size = new Size(340, 24);
            this.podtytulEdit.StyleController = this.layoutControl2;
            this.podtytulEdit.TabIndex = 4;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.podtytulEdit);
            this.layoutControl2.Controls.Add(this.nazwaEdit);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Location = new Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new Size(419, 93);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Font = new Font("Ubuntu Light", 8.999999F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new Size(419, 93);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.nazwaEdit;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(399, 28);
            this.layoutControlItem1.Text = "Nazwa:";
            this.layoutControlItem1.TextSize = new Size(51, 17);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.podtytulEdit;
            this.layoutControlItem2.Location = new Point(0, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(399, 45);
            this.layoutControlItem2.Text = "Podtytuł:";
            this.layoutControlItem2.TextSize = new Size(51, 17);
            // 
            // AddKategoriaDialog
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(443, 205);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "AddKategoriaDialog";
            this.Text = "Dodaj kategorie";
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.podtytulEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
