/*
 * Shows one question item as a wizard page: its text goes in a label, and up to five answers go in
 * check boxes, with a box hidden when its answer text is empty. The constructor builds the
 * controls, attaches one shared click handler to every box, and then assigns the item through the
 * Pytanie property. When TestJednokrotnegoWyboru is true, the click handler keeps at most one box
 * checked. Callers read the checked boxes with GetCheckState, or compare them with the item's
 * Poprawna flags through IsPoprawnie.
 */
using System;
using System.Windows.Forms;
using Meltalix.Lang;
using Meltalix.Business;
using Meltalix.Business.Items;
using DevExpress.XtraEditors;
using Aml.Items;

namespace Aml.View.Controls
{
    public class CustomWizardPage : DevExpress.XtraWizard.WizardPage
    {
        #region Private members

        DevExpress.XtraEditors.LabelControl LabelPytanie;
        public DevExpress.XtraEditors.CheckEdit Odpowiedz1;
        public DevExpress.XtraEditors.CheckEdit Odpowiedz2;
        public DevExpress.XtraEditors.CheckEdit Odpowiedz3;
        public DevExpress.XtraEditors.CheckEdit Odpowiedz4;
        public DevExpress.XtraEditors.CheckEdit Odpowiedz5;

        private PytanieItem pytanie;

        public Boolean TestJednokrotnegoWyboru { get; set; }

        #endregion

        #region Private methods

        /// <summary>
        /// Saves the clicked box's Checked value as it is when the handler runs. In single-choice
        /// mode it then clears every box and writes the saved value back. For example, if box 2 is
        /// checked and box 4 is clicked, all five are cleared and only box 4 gets its saved state
        /// again.
        /// </summary>
        void Odpowiedz_Click(object sender, EventArgs e)
        {
            Boolean keep = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;

            // Clearing happens only if some box is checked and single-choice mode is on. In
            // multi-choice mode the handler writes back the same value it read.
            if (IsAnyoneAnswerChecked() && TestJednokrotnegoWyboru)
            {
                UncheckAllAnswer();
            }

            ((DevExpress.XtraEditors.CheckEdit)sender).Checked = keep;
        }

        Boolean IsAnyoneAnswerChecked()
        {
            if (Odpowiedz1.Checked || Odpowiedz2.Checked || Odpowiedz3.Checked || Odpowiedz4.Checked || Odpowiedz5.Checked)
            {
                return true;
            }

            return false;
        }

        void UncheckAllAnswer()
        {
            Odpowiedz1.Checked = false;
            Odpowiedz2.Checked = false;
            Odpowiedz3.Checked = false;
            Odpowiedz4.Checked = false;
            Odpowiedz5.Checked = false;
        }

        #endregion

        #region Public methods

        public PytanieItem Pytanie
        {
            get
            {
                return pytanie;
            }
            set
            {
                pytanie = value;

                // The setter reads members of value right away, so it needs a non-null item.
                LabelPytanie.Text = pytanie.Tresc;

                // A box is shown only when its answer string is not null or empty. A hidden box
                // keeps whatever Checked state it has, and the IsPoprawnie overloads still compare
                // it.
                Odpowiedz1.Visible = !String.IsNullOrEmpty(pytanie.Odpowiedz1);
                // The caption drops every "@" and "#" from the answer text.
                Odpowiedz1.Text = pytanie.Odpowiedz1.Replace("@", "").Replace("#", "");

                Odpowiedz2.Visible = !String.IsNullOrEmpty(pytanie.Odpowiedz2);
                Odpowiedz2.Text = pytanie.Odpowiedz2.Replace("@", "").Replace("#", "");

                Odpowiedz3.Visible = !String.IsNullOrEmpty(pytanie.Odpowiedz3);
                Odpowiedz3.Text = pytanie.Odpowiedz3.Replace("@", "").Replace("#", "");

                Odpowiedz4.Visible = !String.IsNullOrEmpty(pytanie.Odpowiedz4);
                Odpowiedz4.Text = pytanie.Odpowiedz4.Replace("@", "").Replace("#", "");

                Odpowiedz5.Visible = !String.IsNullOrEmpty(pytanie.Odpowiedz5);
                Odpowiedz5.Text = pytanie.Odpowiedz5.Replace("@", "").Replace("#", "");
            }
        }

