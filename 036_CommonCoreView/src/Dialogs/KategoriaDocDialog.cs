/*
 * Shows a document-category picker with three fixed combo entries. The choice is read back through
 * Kategoria once the dialog returns OK.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Lang;

namespace Common.Core.View.Dialogs
{
    public class KategoriaDocDialog : BaseOkCancelDialog
    {
        private IContainer components;
        private GroupControl groupControl1;
        private ComboBoxEdit kategoriaEdit;

        /// <summary>
        /// Reads the editor text at the moment of the call, so it reflects whatever the box holds
        /// then rather than a saved copy.
        /// </summary>
        public string Kategoria => kategoriaEdit.Text;

        public KategoriaDocDialog()
        {
            InitializeComponent();
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();

            // An empty choice shows a notice and returns before DialogResult is set, so this path
            // does not report OK.
            if (string.IsNullOrEmpty(kategoriaEdit.Text))
            {
                CommonDialogs.MessageBoxInfo(MainLang.select_category_name);
                return;
            }

            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KategoriaDocDialog));
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            kategoriaEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
            mainPanel.SuspendLayout();
            m_ErrorProvider.BeginInit();
            ribbonControl1.BeginInit();
            groupControl1.BeginInit();
            groupControl1.SuspendLayout();
            kategoriaEdit.Properties.BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(groupControl1);
            mainPanel.Size = new System.Drawing.Size(487, 141);
            // 
            // ribbonControl1
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Margin = new System.Windows.Forms.Padding(4);
            ribbonControl1.OptionsMenuMinWidth = 440;
            ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            ribbonControl1.SearchEditItem.EditWidth = 150;
            ribbonControl1.SearchEditItem.Id = -5000;
            ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.Size = new System.Drawing.Size(511, 37);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(kategoriaEdit);
            groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl1.Location = new System.Drawing.Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(487, 141);
            groupControl1.TabIndex = 2;
            groupControl1.Text = "Kategoria";
            // 
            // kategoriaEdit
            // 
            kategoriaEdit.Location = new System.Drawing.Point(27, 40);
            kategoriaEdit.Name = "kategoriaEdit";
            kategoriaEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            kategoriaEdit.Properties.Appearance.Options.UseFont = true;
            kategoriaEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            kategoriaEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            kategoriaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            kategoriaEdit.Properties.Items.AddRange(new object[] { "handlowe(umowy, pełnomocnictwa, zawiadomienia)", "urzędowe(sprawy, wezwania)", "inne" });
            kategoriaEdit.Size = new System.Drawing.Size(311, 24);
            kategoriaEdit.TabIndex = 0;
            // 
            // KategoriaDocDialog
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(511, 258);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("KategoriaDocDialog.IconOptions.Icon")));
            IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("KategoriaDocDialog.IconOptions.Image")));
            Margin = new System.Windows.Forms.Padding(4);
            Name = "KategoriaDocDialog";
            Text = "Wybierz kategorię";
            ((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
            mainPanel.ResumeLayout(false);
            m_ErrorProvider.EndInit();
            ribbonControl1.EndInit();
            groupControl1.EndInit();
            groupControl1.ResumeLayout(false);
            kategoriaEdit.Properties.EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
