/*
 * Connects a scan panel to the program object returned by a Sage Symfonia login dialog and fills
 * scanned documents from it. CreateMenu builds the RokObrachunkowy combo, and it must run before
 * LoginFK or LogoutFk, since both use that item. A successful login stores the program in
 * symfonia, loads its years into the combo and then calls LoginFkSuccess. LoadDocumentByID and the
 * combo handler both rely on symfonia having been set by that login.
 */
using Common.Functions;
using Common.Optima;
using Common.Symfonia;
using Common.Symfonia.Classes;
using Common.Symfonia.Dialogs;
using Common.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using Meltalix.Business;
using Meltalix.Data;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.Modules
{
	public class ScanPanelSageSymfonia : ScanPanelBase
	{
		private Common.Symfonia.SageFiKClass symfonia;
		private DevExpress.XtraBars.BarEditItem rok_obrach_item;
		private IContainer components = null;

		public ScanPanelSageSymfonia()
		{
			InitializeComponent();			
		}
		public override void CreateMenu(string name)
		{
			base.CreateMenu(name);

			var opcje = this.CreateGroup("Opcje");
			// The combo starts empty and disabled; LoginFK fills it with the names from
			// symfonia.Lata and enables it only after symfonia is assigned.
			rok_obrach_item = this.CreateComboBoxItem("Rok obrachunkowy", opcje, new List<string>());

			rok_obrach_item.Enabled = false;
			rok_obrach_item.EditValueChanged += Rok_obrach_item_EditValueChanged;
		}

		private void Rok_obrach_item_EditValueChanged(object sender, EventArgs e)
		{
			symfonia.RokObrachunkowy = rok_obrach_item.EditValue.ToString();
		}

		protected override void LoginFK()
		{
			base.LoginFK();

			var dialog = new LoginSageSymfoniaFilterDialog()
			{
				Context = this.Context
			};
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				this.symfonia = (SageFiKClass)dialog.Program;
				// If setting the working period fails, the error is shown but login still
				// continues, so the combo and login parameters are set up anyway.
				try
				{
					symfonia.SetRokObrachunkowy(dialog.DialogItemResult.OkresRoboczy);
				}catch(Exception ex)
				{
					CommonDialogs.MessageBoxError(ex);
				}

				rok_obrach_item.Enabled = true;
				((RepositoryItemComboBox)rok_obrach_item.Edit).Items.Clear();
				((RepositoryItemComboBox)rok_obrach_item.Edit).Items.AddRange(symfonia.Lata.Select(w => w.Nazwa).ToList());
				// Setting EditValue raises EditValueChanged, which writes this same value back
				// into symfonia.RokObrachunkowy.
				rok_obrach_item.EditValue = symfonia.RokObrachunkowy;


				InitLoginParameters(dialog.DialogItemResult);
				LoginFkSuccess();
			}
		}
		protected override void LogoutFk()
		{
			base.LogoutFk();
			// Only disables the combo; symfonia and the combo items keep their last values.
			rok_obrach_item.Enabled = false;
		}

		protected override void LoadDocumentByID(ScanDataClass d, string id)
		{
			// Only documents whose file was processed are looked up, with the note passed as the
			// extra argument. If the result is not a RejestrVatSymfoniaItem, d is left unchanged.
			if(d.DaneFaktury.PrzetworzonoPlik.Value)
			{
				if (symfonia.GetDocumentById(id, new string [] { d.DaneFaktury.Notatka}) is RejestrVatSymfoniaItem Dokument)
				{
					d.DataWplywu = Dokument.DataDokumentu;
					d.NumerDokumentu = Dokument.NumerDokumentu;
					d.Netto = Dokument.RazemNetto;
					d.Vat = Dokument.RazemVat;
					d.Brutto = Dokument.RazemBrutto;

					d.ID_Wpis = Dokument.ID;
				}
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

		private void InitializeComponent()
		{
			components = new Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "ScanPanelSymfoniaFiK";
		}
	}
}