        public Boolean GetCheckState(Int32 odpowiedz)
        {
            Boolean result = false;

            // Indexes 1 to 5 map to the five boxes. Any other index falls through and returns
            // false.
            switch (odpowiedz)
            {
                case 1:
                    result = Odpowiedz1.Checked;
                    break;
                case 2:
                    result = Odpowiedz2.Checked;
                    break;
                case 3:
                    result = Odpowiedz3.Checked;
                    break;
                case 4:
                    result = Odpowiedz4.Checked;
                    break;
                case 5:
                    result = Odpowiedz5.Checked;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns true only if all five boxes match their Poprawna flags exactly, so both a
        /// missing tick and an extra tick fail. If Poprawna1 and Poprawna3 are true, checking boxes
        /// 1 and 3 returns true, and also checking box 2 returns false.
        /// </summary>
        public Boolean IsPoprawnie()
        {
            if (Odpowiedz1.Checked != pytanie.Poprawna1)
            {
                return false;
            }

            if (Odpowiedz2.Checked != pytanie.Poprawna2)
            {
                return false;
            }

            if (Odpowiedz3.Checked != pytanie.Poprawna3)
            {
                return false;
            }

            if (Odpowiedz4.Checked != pytanie.Poprawna4)
            {
                return false;
            }

            if (Odpowiedz5.Checked != pytanie.Poprawna5)
            {
                return false;
            }


            return true;
        }

        public Boolean IsPoprawnie(Int32 pAnswerIndex)
        {
            // Starts as true, so an index outside 1 to 5 counts as correct, while GetCheckState
            // returns false for the same index.
            Boolean result = true;

            switch (pAnswerIndex)
            {
                case 1:
                    if (Odpowiedz1.Checked != pytanie.Poprawna1)
                    {
                        result = false;
                    }
                    break;
                case 2:
                    if (Odpowiedz2.Checked != pytanie.Poprawna2)
                    {
                        result = false;
                    }
                    break;
                case 3:
                    if (Odpowiedz3.Checked != pytanie.Poprawna3)
                    {
                        result = false;
                    }
                    break;
                case 4:
                    if (Odpowiedz4.Checked != pytanie.Poprawna4)
                    {
                        result = false;
                    }
                    break;
                case 5:
                    if (Odpowiedz5.Checked != pytanie.Poprawna5)
                    {
                        result = false;
                    }
                    break;
            }

            return result;
        }

        #endregion

        #region Designer

        /// <summary>
        /// BeginInit and EndInit bracket the check box property setup. SuspendLayout and
        /// ResumeLayout keep the layout from being recalculated during the build.
        /// </summary>
        void InitializeComponent()
        {
            this.LabelPytanie = new DevExpress.XtraEditors.LabelControl();
            this.Odpowiedz1 = new DevExpress.XtraEditors.CheckEdit();
            this.Odpowiedz2 = new DevExpress.XtraEditors.CheckEdit();
            this.Odpowiedz3 = new DevExpress.XtraEditors.CheckEdit();
            this.Odpowiedz4 = new DevExpress.XtraEditors.CheckEdit();
            this.Odpowiedz5 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz5.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelPytanie
            // 
            this.LabelPytanie.Appearance.Font = new System.Drawing.Font("Ubuntu Medium", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LabelPytanie.Appearance.Options.UseFont = true;
            this.LabelPytanie.Appearance.Options.UseTextOptions = true;
            this.LabelPytanie.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LabelPytanie.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LabelPytanie.Location = new System.Drawing.Point(5, 3);
            this.LabelPytanie.Name = "LabelPytanie";
            this.LabelPytanie.Size = new System.Drawing.Size(618, 78);
            this.LabelPytanie.TabIndex = 0;
            this.LabelPytanie.Text = "Pytanie";
            // 
            // Odpowiedz1
            // 
            this.Odpowiedz1.AutoSizeInLayoutControl = true;
            this.Odpowiedz1.Location = new System.Drawing.Point(3, 86);
            this.Odpowiedz1.Name = "Odpowiedz1";
            this.Odpowiedz1.Properties.AllowFocused = false;
            this.Odpowiedz1.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz1.Properties.Appearance.Options.UseFont = true;
            this.Odpowiedz1.Properties.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz1.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz1.Properties.AutoHeight = false;
            this.Odpowiedz1.Properties.Caption = "Odpowiedz1";
            this.Odpowiedz1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.Odpowiedz1.Size = new System.Drawing.Size(620, 50);
            this.Odpowiedz1.TabIndex = 1;
            // 
            // Odpowiedz2
            // 
            this.Odpowiedz2.Location = new System.Drawing.Point(3, 134);
            this.Odpowiedz2.Name = "Odpowiedz2";
            this.Odpowiedz2.Properties.AllowFocused = false;
            this.Odpowiedz2.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz2.Properties.Appearance.Options.UseFont = true;
            this.Odpowiedz2.Properties.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz2.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz2.Properties.AutoHeight = false;
            this.Odpowiedz2.Properties.Caption = "Odpowiedz2";
            this.Odpowiedz2.Size = new System.Drawing.Size(620, 50);
            this.Odpowiedz2.TabIndex = 2;
            // 
            // Odpowiedz3
            // 
            this.Odpowiedz3.Location = new System.Drawing.Point(3, 182);
            this.Odpowiedz3.Name = "Odpowiedz3";
            this.Odpowiedz3.Properties.AllowFocused = false;
            this.Odpowiedz3.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz3.Properties.Appearance.Options.UseFont = true;
            this.Odpowiedz3.Properties.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz3.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz3.Properties.AutoHeight = false;
            this.Odpowiedz3.Properties.Caption = "Odpowiedz3";
            this.Odpowiedz3.Size = new System.Drawing.Size(620, 50);
            this.Odpowiedz3.TabIndex = 3;
            // 
            // Odpowiedz4
            // 
            this.Odpowiedz4.Location = new System.Drawing.Point(3, 230);
            this.Odpowiedz4.Name = "Odpowiedz4";
            this.Odpowiedz4.Properties.AllowFocused = false;
            this.Odpowiedz4.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz4.Properties.Appearance.Options.UseFont = true;
            this.Odpowiedz4.Properties.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz4.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz4.Properties.AutoHeight = false;
            this.Odpowiedz4.Properties.Caption = "Odpowiedz4";
            this.Odpowiedz4.Size = new System.Drawing.Size(620, 50);
            this.Odpowiedz4.TabIndex = 4;
            // 
            // Odpowiedz5
            // 
            this.Odpowiedz5.Location = new System.Drawing.Point(3, 278);
            this.Odpowiedz5.Name = "Odpowiedz5";
            this.Odpowiedz5.Properties.AllowFocused = false;
            this.Odpowiedz5.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz5.Properties.Appearance.Options.UseFont = true;
            this.Odpowiedz5.Properties.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz5.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz5.Properties.AutoHeight = false;
            this.Odpowiedz5.Properties.Caption = "Odpowiedz5";
            this.Odpowiedz5.Size = new System.Drawing.Size(620, 50);
            this.Odpowiedz5.TabIndex = 5;
            // 
            // CustomWizardPage
            // 
            this.Controls.Add(this.LabelPytanie);
            this.Controls.Add(this.Odpowiedz1);
            this.Controls.Add(this.Odpowiedz2);
            this.Controls.Add(this.Odpowiedz3);
            this.Controls.Add(this.Odpowiedz4);
            this.Controls.Add(this.Odpowiedz5);
            this.Text = "Test jednookrotnego lub wielokrotnego wyboru, nie ograniczony czasowo";
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Odpowiedz5.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        #region Constructor

        public CustomWizardPage(PytanieItem pPytanie)
        {
            // Must run before the click handlers and the Pytanie assignment, because both use the
            // controls this creates.
            InitializeComponent();

            this.Odpowiedz1.Click += new EventHandler(Odpowiedz_Click);
            this.Odpowiedz2.Click += new EventHandler(Odpowiedz_Click);
            this.Odpowiedz3.Click += new EventHandler(Odpowiedz_Click);
            this.Odpowiedz4.Click += new EventHandler(Odpowiedz_Click);
            this.Odpowiedz5.Click += new EventHandler(Odpowiedz_Click);

            this.Pytanie = pPytanie;
        }

        #endregion
    }
}
