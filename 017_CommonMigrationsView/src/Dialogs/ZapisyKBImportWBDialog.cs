/*
 * Imports the transactions of a BankImport into Optima as K/B entries, one per transaction.
 * LoadForm fills the report picker and sizes the progress bar. The ImportControl's ImportStart
 * event then runs the loop: it keeps rows inside the chosen report's date range and hands each one
 * to AddOne. AddOne builds the entry and its contractor, looks the contractor up through
 * FindPodmiot, can create it through CreatePodmiot (which may add a bank through GetOrAddBank),
 * and saves the entry. A failing row throws, and the loop logs it and moves on; creator messages
 * go to the same log.
 */
namespace Common.Migrations.View.Dialogs
{
    using Common.Enums;
    using Common.FK.Items;
    using Common.UI;
    using Common.Functions;
    using Common.Optima;
    using Common.Optima.Creators;
    using Meltalix.Data.Items;
    using Meltalix.DB.Model;
    using Meltalix.Lang;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class ZapisyKBImportWBDialog : Common.UI.Dialogs.BaseOkDialog
    {
        #region Private Fields

        /// <summary>
        /// Optima access used for every lookup and write here: reports, contractors, banks and the
        /// entries themselves.
        /// </summary>
        private readonly OptimaClass optima;
        /// <summary>
        /// The transactions to import. AddOne writes each added entry's Optima id back into its
        /// transaction's ZapisKBId.
        /// </summary>
        private readonly BankImport source;
        private IContainer components;
        private DevExpress.XtraEditors.CheckEdit addKntCheck;
        private DevExpress.XtraEditors.CheckEdit addKntEmptyCheck;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem raportEditLayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LookUpEdit raportEdit;
        private Common.Migrations.View.Controls.ImportControl importControl1;
        #endregion Private Fields

        #region Public Constructors

        public ZapisyKBImportWBDialog(OptimaClass optima, BankImport source)
            : base("Zamknij")
        {
            this.optima = optima;
            this.source = source;
            this.InitializeComponent();
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Runs before any import can start. Because raportEdit is enabled here,
        /// ImportControl1_ImportStart requires a selected report.
        /// </summary>
        protected override void LoadForm()
        {
            base.LoadForm();
            this.raportEdit.Properties.DataSource = this.optima.GetRaportyKB();
            this.raportEdit.Properties.ForceInitialize();
            this.importControl1.ProgressBarMax(source.Transakcje.Count);
            this.raportEdit.Enabled = true;
        }

        /// <summary>
        /// Zwalnianie zasobów.
        /// </summary>
        /// <param name="disposing">True - zwolnienie zasobów zarządzalnych; w przeciwnym wypadku - false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Protected Methods



        #region Private Methods
        /// <summary>
        /// Shared handler for the K/B entry creator and for each contractor creator. It copies
        /// their messages into the import log with the OK icon.
        /// </summary>
        private void Kb_creator_CreatorEvent(object sender, Meltalix.Data.Items.CreatorEvent e)
        {
            importControl1.AddLog(e.Message, TypIkony.OK);
        }

        /// <summary>
        /// Returns true when the contractor is already in Optima. With no bank account, a known
        /// acronym is enough. Otherwise the account is looked up, and a found NIP overwrites the
        /// item's NIP, Akronim and ID so the entry points at the existing contractor. Lookup
        /// exceptions are logged and give false.
        /// </summary>
        private bool FindPodmiot(KontrahentItem knt)
        {
            if (string.IsNullOrEmpty(knt.KontoBankowe) && optima.KontrahentKodExist(knt.Akronim))
                return true;
            try
            {
                var nipSource = optima.GetKontrahentNipByBank(knt.KontoBankowe, out var akr, out var id);
                if (!string.IsNullOrEmpty(nipSource))
                {
                    knt.NIP = nipSource;
                    knt.Akronim = akr;
                    knt.ID = id;
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                importControl1.AddLog(ex.Message, TypIkony.Blad);
            }
            return false;
        }

        /// <summary>
        /// A failed bank lookup is only logged and the contractor is still created, just without
        /// BankID. A failed creation is logged with the creator's error and returns false, so
        /// AddOne can decide whether the row goes on.
        /// </summary>
        private bool CreatePodmiot(KontrahentItem knt)
        {
            try
            {
                if (!string.IsNullOrEmpty(knt.KontoBankowe))
                {
                    knt.BankID = GetOrAddBank(knt.KontoBankowe);
                }
            }
            catch (Exception ex)
            {
                importControl1.AddLog(ex.Message, TypIkony.Blad);
            }

            // A new creator is made and subscribed on each call, so its messages reach the import
            // log.
            var przelew_creator = Common.FK.Core.MainPodmiotCreator.GetPodmiotCreator(optima);
            przelew_creator.CreatorEvent += new CreatorEventHandler(Kb_creator_CreatorEvent);
            if (!przelew_creator.Create(knt))
            {
                importControl1.AddLog(string.Format(MainLang.ErrorAddKontrahent, knt.Nazwa, przelew_creator.Error), TypIkony.Blad);
                return false;
            }

            return true;
        }

        #region Overrides of BaseOkDialog

        /// <summary>
        /// Closing through the base OK button also reports DialogResult.OK to the caller.
        /// </summary>
        protected override void OnOkClick()
        {
            base.OnOkClick();
            DialogResult = DialogResult.OK;
        }

        #endregion Overrides of BaseOkDialog

        /// <summary>
        /// Reached from the ImportControl's start action. It stops with a message when no report is
        /// picked. One entry creator serves the whole run, and exceptions are caught per row so one
        /// bad row does not stop the rest.
        /// </summary>
        private void ImportControl1_ImportStart(object sender, EventArgs e)
        {
            RaportKBDaneClass raport = null;
            if (raportEdit.Enabled)
            {
                var wybrany_raport = raportEdit.GetSelectedDataRow() as RaportKBDaneClass;
                if (wybrany_raport == null)
                {
                    CommonDialogs.MessageBoxInfo(MainLang.SelectReport);
                    return;
                }
                raport = wybrany_raport;
            }

            importControl1.AddLog(MainLang.StartImport, TypIkony.StartStop);
            var kb_creator = new ZdarzenieKBOptimaCreator(optima);
            kb_creator.CreatorEvent += new CreatorEventHandler(Kb_creator_CreatorEvent);

            importControl1.ProgresBarReset();
            for (var i = 0; i < source.Transakcje.Count; i++)
            {
                try
                {
                    var pozycja = source.Transakcje[i];
                    // Both report dates are inclusive bounds. Example: with a report from 01-03 to
                    // 31-03, a row booked on 01-04 is logged with its 1-based row number and
                    // skipped.
                    if (raport.RaportOd > pozycja.BookingDate || pozycja.BookingDate > raport.RaportDo)
                    {
                        importControl1.AddLog($"{i + 1}: " + string.Format(MainLang.DataKsiegowaniaPozaRaportem, pozycja.BookingDate.ToString("dd-MM-yyyy")), TypIkony.Blad);
                        continue;
                    }
                    AddOne(kb_creator, pozycja, i, raport);
                }
                catch (Exception ex)
                {
                    importControl1.AddLog($"{i + 1}: " + ex.Message, TypIkony.Blad);
                }
                finally
                {
                    // Runs for added, skipped and failed rows alike, so the bar reaches
                    // source.Transakcje.Count.
                    importControl1.ProgressBarValue(i + 1);
                }
            }
            kb_creator = null;
            importControl1.AddLog(MainLang.StopImport, TypIkony.StartStop);
        }

        /// <summary>
        /// Builds one K/B entry from a transaction and saves it. It throws on any failure that
        /// ImportControl1_ImportStart should log for this row.
        /// </summary>
        private void AddOne(ZdarzenieKBOptimaCreator kb_creator, BankTransaction pozycja, int iterator, DaneClass raport)
        {
            var znak = pozycja.ZnakOperacji();
            // A 'C' sign gives KP and any other sign gives KW. The amount is stored without its
            // sign, so -150 becomes 150.
            var zkb = new ZapisKBItem
            {
                Data = pozycja.BookingDate,
                TypDokumentu = znak == 'C' ? "KP" : "KW",
                Kwota = Math.Abs(pozycja.Amount),
                Rozlicz = false,
                IdRaportKB = raport == null ? 0 : raport.Wartosc,
                Opis = pozycja.Description
            };

            zkb.Podmiot = new KontrahentItem
            {
                Akronim = pozycja.PartnerName,
                Adres = pozycja.PartnerAddress,
                KontoBankowe = pozycja.PartnerAccountNo,
                KontoBankoweOpis = "konto",
                FormaPlatnosci = "przelew"
            };
            zkb.Podmiot.UstawNazwe(pozycja.PartnerName);
            // An unknown contractor is created only when addKntCheck is on. The row then goes on
            // without one only when addKntEmptyCheck is on; otherwise it throws.
            if (!FindPodmiot(zkb.Podmiot))
            {
                if (addKntCheck.Checked)
                {
                    if (!CreatePodmiot(zkb.Podmiot))
                    {
                        if (!addKntEmptyCheck.Checked)
                            throw new System.Exception(string.Format(MainLang.DocErrorAddContractor, zkb.NumerObcy));
                    }
                }
                else if (!addKntEmptyCheck.Checked)
                    throw new System.Exception(string.Format(MainLang.DocNoContractor, zkb.NumerObcy));
            }

            // Sprawdzian poprawności danych wejściowych
            if (zkb.TypDokumentu != "KP" && zkb.TypDokumentu != "KW")
                throw new System.Exception(string.Format(MainLang.DocTypeNotSupported, zkb.TypDokumentu));

            // Właściwe dodawanie zapisu KB
            if (kb_creator.Create(zkb))
            {
                importControl1.AddLog($"{iterator + 1}. " + string.Format(MainLang.AddPositionWB, zkb.Data.ToString("dd-MM-yyyy"), zkb.Kwota), TypIkony.OK);
                // An IdFk that does not parse as an int is stored as 0.
                if (!int.TryParse(kb_creator.IdFk, out var id))
                {
                    id = 0;
                }
                pozycja.ZapisKBId = id;
            }
            else
                throw new System.Exception(string.Format(MainLang.ErrorAddPositionWB, zkb.Data.ToString("dd-MM-yyyy"), zkb.Kwota, kb_creator.Error));
        }

        /// <summary>
        /// Pobrać lub dodać bank.
        /// </summary>
        /// <param name="nrKonta">Numer konta</param>
        /// <returns>id banku</returns>
        private int GetOrAddBank(string nrKonta)
        {
            var banki = optima.GetBankiList();
            // Spaces are removed, the first two characters are skipped and the next eight are
            // taken. Example: "00 1234 5678 ..." gives nrBanku "12345678". That number is matched
            // against Optima's bank list, and a match returns its ID.
            var nrBanku = nrKonta.Replace(" ", "").Substring(2, 8);
            var knt = banki.FirstOrDefault(x => x.NrRozliczeniowy.Equals(nrBanku));
            if (knt == null)
            {
                // nowy bank
                int.TryParse(nrBanku.Substring(0, 4), out var id);
                var bankEnum = (BankEnum?)id;
                var nazwa = bankEnum != null ? bankEnum.Value.DescriptionAttr() : $"Bank_{nrBanku}";
                var akr = bankEnum != null ? bankEnum.ToString() : $"Bank_{nrBanku}";
                var bank = new BankItem
                {
                    NrRozliczeniowy = nrBanku,
                    Akronim = akr + "_" + nrBanku.Substring(4, 4),
                    Nazwa = nazwa
                };
                bank.ID = optima.AddBank(bank);
                return bank.ID;
            }
            return knt.ID;
        }
        /// <summary>
        /// Designer layout. addKntEmptyCheck starts checked but hidden, so rows with no contractor
        /// are still added unless code changes it. Only raportEdit's layout item starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ZapisyKBImportWBDialog));
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            importControl1 = new Common.Migrations.View.Controls.ImportControl();
            addKntEmptyCheck = new DevExpress.XtraEditors.CheckEdit();
            addKntCheck = new DevExpress.XtraEditors.CheckEdit();
            raportEdit = new DevExpress.XtraEditors.LookUpEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            raportEditLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)(mainPanel)).BeginInit();
            mainPanel.SuspendLayout();
            ((ISupportInitialize)(m_ErrorProvider)).BeginInit();
            ((ISupportInitialize)(ribbonControl1)).BeginInit();
            ((ISupportInitialize)(Root)).BeginInit();
            ((ISupportInitialize)(layoutControl2)).BeginInit();
            layoutControl2.SuspendLayout();
            ((ISupportInitialize)(addKntEmptyCheck.Properties)).BeginInit();
            ((ISupportInitialize)(addKntCheck.Properties)).BeginInit();
            ((ISupportInitialize)(raportEdit.Properties)).BeginInit();
            ((ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(raportEditLayoutItem)).BeginInit();
            ((ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(layoutControlItem3)).BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(layoutControl2);
            mainPanel.Size = new Size(737, 430);
            // 
            // ribbonControl1
            // 
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Margin = new Padding(4);
            ribbonControl1.OptionsPageCategories.ShowCaptions = false;
            ribbonControl1.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            ribbonControl1.SearchEditItem.EditWidth = 150;
            ribbonControl1.SearchEditItem.Id = -5000;
            ribbonControl1.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.Size = new Size(761, 37);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Location = new Point(0, 0);
            Root.Name = "Root";
            Root.Size = new Size(706, 491);
            Root.TextVisible = false;
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(importControl1);
            layoutControl2.Controls.Add(addKntEmptyCheck);
            layoutControl2.Controls.Add(addKntCheck);
            layoutControl2.Controls.Add(raportEdit);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1260, 239, 650, 400);
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new Size(737, 430);
            layoutControl2.TabIndex = 2;
            layoutControl2.Text = "layoutControl2";
            // 
            // importControl1
            // 
            importControl1.Location = new Point(12, 90);
            importControl1.Name = "importControl1";
            importControl1.Size = new Size(713, 328);
            importControl1.TabIndex = 14;
            importControl1.ImportStart += new EventHandler(this.ImportControl1_ImportStart);
            // 
            // addKntEmptyCheck
            // 
            addKntEmptyCheck.EditValue = true;
            addKntEmptyCheck.Location = new Point(12, 65);
            addKntEmptyCheck.Name = "addKntEmptyCheck";
            addKntEmptyCheck.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F);
            addKntEmptyCheck.Properties.Appearance.Options.UseFont = true;
            addKntEmptyCheck.Properties.Caption = "Dodaj zapis w przypadku, gdy nie ma kontrahenta";
            addKntEmptyCheck.Size = new Size(713, 21);
            addKntEmptyCheck.StyleController = layoutControl2;
            addKntEmptyCheck.TabIndex = 13;
            addKntEmptyCheck.Visible = false;
            // 
            // addKntCheck
            // 
            addKntCheck.Location = new Point(12, 40);
            addKntCheck.Name = "addKntCheck";
            addKntCheck.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            addKntCheck.Properties.Appearance.Options.UseFont = true;
            addKntCheck.Properties.Caption = "Dodaj kontrahenta, jeśli nie zostanie znaleziony w bazie programu Optima";
            addKntCheck.Size = new Size(713, 21);
            addKntCheck.StyleController = layoutControl2;
            addKntCheck.TabIndex = 8;
            // 
            // raportEdit
            // 
            raportEdit.Location = new Point(169, 12);
            raportEdit.Name = "raportEdit";
            raportEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.749999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            raportEdit.Properties.Appearance.Options.UseFont = true;
            raportEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.749999F);
            raportEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            raportEdit.Properties.AppearanceDropDownHeader.Font = new Font("Ubuntu", 9.749999F);
            raportEdit.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            raportEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            raportEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nazwa", "Nazwa"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RaportOd", "Data otwarcia", 20, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RaportDo", "Data zamknięcia", 20, DevExpress.Utils.FormatType.DateTime, "yyyy-MM-dd", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            raportEdit.Properties.DisplayMember = "Nazwa";
            raportEdit.Properties.NullText = "[Wybierz raport kasowy]";
            raportEdit.Properties.ValueMember = "Wartosc";
            raportEdit.Size = new Size(556, 24);
            raportEdit.StyleController = layoutControl2;
            raportEdit.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.AppearanceItemCaption.Font = new Font("Ubuntu", 9.749999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { raportEditLayoutItem, layoutControlItem4, layoutControlItem2, layoutControlItem3 });
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Size = new Size(737, 430);
            layoutControlGroup2.TextVisible = false;
            // 
            // raportEditLayoutItem
            // 
            raportEditLayoutItem.Control = raportEdit;
            raportEditLayoutItem.Enabled = false;
            raportEditLayoutItem.Location = new Point(0, 0);
            raportEditLayoutItem.Name = "raportEditLayoutItem";
            raportEditLayoutItem.Size = new Size(717, 28);
            raportEditLayoutItem.Text = "Nazwa raportu kasowego:";
            raportEditLayoutItem.TextSize = new Size(154, 17);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = addKntCheck;
            layoutControlItem4.Location = new Point(0, 28);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(717, 25);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = addKntEmptyCheck;
            layoutControlItem2.Location = new Point(0, 53);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(717, 25);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = importControl1;
            layoutControlItem3.Location = new Point(0, 78);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(717, 332);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // ZapisyKBImportWBDialog
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(761, 547);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ZapisyKBImportWBDialog.IconOptions.Icon")));
            IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("ZapisyKBImportWBDialog.IconOptions.Image")));
            Margin = new Padding(4);
            Name = "ZapisyKBImportWBDialog";
            Text = "Import zapisów K/B Wyciag bankowy->Optima";
            ((ISupportInitialize)(mainPanel)).EndInit();
            mainPanel.ResumeLayout(false);
            ((ISupportInitialize)(m_ErrorProvider)).EndInit();
            ((ISupportInitialize)(ribbonControl1)).EndInit();
            ((ISupportInitialize)(Root)).EndInit();
            ((ISupportInitialize)(layoutControl2)).EndInit();
            layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)(addKntEmptyCheck.Properties)).EndInit();
            ((ISupportInitialize)(addKntCheck.Properties)).EndInit();
            ((ISupportInitialize)(raportEdit.Properties)).EndInit();
            ((ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(raportEditLayoutItem)).EndInit();
            ((ISupportInitialize)(layoutControlItem4)).EndInit();
            ((ISupportInitialize)(layoutControlItem2)).EndInit();
            ((ISupportInitialize)(layoutControlItem3)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

            #endregion Private Methods
        }
}
