/*
 * Gathers possible correspondence recipients from two sources: stored Kontakt rows and contractor
 * (Kontrahenci) rows fetched through DataLoaders. LoadAdresaci returns everything as Kontakt
 * entities, while Adresaci returns flat AdresatItem rows tagged with KontaktTyp so callers can
 * tell the source apart. Contractors have no Guid of their own, so ToGuid derives one from the
 * integer ID, giving the same value for the same ID on every call.
 */
using Common.Enums;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Kancelaria.Items;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meltalix.Kancelaria.Controllers
{
	public class AdresaciController
	{
		private readonly ISession session;

		public AdresaciController(ISession session)
		{
			this.session = session;
		}

		public List<Kontakt> LoadAdresaci()
		{
			// Stored contacts come first and contractors are appended after them, so the list
			// order follows the source.
			var ret = session.Query<Kontakt>().ToList();
			var kon = DataLoaders.LoadKontrahenci(session, true, false);
			ret.AddRange(kon.Select(q => KontaktFromKontrahent(q)));
			return ret;
		}

		public List<AdresatItem> Adresaci()
		{
			var adresaci = new List<AdresatItem>();
			var q1 = session.Query<Kontakt>().ToList();
			adresaci.AddRange(q1.Select(q => FromKontakt(q)));
			// Contractors are loaded twice, once with true and once with false as the first flag,
			// and both results are appended.
			var q2 = DataLoaders.LoadKontrahenci(session, true, false);
			adresaci.AddRange(q2.Select(q => FromKontrahent(q)));
			var q3 = DataLoaders.LoadKontrahenci(session, false, false);
			adresaci.AddRange(q3.Select(q => FromKontrahent(q)));
			return adresaci;
		}

		public static AdresatItem FromKontakt(Kontakt q)
		{
			return new AdresatItem()
			{
				KontaktId = q.ID,
				KontaktTyp = KontaktTyp.Kontakty,
				NazwaFirmy = q.Nazwa,
				Imie = q.Imie,
				Nazwisko = q.Nazwisko,
				KodPocztowy = q.KodPocztowy,
				Miejscowosc = q.Miejscowosc,
				NrDomu = q.NrDomu,
				NrLokalu = q.NrLokalu,
				Poczta = q.Poczta,
				Ulica = q.Ulica,
				Guid = q.Guid,
				Telefon=q.Telefon,
			};
		}

		public static AdresatItem FromKontrahent(Kontrahenci q)
		{
			return new AdresatItem()
			{
				KontaktId = q.ID,
				KontaktTyp = KontaktTyp.Kontrahenci,
				NazwaFirmy = q.Nazwa,
				KodPocztowy = q.KodPocztowy,
				Ulica = q.Ulica,
				Poczta = q.Poczta,
				NrLokalu = q.NrLokalu,
				NrDomu = q.NrDomu,
				Miejscowosc = q.Miejscowosc,
				Guid = ToGuid(q.ID).ToString(),
				Telefon=q.Telefon,
			};
		}

		public static Kontakt KontaktFromKontrahent(Kontrahenci q)
		{
			var kontakt = new Kontakt()
			{
				Nazwa = q.Nazwa,
				KodPocztowy = q.KodPocztowy,
				Miejscowosc = q.Miejscowosc,
				NrDomu = q.NrDomu,
				NrLokalu = q.NrLokalu,
				Poczta = q.Poczta,
				Ulica = q.Ulica,
				TypPodmiotu = TypPodmiotu.Firma,
				Telefon = q.Telefon,
				Guid = ToGuid(q.ID).ToString(),
			};
			// The new Kontakt reuses the contractor's ID, so it can equal the ID of a stored
			// Kontakt; this object is not saved here.
			kontakt.ID = q.ID;
			return kontakt;
		}

		/// <summary>
		/// The int's bytes fill the first four of sixteen bytes and the rest stay zero. On a
		/// little-endian machine, 255 gives 000000ff-0000-0000-0000-000000000000.
		/// </summary>
		public static Guid ToGuid(int value)
		{
			byte[] bytes = new byte[16];
			BitConverter.GetBytes(value).CopyTo(bytes, 0);
			return new Guid(bytes);
		}
	}
}
