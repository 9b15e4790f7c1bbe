/*
 * Wraps a Przesylka and looks up its recipient through the NHibernate session each time Kontakt is
 * read, choosing the table by KontaktTyp.
 */
using Common.Enums;
using Meltalix.DB.Model;
using Meltalix.Kancelaria.Controllers;
using NHibernate;

namespace Meltalix.Kancelaria.Items
{
	public class KorespondencjaItem
	{
		private readonly ISession session;
		public string ApiGuid { get; set; }= string.Empty;

		public KorespondencjaItem(ISession session)
		{
			this.session = session;
		}

		/// <summary>
		/// Without a session, Kontakt can be read only while Przesylka is null or has an unhandled
		/// type.
		/// </summary>
		public KorespondencjaItem()
		{
		}

		public Przesylka Przesylka { get; set; }
		public Kontakt Kontakt => GetKontakt();

		private Kontakt GetKontakt()
		{
			if (Przesylka is null)
				return null;
			if (Przesylka.KontaktTyp == KontaktTyp.Kontrahenci)
			{
				// Contractors are converted into unsaved Kontakt objects that carry the
				// contractor's ID.
				var kontr = session.Get<Kontrahenci>(Przesylka.KontaktId);
				return AdresaciController.KontaktFromKontrahent(kontr);
			}
			if (Przesylka.KontaktTyp == KontaktTyp.Kontakty)
				return session.Get<Kontakt>(Przesylka.KontaktId);
			return null;
		}
	}
}
