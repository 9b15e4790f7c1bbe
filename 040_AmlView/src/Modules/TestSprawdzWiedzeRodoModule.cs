/*
 * Checks that company data and the user's full name are filled in, runs a modal RODO test wizard
 * and, only if it closes with OK, shows a result form built from the wizard's pages.
 */
using System;
using System.Windows.Forms;
using Meltalix.Business;

namespace Aml.View.Modules
{
	/// <summary>
	/// Moduł wykonujący test wiedzy użytkownika na temat RODO
	/// </summary>
	public class TestSprawdzWiedzeRodoModule : WorkerModuleCore, Meltalix.Business.Interfaces.IModuleLoader
	{
		#region Properties

		/// <summary>
		/// nazwa ktora bedzie widoczna w konfiguracji pakietow
		/// </summary>
		public string NazwaModulu
		{
			get
			{
				return "Test sprawdzający wiedzę";
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Start modułu
		/// </summary>
		public Form StartModule()
		{
			// Both checks throw before any dialog opens, so a missing company record or an empty
			// or null name stops the module.
			if (Context.Licencja.DaneFirmy == null)
				throw new Exception("Przed przystąpieniem do testu uzupełnij dane firmy");
			if (String.IsNullOrEmpty(Context.LoginUser.ImieNazwisko))
				throw new Exception("Przed uruchomieniem modułu uzupełnij Imię i Nazwisko");

			Common.Enums.RepositoryType type = Common.Enums.RepositoryType.RODO;
			Dialogs.TestWizard wiz = new Dialogs.TestWizard(type);
			wiz.Context = Context;
			// Cancel or any other non-OK result skips the result form.
			if (wiz.ShowDialog() != System.Windows.Forms.DialogResult.OK) return null;

			Dialogs.TestResultForm tst = new Dialogs.TestResultForm(type);
			tst.Pages = wiz.Pages;
			tst.Context = Context;
			tst.ShowDialog();
			// Both paths return null; no form is handed back to the caller.
			return null;
		}


		#endregion
	}
}
