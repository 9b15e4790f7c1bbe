/*
 * Adds every given user as a pending approver on every given document, saving one EODToAccept for
 * each pair. Each document then moves to the operator-entry EOD status.
 */
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using System.Collections.Generic;

namespace Common.Scan.Workers
{
	public class PrzypiszSchematAkceptacjiWorker
	{
		public void Przypisz(List<DaneFaktury> docs,List<Users> users, ContextApp context)
		{
			foreach (var d in docs)
			{
				foreach (var u in users)
				{
					var e = new EODToAccept()
					{
						DaneFaktury = d,
						IsAccept = false,
						Uzytkownik = u,
						Note = string.Empty
					};
					context.DbSession.Save(e);

					d.DoAkceptacji.Add(e);
				}

				// This is set even when users is empty, which leaves the document with no
				// approvers.
				d.StatusEOD = EODStatus.DoWprowadzeniaPrzezOperatora;

				context.DbSession.Update(d);
			}
		}
	}
}
