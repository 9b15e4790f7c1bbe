/*
 * Collects and saves one sales VAT register entry. LoadDataSources fills the lookups with sales
 * registers and sales JPK codes. OnNewDocument copies every field into a RejestrVatInsertItem,
 * validates it and hands it to the register creator. For the register with ID 9, it also clones
 * the saved entry into a linked purchase-type record under register 13. The vatZwroconyPodroznym
 * flag is carried in the scanned Faktura as a named item: NewFaktura writes it, OnSetScanSource
 * reads it back, and OnSetReadOnly locks it along with the base fields.
 */
namespace Common.Scan.View.ViewControl.Insert
{
	#region

	using System;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraLayout.Utils;
	using DalreFen.DaneFaktury;
	using Meltalix.Data.Interfaces;
	using Meltalix.Data.Items;
	using System.Collections.Generic;
	using System.Linq;
	using Common.FK.Core;
	using System.Windows.Forms;
	using Common.Insert.Classes;
	using Common.Enums;
	using Common.Functions;
	using Common.Insert;
	using Common.UI;

	#endregion

	public partial class InsertSprzedazControl : BaseInsertControl
	{
		public InsertSprzedazControl(FkViewParams p) : base(p)
		{
			InitializeComponent();

			// The captions are swapped on purpose. The item over dataOtrzymaniaEdit reads as issue
			// date, and the item over dataWystawieniaEdit reads as warehouse date. OnNewDocument
			// still maps each editor to the field with its own name.
			dataOtrzymaniaLayoutItem.Text = "Data wystawienia:";

			dataWystawieniaLayoutControl.Text = "Data magazynowa:";

			odliczajPoZaplaceniuEdit.Text = "Naliczaj VAT po otrzymaniu zapłaty";
		}

		public override void LoadDataSources()
		{
			base.LoadDataSources();

			ewidencjaEdit.Properties.DataSource = Insert.EwidencjeSprzedaz;

			// Called before EditValue is assigned, so the new value is resolved against the list
			// just bound.
			ewidencjaEdit.Properties.ForceInitialize();

			ewidencjaEdit.EditValue = 1;

			var _kodyjpkItems = Insert.GetKodyJpkByType(JpkKodRodzaj.KodTowarowy, TypRejestru.Sprzedaz);
			// Goods codes come first and service codes are appended after them. This needs the
			// first call to return a List.
			_kodyjpkItems.AddRange(Insert.GetKodyJpkByType(JpkKodRodzaj.Swiadcztwo, TypRejestru.Sprzedaz));

			kodyJpkInput.SetKodyJpkSource(_kodyjpkItems);

			oznaczenieLookUpEdit.Properties.DataSource = Insert.GetKodyJpkByType(JpkKodRodzaj.TypDokumentu, TypRejestru.Sprzedaz); 

			SetRodzajItemSource(Insert.RodzajPozycjeSprzedaz);
			// Scanned positions get RodzajID 0 in OnSetScanSourcePoz, and the user cannot edit the
			// column.
			SetRodzajColumnReadOnly(true);
		}

