using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using System;
using System.Linq;

namespace Common.Scan.Helpers
{
	public static class EODDaneFakturyHelper
	{
		/// <summary>
		/// Marks the logged-in user's acceptance entry as accepted and, once every entry is
		/// accepted, makes the document ready for import.
		/// </summary>
		public static void ZaakceptujEOD(this DaneFaktury d, ContextApp contextApp)
		{
			//sprawdzam czy jest punkt do akceptacji dla tego użytkownika i ustawiam go jako ok
			EODToAccept eODToAccept = d.DoAkceptacji.FirstOrDefault(a => a.Uzytkownik.ID == contextApp.LoginUser.ID);

			if (eODToAccept == null) throw new Exception("Brak użytkownika do akceptacji");

			eODToAccept.DataAkceptacji = DateTime.Now;
			eODToAccept.IsAccept = true;

			contextApp.DbSession.Update(eODToAccept);

			//sprawdz czy wszystkie sa już zaakceptowane, jeżeli tak to ustaw status
			if (d.DoAkceptacji.Any(a => !a.IsAccept)) return;

			d.StatusEOD = EODStatus.GotoweDoImportu;
			contextApp.DbSession.Update(d);
		}
	}
}
