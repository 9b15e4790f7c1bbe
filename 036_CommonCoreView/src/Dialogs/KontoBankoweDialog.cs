/*
 * Collects one bank account: its number, its bank name and a default flag. IsFormValid marks each
 * empty text field on the error provider. KontoBankowe packs the three editor values into a new
 * KontoBankoweItem for the caller to read after OK.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Common.UI.Dialogs;
using DevExpress.XtraLayout;
using Meltalix.Data.Items;

namespace Common.Core.View.Dialogs
{
    public class KontoBankoweDialog : BaseOkCancelDialog
    {
        private IContainer components;
        private LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckEdit domyslneCheck;
        private DevExpress.XtraEditors.TextEdit bankEdit;
        private DevExpress.XtraEditors.TextEdit numerEdit;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;

        /// <summary>
        /// Builds a fresh item from the editors on every read, so each read gives a separate
        /// instance and later edits to a returned object do not touch the dialog.
        /// </summary>
        public KontoBankoweItem KontoBankowe => new KontoBankoweItem()
        {
            Bank = bankEdit.Text,
            Domyslne = domyslneCheck.Checked,
            Numer = numerEdit.Text
        };

        public KontoBankoweDialog()
        {
            InitializeComponent();
        }

        protected override bool IsFormValid()
        {
            // Clearing first drops marks left by an earlier check, so a field fixed since then no
            // longer counts toward HasErrors.
            m_ErrorProvider.ClearErrors();

            if (string.IsNullOrEmpty(bankEdit.Text))
            {
                m_ErrorProvider.SetError(bankEdit, "Wpisz nazwę banku");
            }

            if (string.IsNullOrEmpty(numerEdit.Text))
            {
                m_ErrorProvider.SetError(numerEdit, "Wpisz numer rachunku");
            }

            // Both checks run before this return, so an empty number and an empty bank are flagged
            // together. For example, filling only the bank gives one error on numerEdit and
            // returns false.
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();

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
            layoutControl2 = new LayoutControl();
            layoutControlGroup2 = new LayoutControlGroup();
            numerEdit = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            bankEdit = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem2 = new LayoutControlItem();
            domyslneCheck = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem3 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)mainPanel).BeginInit();
            mainPanel.SuspendLayout();
            m_ErrorProvider.BeginInit();
            ribbonControl1.BeginInit();
            layoutControl2.BeginInit();
            layoutControl2.SuspendLayout();
            layoutControlGroup2.BeginInit();
            numerEdit.Properties.BeginInit();
            layoutControlItem1.BeginInit();
            emptySpaceItem1.BeginInit();
            bankEdit.Properties.BeginInit();
            layoutControlItem2.BeginInit();
            domyslneCheck.Properties.BeginInit();
            layoutControlItem3.BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(layoutControl2);
            mainPanel.Size = new System.Drawing.Size(508, 127);
            // 
            // ribbonControl1
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Size = new System.Drawing.Size(532, 32);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(domyslneCheck);
            layoutControl2.Controls.Add(bankEdit);
            layoutControl2.Controls.Add(numerEdit);
            layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl2.Location = new System.Drawing.Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new System.Drawing.Size(508, 127);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, emptySpaceItem1, layoutControlItem2, layoutControlItem3 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(508, 127);
            layoutControlGroup2.TextVisible = false;
            // 
            // numerEdit
            // 
            numerEdit.Location = new System.Drawing.Point(91, 12);
            numerEdit.MenuManager = ribbonControl1;
            numerEdit.Name = "numerEdit";
            numerEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            numerEdit.Properties.Appearance.Options.UseFont = true;
            numerEdit.Size = new System.Drawing.Size(405, 24);
            numerEdit.StyleController = layoutControl2;
            numerEdit.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = numerEdit;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(488, 28);
            layoutControlItem1.Text = "Numer konta:";
            layoutControlItem1.TextSize = new System.Drawing.Size(75, 17);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 81);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(488, 26);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // bankEdit
            // 
            bankEdit.Location = new System.Drawing.Point(91, 40);
            bankEdit.MenuManager = ribbonControl1;
            bankEdit.Name = "bankEdit";
            bankEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            bankEdit.Properties.Appearance.Options.UseFont = true;
            bankEdit.Size = new System.Drawing.Size(405, 24);
            bankEdit.StyleController = layoutControl2;
            bankEdit.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = bankEdit;
            layoutControlItem2.Location = new System.Drawing.Point(0, 28);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(488, 28);
            layoutControlItem2.Text = "Bank:";
            layoutControlItem2.TextSize = new System.Drawing.Size(75, 17);
            // 
            // domyslneCheck
            // 
            domyslneCheck.Location = new System.Drawing.Point(12, 68);
            domyslneCheck.MenuManager = ribbonControl1;
            domyslneCheck.Name = "domyslneCheck";
            domyslneCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            domyslneCheck.Properties.Appearance.Options.UseFont = true;
            domyslneCheck.Properties.Caption = "Domyślne";
            domyslneCheck.Size = new System.Drawing.Size(484, 21);
            domyslneCheck.StyleController = layoutControl2;
            domyslneCheck.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = domyslneCheck;
            layoutControlItem3.Location = new System.Drawing.Point(0, 56);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(488, 25);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // KontoBankoweDialog
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(532, 239);
            Name = "KontoBankoweDialog";
            Text = "Konto bankowe";
            ((System.ComponentModel.ISupportInitialize)mainPanel).EndInit();
            mainPanel.ResumeLayout(false);
            m_ErrorProvider.EndInit();
            ribbonControl1.EndInit();
            layoutControl2.EndInit();
            layoutControl2.ResumeLayout(false);
            layoutControlGroup2.EndInit();
            numerEdit.Properties.EndInit();
            layoutControlItem1.EndInit();
            emptySpaceItem1.EndInit();
            bankEdit.Properties.EndInit();
            layoutControlItem2.EndInit();
            domyslneCheck.Properties.EndInit();
            layoutControlItem3.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