		protected override bool OnNewDocument(EwidencjaItem ewidencja)
		{
			ICreatorItem _rvatCreator = MainRejestrVatCreator.GetRvatCreator(Insert);
			RejestrVatInsertItem _rejestr = new RejestrVatInsertItem();
			_rejestr.EwidencjaID = ewidencja.ID;
			_rejestr.TransakcjaVat = ewidencja.TransakcjaVat;
			_rejestr.Typ = TypRejestru.Sprzedaz;
			_rejestr.NumerDokumentu = fvatNrEdit.Text;
			_rejestr.Opis = opisEdit.Text;
			_rejestr.Uwagi = uwagiEdit.Text;
			_rejestr.DataWystawienia = dataWystawieniaEdit.DateTime;
			_rejestr.Podmiot = GetKontrahent();
			_rejestr.Kategoria = kategoriaEdit.GetSelectedDataRow() as KategoriaKodOpisClass;
			_rejestr.OdliczajVatPoZaplaceniu = odliczajPoZaplaceniuEdit.Checked;
			_rejestr.DataOtrzymania = dataOtrzymaniaEdit.DateTime;

			// Empty or non-numeric year and month text is passed on as 0.
			int.TryParse(rokRozlEdit.Text, out int rokVat);
			int.TryParse(miesiacRozlEdit.Text, out int miesiacVat);
			_rejestr.RokVat = rokVat;
			_rejestr.MiesiacVat = miesiacVat;
			_rejestr.DataZaplaty = dataZaplatyEdit.DateTime;
			_rejestr.DataZakDostawy = dataZakupuEdit.DateTime;
			_rejestr.Termin = terminEdit.DateTime;
			_rejestr.TerminCheck = terminCheck.Checked;
			_rejestr.NiePodlegaKsiegowaniu = niePodlegaKsiegowaniuCheck.Checked;
			_rejestr.VatZwroconyPodroznym = vatZwroconyPodroznymCheck.Checked;
			_rejestr.Waluta = walutaEdit.Text;
			_rejestr.Pozycje = pozycjaVatBindingSource.List.Cast<PozycjaVat>().ToList();

			_rejestr.KodyJpkVat = kodyJpkInput.SelectedKodyJpk;
			_rejestr.OznaczenieDokumentu = oznaczenieLookUpEdit.EditValue?.ToString();

			// Validation runs before KorektaVoid and Create, so an invalid entry is never written.
			if(!DocumentValid(_rejestr))
			{
				return false;
			}

			KorektaVoid(_rejestr);
			if(_rvatCreator.Create(_rejestr))
			{
				// The new entry's id is kept in id_wpis, which the linked record below uses as
				// PowiazaniaId.
				id_wpis = _rvatCreator.ReturnObject.ToString();

				data_faktury = dataWystawieniaEdit.DateTime;
				if(ewidencja.ID == 9 /*FVAT-RR*/)
				{
					/*utworz legacy*/
					RejestrVatInsertItem _legacyFakturaVatSprzedaz = (RejestrVatInsertItem)_rejestr.Clone();
					EwidencjaItem _fvatRrEwidencja = ((InsertClass)program).EwidencjeSprzedaz.FirstOrDefault(q => q.ID == 13 /*FVAT*/);
					if(_fvatRrEwidencja == null)
					{
						// By the time this throws, the first entry has already been created.
						throw new Exception(Meltalix.Lang.MainLang.error_no_get_sales_retrieve);
					}
					_legacyFakturaVatSprzedaz.EwidencjaID = _fvatRrEwidencja.ID;
					_legacyFakturaVatSprzedaz.TransakcjaVat = _fvatRrEwidencja.TransakcjaVat;
					_legacyFakturaVatSprzedaz.Typ = TypRejestru.Zakup;
					_legacyFakturaVatSprzedaz.DodajPowiazania = true;
					_legacyFakturaVatSprzedaz.PowiazaniaId = id_wpis;

					// When this Create fails its error is shown and the method returns false.
					if(!_rvatCreator.Create(_legacyFakturaVatSprzedaz))
					{
						CommonDialogs.MessageBoxError(_rvatCreator.Error);
						return false;
					}
					_rvatCreator.ReturnObject.ToString();
				}

				return true;
			}

			// If there is no ErrorSource, only Error is shown. Otherwise ErrorSource is wrapped in
			// an Exception and shown together with Error.
			if(string.IsNullOrEmpty(_rvatCreator.ErrorSource))
			{
				CommonDialogs.MessageBoxError(_rvatCreator.Error);
			}
			else
			{
				CommonDialogs.MessageBoxError(new Exception(_rvatCreator.ErrorSource), _rvatCreator.Error);
			}

			return false;
		}

		protected override void OnSetScanSourcePoz(Common.Insert.Classes.PozycjaVat poz)
		{
			poz.RodzajID = 0;
		}

		protected override void OnSetReadOnly()
		{
			base.OnSetReadOnly();

			// These two checkboxes exist only in this subclass's designer part, so the base method
			// cannot lock them.
			vatZwroconyPodroznymCheck.Properties.ReadOnly = true;
			proporcjaBazowaCheck.Properties.ReadOnly = true;
		}

		protected override void OnData1Changed()
		{
		}

		protected override Faktura NewFaktura()
		{
			Faktura _faktura = base.NewFaktura();
			_faktura.Items = new List<ValuesItems>()
			{
				new ValuesItems
				{
					// The control's Name is the key that OnSetScanSource matches on, so renaming
					// the control breaks reading flags from stored Faktura data.
					Name = vatZwroconyPodroznymCheck.Name,
					Item = vatZwroconyPodroznymCheck.Checked
				}
			};
			return _faktura;
		}

		protected override void OnSetScanSource(Faktura f)
		{
			base.OnSetScanSource(f);
			// If Items is null or has no matching name, the checkbox keeps its current state. A
			// matching Item that is not a bool throws on the cast.
			if(f.Items != null)
			{
				var _vatZwroconyPodroznymItems = f.Items.FirstOrDefault(q => q.Name == vatZwroconyPodroznymCheck.Name);
				if(_vatZwroconyPodroznymItems != null)
				{
					vatZwroconyPodroznymCheck.Checked = (bool)_vatZwroconyPodroznymItems.Item;
				}
			}
		}
	}
}
