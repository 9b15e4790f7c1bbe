/*
 * Sales-register variant of the shared insert-and-post control: it loads sales-specific lookups,
 * turns the form fields into a RejestrVatInsertItem, validates it and saves it through
 * DekretInsertCretor. When the chosen register has ID 9, a copy is also saved as a purchase entry
 * in register 13, and the two entries are linked to each other. The "VAT zwrócony podróżnym" flag
 * is written into the Faktura's Items by NewFaktura and read back by OnSetScanSource, matched by
 * the checkbox's Name.
 */
using Common.Enums;
using Common.Insert;
using Common.Insert.Classes;
using Common.Insert.Creators;
using Common.UI;
using DevExpress.Utils;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;
using DalreFen.DaneFaktury;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.ViewControl.Insert.Dekret
{
    public class InsertDekretSprzedazControl : BaseInsertDekretControl
    {
        private IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit proporcjaBazowaCheck;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit vatZwroconyPodroznymCheck;


        /// <summary>
        /// Runs InitializeComponent first, then renames three inherited captions so the shared date
        /// fields read as issue date and warehouse date in this sales context.
        /// </summary>
        public InsertDekretSprzedazControl(FkViewParams p) : base(p)
        {
            InitializeComponent();
            dataOtrzymaniaLayoutItem.Text = "Data wystawienia:";
            dataWystawieniaLayoutControl.Text = "Data magazynowa:";
            odliczajPoZaplaceniuEdit.Text = "Naliczaj VAT po otrzymaniu zapłaty";
        }

        public override void LoadDataSources()
        {
            base.LoadDataSources();
            ewidencjaEdit.Properties.DataSource = Insert.EwidencjeSprzedaz;
            // ForceInitialize runs before EditValue is set, so the lookup already has the sales
            // registers when the value 1 is selected by default.
            ewidencjaEdit.Properties.ForceInitialize();
            ewidencjaEdit.EditValue = 1;
            // Procedure codes and domestic-procedure codes are merged into one list, so the input
            // offers both kinds together.
            var list = Insert.GetKodyJpkByType(JpkKodRodzaj.Procedura,TypRejestru.Sprzedaz);
            list.AddRange(Insert.GetKodyJpkByType(JpkKodRodzaj.ProceduraKraj,TypRejestru.Sprzedaz));
            kodyJpkInput.SetKodyJpkSource(list);
            
            oznaczenieLookUpEdit.Properties.DataSource =
                Insert.GetKodyJpkByType(JpkKodRodzaj.TypDokumentu, TypRejestru.Sprzedaz);
            SetRodzajItemSource(Insert.RodzajPozycjeSprzedaz);
            // The kind column stays read-only because OnSetScanSourcePoz sets RodzajID to 0 on
            // every scanned position.
            SetRodzajColumnReadOnly(true);
        }

        protected override bool OnNewDocument(EwidencjaItem ewidencja)
        {
            // One creator is used for both saves; ReturnObject and Error are read right after each
            // Create call.
            DekretInsertCretor creator = new DekretInsertCretor((IProgramFKClass)Insert) ;
            // Empty or non-numeric year and month text is passed on as 0.
            int.TryParse(rokRozlEdit.Text, out int rokVat);
            int.TryParse(miesiacRozlEdit.Text, out int miesiacVat);
            RejestrVatInsertItem item = new RejestrVatInsertItem()
            {
                EwidencjaID = ewidencja.ID,
                TransakcjaVat = ewidencja.TransakcjaVat,
                Typ = TypRejestru.Sprzedaz,
                NumerDokumentu = fvatNrEdit.Text,
                Opis = opisEdit.Text,
                Uwagi = uwagiEdit.Text,
                DataWystawienia = dataWystawieniaEdit.DateTime,
                Podmiot = GetKontrahent(),
                Kategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass,
                OdliczajVatPoZaplaceniu = odliczajPoZaplaceniuEdit.Checked,
                DataOtrzymania = dataOtrzymaniaEdit.DateTime,
                RokVat = rokVat,
                MiesiacVat = miesiacVat,
                DataZaplaty =dataZaplatyEdit.DateTime,
                DataZakDostawy = dataZakupuEdit.DateTime,
                DataKursu = dataKursyEdit.DateTime,
                KursWaluty = kurs,
                Termin = terminEdit.DateTime,
                TerminCheck = terminCheck.Checked,
                NiePodlegaKsiegowaniu = niePodlegaKsiegowaniuCheck.Checked,
                VatZwroconyPodroznym = vatZwroconyPodroznymCheck.Checked,
                Waluta = walutaEdit.Text,
                Pozycje = pozycjaVatBindingSource.List.Cast<PozycjaVat>().ToList(),
                KodyJpkVat =kodyJpkInput.SelectedKodyJpk,
                OznaczenieDokumentu = oznaczenieLookUpEdit.EditValue?.ToString(),
            };

          

        
            // Posting accounts, type and date are filled only when posting is checked; otherwise
            // they keep their default values.
            item.Dekretuj = dekretCheckEdit.Checked;
            if (item.Dekretuj)
            {
                item.PozycjeKontowe = kontoItemBindingSource.List.Cast<KontoItem>().ToList();
                // First throws if no posting type's Symbol equals the selected item, which
                // includes the case where nothing is selected.
                var typ = Insert.TypyDekretow.First(x => x.Symbol.Equals(typDekretuComboBoxEdit1.SelectedItem));
                item.DekretTyp = typ;
                item.KontrolaBilansowania = KontrolaBilansowania;
                item.DataDekretacji = dataDekretacjiEdit.DateTime;
            }


            // On a failed check nothing is created and the method returns false.
            if (!DocumentValid(item))
            {
                return false;
            }

           

            KorektaVoid(item);

            if (creator.Create(item))
            {
                // The new entry's ID and issue date go into fields of the base class.
                id_wpis = creator.ReturnObject.ToString();
                data_faktury = dataWystawieniaEdit.DateTime;
                // Register 9 also gets a mirrored purchase entry, cloned from the saved item, with
                // posting switched off so only the sales entry is posted.
                if (ewidencja.ID == 9)
                {
                    var s = (RejestrVatInsertItem)item.Clone();
                    var ew = ((InsertClass)program).EwidencjeSprzedaz.FirstOrDefault(q => q.ID == 13);
                    // The exception is thrown after the sales entry has already been created.
                    if (ew == null)
                    {
                        throw new Exception(MainLang.error_no_get_sales_retrieve);
                    }
                    s.EwidencjaID = ew.ID;
                    s.TransakcjaVat = ew.TransakcjaVat;
                    s.Typ = TypRejestru.Zakup;
                    s.Dekretuj = false;
                    // The link is added in both directions, first from the sales entry to the
                    // purchase entry and then back.
                    if (creator.Create(s))
                    {
                        var id_wpis2 = creator.ReturnObject.ToString();
                        creator.DodajPowiazania(id_wpis, id_wpis2);
                        creator.DodajPowiazania(id_wpis2, id_wpis);
                    }
                    else
                    {
                        // The method still returns true after this message, because the sales
                        // entry exists.
                        CommonDialogs.MessageBoxError(creator.Error);
                    }

                }
                return true;
            }

            // When ErrorSource is set, it is wrapped in an Exception and shown along with Error.
            if (string.IsNullOrEmpty(creator.ErrorSource))
            {
                CommonDialogs.MessageBoxError(creator.Error);
            }
            else
            {
                CommonDialogs.MessageBoxError(new Exception(creator.ErrorSource), creator.Error);
            }
            return false;
        }

        protected override void OnSetScanSourcePoz(PozycjaVat poz)
        {
            poz.RodzajID = 0;
        }


        public override void SetReadOnly()
        {
            base.SetReadOnly();
            vatZwroconyPodroznymCheck.Properties.ReadOnly = true;
            proporcjaBazowaCheck.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Overridden with an empty body and no base call, so nothing runs here when that value
        /// changes.
        /// </summary>
        protected override void OnData1Changed()
        {
         
        }

     

        protected override Faktura NewFaktura()
        {
            var fa = base.NewFaktura();
            // The flag is stored under the checkbox's Name, the key OnSetScanSource uses to find
            // it. This list replaces any Items the base created.
            fa.Items = new List<ValuesItems>()
            {
                new ValuesItems(){ Name = vatZwroconyPodroznymCheck.Name, Item = vatZwroconyPodroznymCheck.Checked}
            };
            return fa;
        }

        protected override void OnSetScanSource(Faktura f)
        {
            base.OnSetScanSource(f);
            if (f.Items != null)
            {
                var v = f.Items.FirstOrDefault(q => q.Name == vatZwroconyPodroznymCheck.Name);
                if (v != null)
                {
                    // The cast expects a bool and throws if the stored value is of another type.
                    vatZwroconyPodroznymCheck.Checked = (bool) v.Item;
                }
            }

            // The posting-type list is cleared and refilled with only the types whose TypEwidencji
            // is 1. It is rebuilt each time a scan source is set.
            typDekretuComboBoxEdit1.Properties.Items.Clear();
            foreach (var item in Insert.TypyDekretow.Where(x => x.TypEwidencji == 1))
            {
                typDekretuComboBoxEdit1.Properties.Items.Add(item.Symbol);
            }
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertDekretSprzedazControl));
            this.proporcjaBazowaCheck = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.vatZwroconyPodroznymCheck = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            this.layoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typDekretuComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dekretCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datyLayout)).BeginInit();
            this.datyLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daneGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.niePodlegaKsiegowaniuCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fvatNrEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRejEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ewidencjaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakupuEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakupuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczajPoZaplaceniuEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacRozlEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokRozlEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaVatBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uwagiEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatRozlPrzezUslugobiorceCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PozycjeVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oznaczenieLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proporcjaBazowaCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatZwroconyPodroznymCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl7
            // 
            this.layoutControl7.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2383, 101, 1008, 701);
            this.layoutControl7.Size = new System.Drawing.Size(672, 243);
            this.layoutControl7.Controls.SetChildIndex(this.dekretCheckEdit, 0);
            this.layoutControl7.Controls.SetChildIndex(this.typDekretuComboBoxEdit1, 0);
            // 
            // typDekretuComboBoxEdit1
            // 
            this.typDekretuComboBoxEdit1.Location = new System.Drawing.Point(215, 215);
            // 
            // dekretCheckEdit
            // 
            this.dekretCheckEdit.Location = new System.Drawing.Point(5, 215);
            this.dekretCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dekretCheckEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // layoutControl1
            // 
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2845, 68, 789, 566);
            this.layoutControl1.Controls.SetChildIndex(this.daneGroupControl, 0);
            this.layoutControl1.Controls.SetChildIndex(this.xtraTabControl2, 0);
            // 
            // datyLayout
            // 
            this.datyLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2622, 166, 650, 400);
            this.datyLayout.Controls.SetChildIndex(this.dataDekretacjiEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.terminEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.dataOtrzymaniaEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.dataWystawieniaEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.dataZakupuEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.odliczajPoZaplaceniuEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.miesiacRozlEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.rokRozlEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.dataZaplatyEdit, 0);
            this.datyLayout.Controls.SetChildIndex(this.terminCheck, 0);
            this.datyLayout.Controls.SetChildIndex(this.dniEdit, 0);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.AppearanceItemCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup4.AppearanceItemCaption.Options.UseFont = true;
            // 
            // pozycjeGroupControl
            // 
            this.pozycjeGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.pozycjeGroupControl.AppearanceCaption.Options.UseFont = true;
            this.pozycjeGroupControl.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pozycjeGroupControl.CaptionImageOptions.Image")));
            this.pozycjeGroupControl.Size = new System.Drawing.Size(672, 203);
            // 
            // currencyItem
            // 
            this.currencyItem.Mask.EditMask = "f2";
            this.currencyItem.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // 
            // daneGroupControl
            // 
            this.daneGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Ubuntu Light", 9.749999F, System.Drawing.FontStyle.Bold);
            this.daneGroupControl.AppearanceCaption.Options.UseFont = true;
            this.daneGroupControl.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("daneGroupControl.CaptionImageOptions.Image")));
            this.daneGroupControl.MaximumSize = new System.Drawing.Size(0, 180);
            this.daneGroupControl.MinimumSize = new System.Drawing.Size(0, 175);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.vatZwroconyPodroznymCheck);
            this.panelControl1.Controls.Add(this.proporcjaBazowaCheck);
            // 
            // uwagiEdit
            // 
            this.uwagiEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uwagiEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // kursLabel
            // 
            this.kursLabel.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F);
            this.kursLabel.Appearance.Options.UseFont = true;
            this.kursLabel.Appearance.Options.UseTextOptions = true;
            this.kursLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // 
            // oznaczenieLookUpEdit
            // 
            this.oznaczenieLookUpEdit.Location = new System.Drawing.Point(150, 67);
            this.oznaczenieLookUpEdit.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.oznaczenieLookUpEdit.Properties.Appearance.Options.UseFont = true;
            this.oznaczenieLookUpEdit.Size = new System.Drawing.Size(61, 26);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPage2.ImageOptions.Image")));
            // 
            // proporcjaBazowaCheck
            // 
            this.proporcjaBazowaCheck.Location = new System.Drawing.Point(359, 2);
            this.proporcjaBazowaCheck.Name = "proporcjaBazowaCheck";
            this.proporcjaBazowaCheck.Properties.Appearance.Font = new System.Drawing.Font("Ubuntu", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.proporcjaBazowaCheck.Properties.Appearance.Options.UseFont = true;
            this.proporcjaBazowaCheck.Properties.Caption = "Nie wlicza się do proporcji bazowej";
            this.proporcjaBazowaCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.proporcjaBazowaCheck.Size = new System.Drawing.Size(286, 21);
            this.proporcjaBazowaCheck.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.proporcjaBazowaCheck;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(250, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(250, 29);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem1.TrimClientAreaToControl = false;
            // 
            // vatZwroconyPodroznymCheck
            // 
            this.vatZwroconyPodroznymCheck.Location = new System.Drawing.Point(0, 3);
            this.vatZwroconyPodroznymCheck.Name = "vatZwroconyPodroznymCheck";
            this.vatZwroconyPodroznymCheck.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.vatZwroconyPodroznymCheck.Properties.Appearance.Options.UseFont = true;
            this.vatZwroconyPodroznymCheck.Properties.Caption = "VAT zwrócony podróżnym";
            this.vatZwroconyPodroznymCheck.Size = new System.Drawing.Size(191, 20);
            this.vatZwroconyPodroznymCheck.TabIndex = 5;
            // 
            // InsertDekretSprzedazControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InsertDekretSprzedazControl";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typDekretuComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dekretCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kontoItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datyLayout)).EndInit();
            this.datyLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjeGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stawkaVatItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rodzajItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daneGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.niePodlegaKsiegowaniuCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opisEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fvatNrEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrRejEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ewidencjaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakupuEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZakupuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.odliczajPoZaplaceniuEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miesiacRozlEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rokRozlEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataZaplatyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dniEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pozycjaVatBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataOtrzymaniaLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uwagiEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataWystawieniaLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataKursyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walutaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatRozlPrzezUslugobiorceCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PozycjeVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oznaczenieLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDekretacjiLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proporcjaBazowaCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatZwroconyPodroznymCheck.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
