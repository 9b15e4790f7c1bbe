/*
 * Shows one test question after it has been answered: the question text, up to five answer rows
 * labelled a. to e., and a points label beneath them. Callers switch rows on or off through the
 * Odpowiedz{n}Enabled properties. Those setters also move the points label below the last visible
 * row, using the running offset kept in answerSize. The answer text setters read the correctness
 * flag and the check state from Page, so Page must be assigned before any of them runs. Each text
 * setter then styles its row through GetFont and colours it green when the answer is correct.
 * Poprawnie sets the points label to 1 or 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;

namespace Aml.View.Controls
{
    /// <summary>
    /// Kontrolka zawierającane opisy odpowiedzi w testach oraz odpowied
    /// </summary>
    public class TestResultView : XtraUserControl
    {
        #region Fields

        /// <summary>
        /// Running vertical position for the points label. Each enable setter that takes its else
        /// branch adds to it, and nothing resets it, so setting the enable properties again keeps
        /// pushing the label further down.
        /// </summary>
        private int answerSize;
        private bool poprawnie;

        #endregion

        #region Constructors

        public TestResultView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it works on the designer-created panels. It
            // leaves every answer row hidden and the points label at row a's position.
            SetRuntimeProperties();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Supplies Pytanie.PoprawnaN and GetCheckState(n) to the answer text setters, which
        /// dereference it without a null check.
        /// </summary>
        public CustomWizardPage Page { get; set; }

        /// <summary>
        /// Czy odpowiedź jest poprawna
        /// </summary>
        public bool Poprawnie
        {
            get => poprawnie;
            set
            {
                poprawnie = value;
                // The point value comes from the literal 1 or 0, giving "Punktów: 1" or "Punktów:
                // 0".
                LabelPkt.Text = Poprawnie
                    ? $"Punktów: {1}"
                    : $"Punktów: {0}";
            }
        }

        /// <summary>
        /// Włączenie/wyłączenie odpowiedzi nr 1
        /// </summary>
        public bool Odpowiedz1Enabled
        {
            get => Odpowiedz1.Enabled;
            set
            {
                Odpowiedz1.Enabled = value;
                Odpowiedz1.Visible = value;

                // If this row and every later row are off, the points label takes this row's
                // place. Otherwise the offset grows, whether this row is on or is merely followed
                // by an enabled row. Row a also adds its own Y, so with designer sizes the offset
                // is 48 + 43 + 8 = 99 and the label lands at (15, 99).
                if (!value && !Odpowiedz5Enabled && !Odpowiedz4Enabled && !Odpowiedz3Enabled && !Odpowiedz2Enabled)
                    LabelPkt.Location = Odpowiedz1.Location;
                else
                {
                    answerSize += Odpowiedz1.Size.Height + Odpowiedz1.Location.Y + 8;
                    LabelPkt.Location = new Point(15, answerSize);
                }
            }
        }

        /// <summary>
        /// Włączenie/wyłączenie odpowiedzi nr 2
        /// </summary>
        public bool Odpowiedz2Enabled
        {
            get => Odpowiedz2.Enabled;
            set
            {
                Odpowiedz2.Enabled = value;
                Odpowiedz2.Visible = value;

                if (!value && !Odpowiedz5Enabled && !Odpowiedz4Enabled && !Odpowiedz3Enabled)
                    LabelPkt.Location = Odpowiedz2.Location;
                else
                {
                    // Later rows add only their height plus an 8-pixel gap, so enabling a and then
                    // b gives 99 + 43 + 8 = 150. The result depends on setting the rows in order
                    // starting from a, since only row a contributes its Y position.
                    answerSize += Odpowiedz2.Size.Height + 8;
                    LabelPkt.Location = new Point(15, answerSize);
                }
            }
        }

        /// <summary>
        /// Włączenie/wyłączenie odpowiedzi nr 3
        /// </summary>
        public bool Odpowiedz3Enabled
        {
            get => Odpowiedz3.Enabled;
            set
            {
                Odpowiedz3.Enabled = value;
                Odpowiedz3.Visible = value;

                if (!value && !Odpowiedz5Enabled && !Odpowiedz4Enabled)
                    LabelPkt.Location = Odpowiedz3.Location;
                else
                {
                    answerSize += Odpowiedz3.Size.Height + 8;
                    LabelPkt.Location = new Point(15, answerSize);
                }
            }
        }

        /// <summary>
        /// Włączenie/wyłączenie odpowiedzi nr 4
        /// </summary>
        public bool Odpowiedz4Enabled
        {
            get => Odpowiedz4.Enabled;
            set
            {
                Odpowiedz4.Enabled = value;
                Odpowiedz4.Visible = value;

                if (!value && !Odpowiedz5Enabled)
                    LabelPkt.Location = Odpowiedz4.Location;
                else
                {
                    answerSize += Odpowiedz4.Size.Height + 8;
                    LabelPkt.Location = new Point(15, answerSize);
                }
            }
        }

        /// <summary>
        /// Włączenie/wyłączenie odpowiedzi nr 5
        /// </summary>
        public bool Odpowiedz5Enabled
        {
            get => Odpowiedz5.Enabled;
            set
            {
                Odpowiedz5.Enabled = value;
                Odpowiedz5.Visible = value;

                // Row e has no later rows to check, so turning it off always moves the label to
                // its location.
                if (!value)
                    LabelPkt.Location = Odpowiedz5.Location;
                else
                {
                    answerSize += Odpowiedz5.Size.Height + 8;
                    LabelPkt.Location = new Point(15, answerSize);
                }
            }
        }

        /// <summary>
        /// Treść odpowiedzi nr 1
        /// </summary>
        public string Odpowiedz1Tresc
        {
            get => Odpowiedz1Text.Text;
            set
            {
                // Strips every '@' and '#' before display, and a null value throws here. The font
                // and colour follow from the question's flag for answer 1 and the page's check
                // state for index 1.
                Odpowiedz1Text.Text = value.Replace("@", "").Replace("#", "");
                Odpowiedz1Text.Font = GetFont(Page.Pytanie.Poprawna1, Page.GetCheckState(1));
                Odpowiedz1Text.ForeColor = Page.Pytanie.Poprawna1 ? Color.Green : Color.Black;
            }
        }

        /// <summary>
        /// Treść odpowiedzi nr 2
        /// </summary>
        public string Odpowiedz2Tresc
        {
            get => Odpowiedz2Text.Text;
            set
            {
                Odpowiedz2Text.Text = value.Replace("@", "").Replace("#", "");
                Odpowiedz2Text.Font = GetFont(Page.Pytanie.Poprawna2, Page.GetCheckState(2));
                Odpowiedz2Text.ForeColor = Page.Pytanie.Poprawna2 ? Color.Green : Color.Black;
            }
        }

        /// <summary>
        /// Treść odpowiedzi nr 3
        /// </summary>
        public string Odpowiedz3Tresc
        {
            get => Odpowiedz3Text.Text;
            set
            {
                Odpowiedz3Text.Text = value.Replace("@", "").Replace("#", "");
                Odpowiedz3Text.Font = GetFont(Page.Pytanie.Poprawna3, Page.GetCheckState(3));
                Odpowiedz3Text.ForeColor = Page.Pytanie.Poprawna3 ? Color.Green : Color.Black;
            }
        }

        /// <summary>
        /// Treść odpowiedzi nr 4
        /// </summary>
        public string Odpowiedz4Tresc
        {
            get => Odpowiedz4Text.Text;
            set
            {
                Odpowiedz4Text.Text = value.Replace("@", "").Replace("#", "");
                Odpowiedz4Text.Font = GetFont(Page.Pytanie.Poprawna4, Page.GetCheckState(4));
                Odpowiedz4Text.ForeColor = Page.Pytanie.Poprawna4 ? Color.Green : Color.Black;
            }
        }

        /// <summary>
        /// Treść odpowiedzi nr 5
        /// </summary>
        public string Odpowiedz5Tresc
        {
            get => Odpowiedz5Text.Text;
            set
            {
                Odpowiedz5Text.Text = value.Replace("@", "").Replace("#", "");
                Odpowiedz5Text.Font = GetFont(Page.Pytanie.Poprawna5, Page.GetCheckState(5));
                Odpowiedz5Text.ForeColor = Page.Pytanie.Poprawna5 ? Color.Green : Color.Black;
            }
        }

        /// <summary>
        /// Treść pytania
        /// </summary>
        public string PytanieText
        {
            get => Pytanie.Text;
            set => Pytanie.Text = value;
        }

        #endregion

        #region Private methods

        private void SetRuntimeProperties()
        {
            // The order from e down to a matters because each setter checks the rows after it. By
            // the time a is turned off, every later row already reads as disabled. The label
            // therefore ends at row a's location (5, 48), and answerSize is left untouched.
            Odpowiedz5Enabled = false;
            Odpowiedz4Enabled = false;
            Odpowiedz3Enabled = false;
            Odpowiedz2Enabled = false;
            Odpowiedz1Enabled = false;
        }

        /// <summary>
        /// Zwraca czcionkę odpowiednią do przekazanych parametrów.
        /// </summary>
        private Font GetFont(bool prawidlowa, bool zaznaczona)
        {
            // Starts from regular Ubuntu 9 pt, which is kept when the answer is neither correct
            // nor checked. Correct but unchecked gives bold Tahoma, and checked but wrong gives
            // underlined Tahoma. Checked and correct gives both styles. Every call creates a new
            // Font object.
            Font czcionka = new Font("Ubuntu", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));

            if (prawidlowa && !zaznaczona)
                czcionka = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            else if (zaznaczona && !prawidlowa)
                czcionka = new Font("Tahoma", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));
            else if (zaznaczona & prawidlowa)
                czcionka = new Font("Tahoma", 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(238)));

            return czcionka;
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, then lets the base class
            // dispose the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pytanie = new DevExpress.XtraEditors.LabelControl();
            this.Odpowiedz1 = new System.Windows.Forms.Panel();
            this.Odpowiedz1Text = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.Odpowiedz2 = new System.Windows.Forms.Panel();
            this.Odpowiedz2Text = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.Odpowiedz3 = new System.Windows.Forms.Panel();
            this.Odpowiedz3Text = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.Odpowiedz4 = new System.Windows.Forms.Panel();
            this.Odpowiedz4Text = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.Odpowiedz5 = new System.Windows.Forms.Panel();
            this.Odpowiedz5Text = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.LabelPkt = new DevExpress.XtraEditors.LabelControl();
            this.Odpowiedz1.SuspendLayout();
            this.Odpowiedz2.SuspendLayout();
            this.Odpowiedz3.SuspendLayout();
            this.Odpowiedz4.SuspendLayout();
            this.Odpowiedz5.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pytanie
            // 
            this.Pytanie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.Pytanie.Appearance.Font = new System.Drawing.Font("Ubuntu", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Pytanie.Appearance.Options.UseFont = true;
            this.Pytanie.Appearance.Options.UseTextOptions = true;
            this.Pytanie.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Pytanie.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.Pytanie.Location = new System.Drawing.Point(3, 3);
            this.Pytanie.Name = "Pytanie";
            this.Pytanie.Size = new System.Drawing.Size(702, 38);
            this.Pytanie.TabIndex = 0;
            this.Pytanie.Text = "Pytanie";
            // 
            // Odpowiedz1
            // 
            this.Odpowiedz1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Odpowiedz1.Controls.Add(this.Odpowiedz1Text);
            this.Odpowiedz1.Controls.Add(this.labelControl2);
            this.Odpowiedz1.Location = new System.Drawing.Point(5, 48);
            this.Odpowiedz1.Name = "Odpowiedz1";
            this.Odpowiedz1.Size = new System.Drawing.Size(697, 43);
            this.Odpowiedz1.TabIndex = 1;
            // 
            // Odpowiedz1Text
            // 
            this.Odpowiedz1Text.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz1Text.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.Odpowiedz1Text.Appearance.Options.UseFont = true;
            this.Odpowiedz1Text.Appearance.Options.UseForeColor = true;
            this.Odpowiedz1Text.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz1Text.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz1Text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.Odpowiedz1Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Odpowiedz1Text.Location = new System.Drawing.Point(10, 0);
            this.Odpowiedz1Text.Name = "Odpowiedz1Text";
            this.Odpowiedz1Text.Size = new System.Drawing.Size(687, 43);
            this.Odpowiedz1Text.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(10, 43);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "a.";
            // 
            // Odpowiedz2
            // 
            this.Odpowiedz2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Odpowiedz2.Controls.Add(this.Odpowiedz2Text);
            this.Odpowiedz2.Controls.Add(this.labelControl3);
            this.Odpowiedz2.Location = new System.Drawing.Point(5, 97);
            this.Odpowiedz2.Name = "Odpowiedz2";
            this.Odpowiedz2.Size = new System.Drawing.Size(697, 43);
            this.Odpowiedz2.TabIndex = 2;
            // 
            // Odpowiedz2Text
            // 
            this.Odpowiedz2Text.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz2Text.Appearance.Options.UseFont = true;
            this.Odpowiedz2Text.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz2Text.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz2Text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.Odpowiedz2Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Odpowiedz2Text.Location = new System.Drawing.Point(10, 0);
            this.Odpowiedz2Text.Name = "Odpowiedz2Text";
            this.Odpowiedz2Text.Size = new System.Drawing.Size(687, 43);
            this.Odpowiedz2Text.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl3.Location = new System.Drawing.Point(0, 0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(10, 43);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "b.";
            // 
            // Odpowiedz3
            // 
            this.Odpowiedz3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Odpowiedz3.Controls.Add(this.Odpowiedz3Text);
            this.Odpowiedz3.Controls.Add(this.labelControl4);
            this.Odpowiedz3.Location = new System.Drawing.Point(5, 146);
            this.Odpowiedz3.Name = "Odpowiedz3";
            this.Odpowiedz3.Size = new System.Drawing.Size(697, 43);
            this.Odpowiedz3.TabIndex = 2;
            // 
            // Odpowiedz3Text
            // 
            this.Odpowiedz3Text.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz3Text.Appearance.Options.UseFont = true;
            this.Odpowiedz3Text.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz3Text.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz3Text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.Odpowiedz3Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Odpowiedz3Text.Location = new System.Drawing.Point(10, 0);
            this.Odpowiedz3Text.Name = "Odpowiedz3Text";
            this.Odpowiedz3Text.Size = new System.Drawing.Size(687, 43);
            this.Odpowiedz3Text.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl4.Location = new System.Drawing.Point(0, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(10, 43);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "c.";
            // 
            // Odpowiedz4
            // 
            this.Odpowiedz4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Odpowiedz4.Controls.Add(this.Odpowiedz4Text);
            this.Odpowiedz4.Controls.Add(this.labelControl5);
            this.Odpowiedz4.Location = new System.Drawing.Point(5, 195);
            this.Odpowiedz4.Name = "Odpowiedz4";
            this.Odpowiedz4.Size = new System.Drawing.Size(697, 43);
            this.Odpowiedz4.TabIndex = 2;
            // 
            // Odpowiedz4Text
            // 
            this.Odpowiedz4Text.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz4Text.Appearance.Options.UseFont = true;
            this.Odpowiedz4Text.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz4Text.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz4Text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.Odpowiedz4Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Odpowiedz4Text.Location = new System.Drawing.Point(10, 0);
            this.Odpowiedz4Text.Name = "Odpowiedz4Text";
            this.Odpowiedz4Text.Size = new System.Drawing.Size(687, 43);
            this.Odpowiedz4Text.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl5.Location = new System.Drawing.Point(0, 0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(10, 43);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "d.";
            // 
            // Odpowiedz5
            // 
            this.Odpowiedz5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Odpowiedz5.Controls.Add(this.Odpowiedz5Text);
            this.Odpowiedz5.Controls.Add(this.labelControl6);
            this.Odpowiedz5.Location = new System.Drawing.Point(5, 244);
            this.Odpowiedz5.Name = "Odpowiedz5";
            this.Odpowiedz5.Size = new System.Drawing.Size(697, 43);
            this.Odpowiedz5.TabIndex = 2;
            // 
            // Odpowiedz5Text
            // 
            this.Odpowiedz5Text.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Odpowiedz5Text.Appearance.Options.UseFont = true;
            this.Odpowiedz5Text.Appearance.Options.UseTextOptions = true;
            this.Odpowiedz5Text.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.Odpowiedz5Text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.Odpowiedz5Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Odpowiedz5Text.Location = new System.Drawing.Point(10, 0);
            this.Odpowiedz5Text.Name = "Odpowiedz5Text";
            this.Odpowiedz5Text.Size = new System.Drawing.Size(687, 43);
            this.Odpowiedz5Text.TabIndex = 2;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl6.Location = new System.Drawing.Point(0, 0);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(10, 43);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "e.";
            // 
            // LabelPkt
            // 
            this.LabelPkt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LabelPkt.Appearance.Font = new System.Drawing.Font("Ubuntu", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LabelPkt.Appearance.Options.UseFont = true;
            this.LabelPkt.Location = new System.Drawing.Point(23, 296);
            this.LabelPkt.Name = "LabelPkt";
            this.LabelPkt.Size = new System.Drawing.Size(55, 16);
            this.LabelPkt.TabIndex = 3;
            this.LabelPkt.Text = "Punktów:";
            // 
            // TestResultView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.LabelPkt);
            this.Controls.Add(this.Odpowiedz2);
            this.Controls.Add(this.Odpowiedz5);
            this.Controls.Add(this.Odpowiedz3);
            this.Controls.Add(this.Odpowiedz4);
            this.Controls.Add(this.Odpowiedz1);
            this.Controls.Add(this.Pytanie);
            this.Name = "TestResultView";
            this.Size = new System.Drawing.Size(705, 315);
            this.Odpowiedz1.ResumeLayout(false);
            this.Odpowiedz2.ResumeLayout(false);
            this.Odpowiedz3.ResumeLayout(false);
            this.Odpowiedz4.ResumeLayout(false);
            this.Odpowiedz5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer-created controls. Each OdpowiedzN panel holds a letter label docked left and
        /// its OdpowiedzNText label filling the rest. LabelPkt is the points label that the enable
        /// setters move.
        /// </summary>
        private LabelControl Pytanie;
        private Panel Odpowiedz1;
        private LabelControl labelControl2;
        private Panel Odpowiedz2;
        private Panel Odpowiedz3;
        private Panel Odpowiedz4;
        private Panel Odpowiedz5;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl Odpowiedz1Text;
        private LabelControl Odpowiedz2Text;
        private LabelControl Odpowiedz3Text;
        private LabelControl Odpowiedz4Text;
        private LabelControl Odpowiedz5Text;
        private LabelControl LabelPkt;
    }
}
