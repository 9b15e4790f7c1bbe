/*
 * Takes a list of VAT register entries and imports them into the accounting system held by the
 * optima object. LoadForm fills the register, category and payment-form pickers from optima. When
 * the embedded import control raises ImportStart, the form is validated and the entries are walked
 * in order. Each entry is given the chosen register, category, payment form and settlement flag, a
 * company counterparty is created first when needed, and then the document creator runs. Results
 * and creator messages go to the import control's log. The source list is changed in place, so the
 * optional COMMA file written afterwards carries the values assigned during import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common.Enums;
using Common.IOHelper;
using Common.IOHelper.Events;
using Common.Migrations.View.Controls;
using Common.Optima;
using Common.Optima.Creators;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Meltalix.Business;
using Meltalix.Business.Comma;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;

namespace Common.Migrations.View.Dialogs
{
    public class RvatImportDialog : BaseOkDialog
    {
        /// <summary>
        /// Entries to import; the import loop overwrites their register, settlement flag and
        /// sometimes category and payment form, and SaveComma serializes this same list.
        /// </summary>
        private readonly List<RejestrVatItem> source;
        private readonly OptimaClass optima;
        /// <summary>
        /// Recreated on every COMMA save; its SaveFileOkEvent handler writes the file.
        /// </summary>
        private SaveFileHelper saver;

        private IContainer components;
        private LayoutControl layoutControl2;
        protected ComboBoxEdit formaPlatnosciEdit;
        protected LookUpEdit kategoriaSprzedazyEdit;
        protected ComboBoxEdit rejestrSprzedazyEdit;
        protected LookUpEdit kategoriaZakupuEdit;
        private CheckEdit commaSaveCheck;
        private CheckEdit gusCheck;
        protected ComboBoxEdit rejestrZakupuEdit;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem kategoriaEditControlItem;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        protected LayoutControlItem layoutControlItem7;
        private LayoutControlGroup Root;
        private ImportControl importControl1;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlGroup layoutControlGroup3;
        private CheckEdit autoRozliczenieCheck;
        private LayoutControlItem layoutControlItem2;

        /// <summary>
        /// optima must be set, because LoadForm and the import handler read registers, categories
        /// and counterparty data from it.
        /// </summary>
        public RvatImportDialog(OptimaClass optima, List<RejestrVatItem> source) : base("Zamknij")
        {
            this.optima = optima;
            this.source = source;
            InitializeComponent();
        }

        /// <summary>
        /// ForceInitialize makes each category lookup bind its new data source at once; the payment
        /// form is preselected to the first item, so ValidForm normally passes that check.
        /// </summary>
        protected override void LoadForm()
        {
            base.LoadForm();
            rejestrZakupuEdit.Properties.Items.AddRange(optima.RejestryZakup);
            rejestrSprzedazyEdit.Properties.Items.AddRange(optima.RejestrySprzedazy);
            kategoriaZakupuEdit.Properties.DataSource = optima.KategorieListZakup;
            kategoriaZakupuEdit.Properties.ForceInitialize();
            kategoriaSprzedazyEdit.Properties.DataSource = optima.KategorieListSprzedaz;
            kategoriaSprzedazyEdit.Properties.ForceInitialize();
            formaPlatnosciEdit.Properties.Items.AddRange(optima.FormyPlatnosci);
            formaPlatnosciEdit.SelectedIndex = 0;
        }

        /// <summary>
        /// Leaves optima and source unset, so LoadForm and the import handler need the other
        /// constructor.
        /// </summary>
        public RvatImportDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both register pickers and the payment form must have text; the categories are optional.
        /// A failed check shows a message and returns false, and the import does not start.
        /// </summary>
        protected virtual bool ValidForm()
        {
            if (string.IsNullOrEmpty(rejestrZakupuEdit.Text) || string.IsNullOrEmpty(rejestrSprzedazyEdit.Text))
            {
                CommonDialogs.MessageBoxInfo(MainLang.SelectRegisters);
                return false;
            }

            if (string.IsNullOrEmpty(formaPlatnosciEdit.Text))
            {
                CommonDialogs.MessageBoxInfo(MainLang.SelectPayment);
                return false;
            }

            return true;
        }

        private void ImportControl1_ImportStart(object sender, EventArgs e)
        {
            if(!ValidForm())
                return;

            Context.AddLog(
                $"Uruchomiono import wspisów ({this.source.Count}) do FK z parametrami:\nForma płatności: {formaPlatnosciEdit.Text}\nRozliczaj auto: {autoRozliczenieCheck.Checked}, Zapisz do comma: {commaSaveCheck.Checked},\nPobieraj z GUS: {gusCheck.Checked}");

            RejestrVatCretor f = new RejestrVatCretor(optima);
            f.CreatorEvent += Creator_CreatorEvent;

            importControl1.AddLog("START", TypIkony.StartStop);

            importControl1.ProgresBarReset();
            importControl1.ProgressBarMax(source.Count);
            // An error on one entry is logged and the loop moves on to the next.
            for (int i = 0; i < source.Count; i++)
            {
                //Ustawienie na podmiot bez NIP (dla paragonow)
                if (string.Equals(source[i].Kontrahent.NIP, "brak", StringComparison.OrdinalIgnoreCase))
                    source[i].Kontrahent.TypPodmiotu = TypPodmiotu.Brak;

                // Uses i + 1 so that after the last entry the bar equals the maximum set from
                // source.Count.
                importControl1.ProgressBarValue(i + 1);

                source[i].Rozliczono = autoRozliczenieCheck.Checked;


                // Any register type other than Zakup is treated as a sale.
                if (source[i].TypRejestru == TypRejestru.Zakup)
                {
                    source[i].Rejestr = rejestrZakupuEdit.Text;
                    // Runs only when a category row is selected; an empty picker leaves the
                    // entry's own category as it was.
                    if (kategoriaZakupuEdit.GetSelectedDataRow() is KategoriaKodOpisClass kat) source[i].SetKategoria(kat);
                }
                else
                {
                    source[i].Rejestr = rejestrSprzedazyEdit.Text;
                    if (kategoriaSprzedazyEdit.GetSelectedDataRow() is KategoriaKodOpisClass kat) source[i].SetKategoria(kat);
                }

                // A payment form already on the entry is kept; the dialog value only fills blanks.
                if (string.IsNullOrEmpty(source[i].FormaPlatnosci))
                    source[i].FormaPlatnosci = formaPlatnosciEdit.Text;

                // Only Firma counterparties are created here. If that fails, the entry's document
                // is skipped by continue, but it still stays in source for the COMMA file.
                if (source[i].Kontrahent.TypPodmiotu == TypPodmiotu.Firma)
                {
                    if (!AddPodmiot((KontrahentItem)source[i].Kontrahent))
                        continue;
                }

                if (!f.Create(source[i]))
                {
                    this.importControl1.AddLog(
                        $"Błąd przy dodawaniu dokumentu nr.: {source[i].NumerDokumentu} {f.Error}", TypIkony.Blad);
                }
            }

            this.importControl1.AddLog("STOP", TypIkony.StartStop);

            f = null;

            // Runs after the loop whatever the per-entry results were.
            if(commaSaveCheck.Checked)
                SaveComma();
        }

        private void SaveComma()
        {
            saver = new SaveFileHelper("r_vat.txt");
            saver.AddFilter("Pliki tekstowe", "*.txt");
            saver.SaveFileOkEvent += Saver_SaveFileOkEvent;
            saver.Save();
        }

        private void Saver_SaveFileOkEvent(SaveFileOkEvent e)
        {
            CommaItem comma = new CommaItem(this.source);
            comma.SaveToFile(e.FileName, true);
        }

        /// <summary>
        /// Returns true when the counterparty's Akronim already exists in optima or was created.
        /// GUS data is loaded only for a new counterparty with a non-empty NIP and the GUS box
        /// checked.
        /// </summary>
        private bool AddPodmiot(KontrahentItem knt)
        {
            if (knt == null)
            {
                this.importControl1.AddLog("Brak kontrahenta", TypIkony.Blad);
                return false;
            }

            if (this.optima.KontrahentKodExist(knt.Akronim))
                return true;

            if (gusCheck.Checked && !string.IsNullOrEmpty(knt.NIP))
                knt.LoadFromGus(ContextApp.GusApiKey);

            // A creator is built for each new counterparty, and its messages are routed to the
            // same log.
            ICreatorItem mPC = Common.FK.Core.MainPodmiotCreator.GetPodmiotCreator(this.optima);
            mPC.CreatorEvent += Creator_CreatorEvent;
            if (!mPC.Create(knt))
            {
                this.importControl1.AddLog($"Błąd dodania kontrahenta NIP: {knt.NIP} {mPC.Error}", TypIkony.Blad);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every creator message is logged with the StartStop icon, whatever its content.
        /// </summary>
        private void Creator_CreatorEvent(object sender, CreatorEvent e)
        {
            this.importControl1.AddLog(e.Message, TypIkony.StartStop);
        }

        /// <summary>
        /// Only closes with OK; the import runs from ImportControl's ImportStart, not from this
        /// button.
        /// </summary>
        protected override void OnOkClick()
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The combo button has no Tag and returns early. The "delete" glyph clears the value, so
        /// the import loop finds no selected category row.
        /// </summary>
        private void KategoriaEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
                return;

            if (e.Button.Tag.ToString() == "delete")
                ((LookUpEdit) sender).EditValue = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires ImportStart to the import handler and both category lookups'
        /// ButtonClick to KategoriaEdit_ButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButtonImageOptions sprzedazDeleteImageOptions = new EditorButtonImageOptions();
            SerializableAppearanceObject sprzedazAppearance1 = new SerializableAppearanceObject();
            SerializableAppearanceObject sprzedazAppearance2 = new SerializableAppearanceObject();
            SerializableAppearanceObject sprzedazAppearance3 = new SerializableAppearanceObject();
            SerializableAppearanceObject sprzedazAppearance4 = new SerializableAppearanceObject();
            EditorButtonImageOptions zakupDeleteImageOptions = new EditorButtonImageOptions();
            SerializableAppearanceObject zakupAppearance1 = new SerializableAppearanceObject();
            SerializableAppearanceObject zakupAppearance2 = new SerializableAppearanceObject();
            SerializableAppearanceObject zakupAppearance3 = new SerializableAppearanceObject();
            SerializableAppearanceObject zakupAppearance4 = new SerializableAppearanceObject();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RvatImportDialog));
            this.Root = new LayoutControlGroup();
            this.layoutControl2 = new LayoutControl();
            this.autoRozliczenieCheck = new CheckEdit();
            this.importControl1 = new ImportControl();
            this.formaPlatnosciEdit = new ComboBoxEdit();
            this.kategoriaSprzedazyEdit = new LookUpEdit();
            this.rejestrSprzedazyEdit = new ComboBoxEdit();
            this.kategoriaZakupuEdit = new LookUpEdit();
            this.commaSaveCheck = new CheckEdit();
            this.gusCheck = new CheckEdit();
            this.rejestrZakupuEdit = new ComboBoxEdit();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.kategoriaEditControlItem = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlGroup3 = new LayoutControlGroup();
            ((ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((ISupportInitialize)(this.autoRozliczenieCheck.Properties)).BeginInit();
            ((ISupportInitialize)(this.formaPlatnosciEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.kategoriaSprzedazyEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.rejestrSprzedazyEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.kategoriaZakupuEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.commaSaveCheck.Properties)).BeginInit();
            ((ISupportInitialize)(this.gusCheck.Properties)).BeginInit();
            ((ISupportInitialize)(this.rejestrZakupuEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(this.kategoriaEditControlItem)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.layoutControl2);
            this.mainPanel.Size = new System.Drawing.Size(808, 665);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Margin = new Padding(4);
            this.ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            this.ribbonControl1.SearchEditItem.Alignment = BarItemLinkAlignment.Right;
            this.ribbonControl1.SearchEditItem.EditWidth = 150;
            this.ribbonControl1.SearchEditItem.Id = -5000;
            this.ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            this.ribbonControl1.Size = new System.Drawing.Size(832, 36);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(624, 565);
            this.Root.TextVisible = false;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.autoRozliczenieCheck);
            this.layoutControl2.Controls.Add(this.importControl1);
            this.layoutControl2.Controls.Add(this.formaPlatnosciEdit);
            this.layoutControl2.Controls.Add(this.kategoriaSprzedazyEdit);
            this.layoutControl2.Controls.Add(this.rejestrSprzedazyEdit);
            this.layoutControl2.Controls.Add(this.kategoriaZakupuEdit);
            this.layoutControl2.Controls.Add(this.commaSaveCheck);
            this.layoutControl2.Controls.Add(this.gusCheck);
            this.layoutControl2.Controls.Add(this.rejestrZakupuEdit);
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(808, 665);
            this.layoutControl2.TabIndex = 2;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // autoRozliczenieCheck
            // 
            this.autoRozliczenieCheck.EditValue = true;
            this.autoRozliczenieCheck.Location = new System.Drawing.Point(12, 202);
            this.autoRozliczenieCheck.Name = "autoRozliczenieCheck";
            this.autoRozliczenieCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.autoRozliczenieCheck.Properties.Appearance.Options.UseFont = true;
            this.autoRozliczenieCheck.Properties.Caption = "Automatyczne rozliczenie";
            this.autoRozliczenieCheck.Size = new System.Drawing.Size(784, 21);
            this.autoRozliczenieCheck.StyleController = this.layoutControl2;
            this.autoRozliczenieCheck.TabIndex = 13;
            // 
            // importControl1
            // 
            this.importControl1.Location = new System.Drawing.Point(12, 227);
            this.importControl1.Name = "importControl1";
            this.importControl1.Size = new System.Drawing.Size(784, 426);
            this.importControl1.TabIndex = 12;
            this.importControl1.ImportStart += new EventHandler(this.ImportControl1_ImportStart);
            // 
            // formaPlatnosciEdit
            // 
            this.formaPlatnosciEdit.Location = new System.Drawing.Point(142, 124);
            this.formaPlatnosciEdit.Name = "formaPlatnosciEdit";
            this.formaPlatnosciEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.formaPlatnosciEdit.Properties.Appearance.Options.UseFont = true;
            this.formaPlatnosciEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.formaPlatnosciEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.formaPlatnosciEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.formaPlatnosciEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.formaPlatnosciEdit.Size = new System.Drawing.Size(654, 24);
            this.formaPlatnosciEdit.StyleController = this.layoutControl2;
            this.formaPlatnosciEdit.TabIndex = 11;
            // 
            // kategoriaSprzedazyEdit
            // 
            this.kategoriaSprzedazyEdit.Location = new System.Drawing.Point(142, 96);
            this.kategoriaSprzedazyEdit.Name = "kategoriaSprzedazyEdit";
            this.kategoriaSprzedazyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kategoriaSprzedazyEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaSprzedazyEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kategoriaSprzedazyEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaSprzedazyEdit.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kategoriaSprzedazyEdit.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            sprzedazDeleteImageOptions.Image = Properties.Resources.usun;
            this.kategoriaSprzedazyEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Glyph, "Usuń", -1, true, true, false, sprzedazDeleteImageOptions, new KeyShortcut(Keys.None), sprzedazAppearance1, sprzedazAppearance2, sprzedazAppearance3, sprzedazAppearance4, "Usuń", "delete", null, ToolTipAnchor.Default)});
            this.kategoriaSprzedazyEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Kod", "Kod"),
            new LookUpColumnInfo("Opis", "Opis")});
            this.kategoriaSprzedazyEdit.Properties.DisplayMember = "Kod";
            this.kategoriaSprzedazyEdit.Properties.NullText = "[Wybierz kategorię...]";
            this.kategoriaSprzedazyEdit.Properties.ValueMember = "Kod";
            this.kategoriaSprzedazyEdit.Size = new System.Drawing.Size(654, 24);
            this.kategoriaSprzedazyEdit.StyleController = this.layoutControl2;
            this.kategoriaSprzedazyEdit.TabIndex = 10;
            this.kategoriaSprzedazyEdit.ButtonClick += new ButtonPressedEventHandler(this.KategoriaEdit_ButtonClick);
            // 
            // rejestrSprzedazyEdit
            // 
            this.rejestrSprzedazyEdit.Location = new System.Drawing.Point(142, 68);
            this.rejestrSprzedazyEdit.Name = "rejestrSprzedazyEdit";
            this.rejestrSprzedazyEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.rejestrSprzedazyEdit.Properties.Appearance.Options.UseFont = true;
            this.rejestrSprzedazyEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.rejestrSprzedazyEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rejestrSprzedazyEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.rejestrSprzedazyEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.rejestrSprzedazyEdit.Size = new System.Drawing.Size(654, 24);
            this.rejestrSprzedazyEdit.StyleController = this.layoutControl2;
            this.rejestrSprzedazyEdit.TabIndex = 9;
            // 
            // kategoriaZakupuEdit
            // 
            this.kategoriaZakupuEdit.Location = new System.Drawing.Point(142, 40);
            this.kategoriaZakupuEdit.Name = "kategoriaZakupuEdit";
            this.kategoriaZakupuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kategoriaZakupuEdit.Properties.Appearance.Options.UseFont = true;
            this.kategoriaZakupuEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kategoriaZakupuEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.kategoriaZakupuEdit.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.kategoriaZakupuEdit.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            zakupDeleteImageOptions.Image = Properties.Resources.usun;
            this.kategoriaZakupuEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Glyph, "Usuń", -1, true, true, false, zakupDeleteImageOptions, new KeyShortcut(Keys.None), zakupAppearance1, zakupAppearance2, zakupAppearance3, zakupAppearance4, "Usuń", "delete", null, ToolTipAnchor.Default)});
            this.kategoriaZakupuEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Kod", "Kod"),
            new LookUpColumnInfo("Opis", "Opis")});
            this.kategoriaZakupuEdit.Properties.DisplayMember = "Kod";
            this.kategoriaZakupuEdit.Properties.NullText = "[Wybierz kategorię...]";
            this.kategoriaZakupuEdit.Properties.ValueMember = "Kod";
            this.kategoriaZakupuEdit.Size = new System.Drawing.Size(654, 24);
            this.kategoriaZakupuEdit.StyleController = this.layoutControl2;
            this.kategoriaZakupuEdit.TabIndex = 8;
            this.kategoriaZakupuEdit.ButtonClick += new ButtonPressedEventHandler(this.KategoriaEdit_ButtonClick);
            // 
            // commaSaveCheck
            // 
            this.commaSaveCheck.Location = new System.Drawing.Point(12, 177);
            this.commaSaveCheck.Name = "commaSaveCheck";
            this.commaSaveCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.commaSaveCheck.Properties.Appearance.Options.UseFont = true;
            this.commaSaveCheck.Properties.Caption = "Zapisz do pliku COMMA";
            this.commaSaveCheck.Size = new System.Drawing.Size(784, 21);
            this.commaSaveCheck.StyleController = this.layoutControl2;
            this.commaSaveCheck.TabIndex = 7;
            // 
            // gusCheck
            // 
            this.gusCheck.Location = new System.Drawing.Point(12, 152);
            this.gusCheck.Name = "gusCheck";
            this.gusCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gusCheck.Properties.Appearance.Options.UseFont = true;
            this.gusCheck.Properties.Caption = "Pobierz dane kontrahenta z GUS jeśli nie ma w bazie";
            this.gusCheck.Size = new System.Drawing.Size(784, 21);
            this.gusCheck.StyleController = this.layoutControl2;
            this.gusCheck.TabIndex = 6;
            // 
            // rejestrZakupuEdit
            // 
            this.rejestrZakupuEdit.Location = new System.Drawing.Point(142, 12);
            this.rejestrZakupuEdit.Name = "rejestrZakupuEdit";
            this.rejestrZakupuEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.rejestrZakupuEdit.Properties.Appearance.Options.UseFont = true;
            this.rejestrZakupuEdit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.rejestrZakupuEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.rejestrZakupuEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.rejestrZakupuEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.rejestrZakupuEdit.Size = new System.Drawing.Size(654, 24);
            this.rejestrZakupuEdit.StyleController = this.layoutControl2;
            this.rejestrZakupuEdit.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu", 9.749999F);
            this.layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.kategoriaEditControlItem,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem2});
            this.layoutControlGroup2.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Size = new System.Drawing.Size(808, 665);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.rejestrZakupuEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(788, 28);
            this.layoutControlItem1.Text = "Rejestr zakupu:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(127, 17);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gusCheck;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(788, 25);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.commaSaveCheck;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 165);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(788, 25);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // kategoriaEditControlItem
            // 
            this.kategoriaEditControlItem.Control = this.kategoriaZakupuEdit;
            this.kategoriaEditControlItem.Location = new System.Drawing.Point(0, 28);
            this.kategoriaEditControlItem.Name = "kategoriaEditControlItem";
            this.kategoriaEditControlItem.Size = new System.Drawing.Size(788, 28);
            this.kategoriaEditControlItem.Text = "Kategoria zakupu:";
            this.kategoriaEditControlItem.TextSize = new System.Drawing.Size(127, 17);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.rejestrSprzedazyEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(788, 28);
            this.layoutControlItem5.Text = "Rejestr sprzedaży:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(127, 17);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.kategoriaSprzedazyEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(788, 28);
            this.layoutControlItem6.Text = "Kategoria sprzedaży:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(127, 17);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.formaPlatnosciEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(788, 28);
            this.layoutControlItem7.Text = "Forma płatności:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(127, 17);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.importControl1;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 215);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(788, 430);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.autoRozliczenieCheck;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 190);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(788, 25);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(624, 565);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // RvatImportDialog
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 781);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("RvatImportDialog.IconOptions.Icon")));
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("RvatImportDialog.IconOptions.Image")));
            this.Margin = new Padding(4);
            this.Name = "RvatImportDialog";
            this.Text = "Import dokumentów do Optima";
            ((ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)(this.autoRozliczenieCheck.Properties)).EndInit();
            ((ISupportInitialize)(this.formaPlatnosciEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.kategoriaSprzedazyEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.rejestrSprzedazyEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.kategoriaZakupuEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.commaSaveCheck.Properties)).EndInit();
            ((ISupportInitialize)(this.gusCheck.Properties)).EndInit();
            ((ISupportInitialize)(this.rejestrZakupuEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((ISupportInitialize)(this.kategoriaEditControlItem)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
