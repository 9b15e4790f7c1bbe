/*
 * Takes a list of VAT register entries, lets the user pick the register, category, payment form
 * and JPK codes, and imports the entries into Optima. The import is started by the import
 * control's ImportStart event. That handler writes the chosen settings onto every entry in the
 * shared source list and makes sure each entry's contractor exists, adding it if not. Only then
 * does it create the document, logging progress and errors in the import control. The "import as
 * purchase" checkbox decides whether the purchase or the sales editors are shown and read. After
 * the import, the same modified list can be saved as a COMMA file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Business;
using Meltalix.Lang;
using Meltalix.Business.Comma;

using Common.Optima;
using Common.Optima.Creators;
using Meltalix.Business.Items;

using Common.Functions;
using Common.UI.Dialogs;
using Common.Core.View;
using Common.UI;
using System.Linq;
using Meltalix.Data.Interfaces;
using Common.FK.Core;
using Common.Enums;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Meltalix.Data.Helpers;
using Common.IOHelper;
using Common.IOHelper.Events;
namespace Common.Migrations.View.Dialogs
{
    public partial class KamsoftRVatImportDialog : BaseOkDialog
    {
        /// <summary>
        /// Entries are changed in place during import, and this same list is what SaveComma later
        /// writes out.
        /// </summary>
        private readonly List<RejestrVatItem> source;        
        private readonly OptimaClass optima;
        private SaveFileHelper saver;

		public KamsoftRVatImportDialog(OptimaClass optima, List<RejestrVatItem> source)
        {
            this.optima = optima;
            this.source = source;
            InitializeComponent();
        }
        /// <summary>
        /// Fills the editors from the Optima object. ForceInitialize makes the category lookups
        /// load their data sources, so GetSelectedDataRow can resolve the chosen row later.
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
            formaPlatnosciEdit.SelectedItem = "kredyt";        
            // JPK codes are always loaded for the sales register type, whatever the purchase
            // checkbox says.
            jpkEdit.Properties.DataSource = optima.GetKodyJpkByType(TypRejestru.Sprzedaz);
            jpkEdit.EditValue = "FP";

		}
        /// <summary>
        /// Leaves optima and source null.
        /// </summary>
        public KamsoftRVatImportDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops with a message when no payment form is chosen. Otherwise one document creator is
        /// shared by every entry, and its messages go to the log.
        /// </summary>
        private void ImportControl1_ImportStart(object sender, EventArgs e)
        {
         
            if (String.IsNullOrEmpty(formaPlatnosciEdit.Text))
            {
                CommonDialogs.MessageBoxInfo(MainLang.SelectPayment);
                return;
            }

            var creator = new RejestrVatCretor(optima);
            creator.CreatorEvent += Creator_CreatorEvent;            
            importControl1.AddLog("START", TypIkony.OK);
            importControl1.ProgresBarReset();
            importControl1.ProgressBarMax(source.Count);
			  List<KodJPKVatItem> listJpk = new List<KodJPKVatItem>();
			 // EditValue holds the checked codes as one comma-joined string. For example, "FP, SP"
			 // splits into "FP" and " SP", and both are trimmed and looked up. Empty pieces are
			 // skipped.
			 string[] jpkItem = jpkEdit.EditValue.ToString().Split(',');
			for (int i = 0; i < jpkItem.Length; i++)
			{
				if(!String.IsNullOrEmpty(jpkItem[i].Trim()))
					listJpk.Add(optima.GetKodJpkPanelOnline(jpkItem[i].Trim()));
			}

			for (int i = 0; i < source.Count; i++)
            {
                // Uses i + 1 so the bar reaches source.Count, the maximum set above, on the last
                // entry.
                importControl1.ProgressBarValue(i + 1);
                source[i].Rozliczono = autoRozliczenieCheck.Checked;
                // Every entry gets the same list instance.
                source[i].KodyJpkVat = listJpk;
                
                // Chooses purchase or sales mode. The category is only overwritten when a lookup
                // row is selected; otherwise the entry keeps the category it already had.
                if (jakoZakupCheckEdit.Checked == true)
                {                    
                    source[i].Rejestr =rejestrZakupuEdit.Text;
                    source[i].TypRejestru = TypRejestru.Zakup;
                   var rowZakup = kategoriaZakupuEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
                    if (rowZakup != null)
                    {
                        source[i].SetKategoria(rowZakup);
                    }
                }
                else
                {
                    source[i].Rejestr = rejestrSprzedazyEdit.Text;
                    source[i].TypRejestru = TypRejestru.Sprzedaz;
					 var rowSprzedaz = kategoriaSprzedazyEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
                    if (rowSprzedaz != null)
                    {
                        source[i].SetKategoria(rowSprzedaz);
                    }
                }
                
                source[i].FormaPlatnosci = formaPlatnosciEdit.Text;

                // The document is created only if the contractor already exists or was just added.
                // Skipped entries are logged inside AddPodmiot.
                if(AddPodmiot((KontrahentItem)source[i].Kontrahent))
                {
						// A failed document is logged with its number and the creator's error, and
						// the loop goes on to the next entry.
						if (!creator.Create(source[i]))
						 {
						 	importControl1.AddLog($"Błąd przy dodawaniu dokumentu nr.: {source[i].NumerDokumentu} {creator.Error}", TypIkony.Blad);
						 }
                }						  
            }

            importControl1.AddLog("STOP", TypIkony.OK);
            creator = null;
            // Runs after the loop, so the file contains the settings applied above, even for
            // entries that failed to import.
            if (commaSaveCheck.Checked == true)
            {
                SaveComma();
            }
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
            // Serializes the whole source list to the file name the user chose.
            var comma = new CommaItem(source);
            comma.SaveToFile(e.FileName, true);     
        }

        /// <summary>
        /// Returns true when a contractor with this Akronim already exists in Optima. Otherwise, if
        /// the GUS checkbox is set and a NIP is present, it fills the contractor's data from GUS,
        /// then creates it. Returns false for a null contractor or a failed creation, after logging
        /// either case.
        /// </summary>
        private bool AddPodmiot(KontrahentItem knt)
        {
            if (knt == null)
            {
                importControl1.AddLog("Brak kontrahenta", TypIkony.Blad);
                return false;
            }

            if (optima.KontrahentKodExist(knt.Akronim) == true)
                return true;
            if (gusCheck.Checked == true && String.IsNullOrEmpty(knt.NIP) == false)
            {
                knt.LoadFromGus(ContextApp.GusApiKey);
            }

            var creator = MainPodmiotCreator.GetPodmiotCreator(optima);
            creator.CreatorEvent += Creator_CreatorEvent;
            
            if (creator.Create(knt) == false)
            {
                importControl1.AddLog($"Błąd dodania kontrahenta NIP: {knt.NIP} {creator.Error}", TypIkony.Blad);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shared by the document creator and the contractor creator.
        /// </summary>
        private void Creator_CreatorEvent(object sender, CreatorEvent e)
        {
            importControl1.AddLog(e.Message);
        }
        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;            
        }

        /// <summary>
        /// Only the button tagged "delete" acts here. It clears the lookup, which then shows its
        /// NullText again.
        /// </summary>
        private void KategoriaEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if(e.Button.Tag == null)
            {
                return;
            }

            if (e.Button.Tag.ToString() == "delete")
            {
                ((LookUpEdit)sender).EditValue = null;
            }
        }

     
		 /// <summary>
		 /// Shows only the register and category rows that match the chosen mode. The import reads
		 /// from these same editors.
		 /// </summary>
		 private void JakoZakupCheckEdit_Properties_CheckedChanged(object sender, EventArgs e)
		 {
			 if (jakoZakupCheckEdit.Checked == true)
			 {
				 rejerstZakupuLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				 kategoriaZakupuEditControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				 rejerstSprzedazyLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				 kategoriaSprzedazyLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

			 }
			 else
			 {
				 rejerstZakupuLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				 kategoriaZakupuEditControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				 rejerstSprzedazyLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				 kategoriaSprzedazyLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			 }


		 }
	 }
}
