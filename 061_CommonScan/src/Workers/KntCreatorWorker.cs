/*
 * Builds a KontrahentItem from an invoice party and creates it in the given accounting program
 * through that program's creator. It then stores the program's id in Kontrahent.ID, and any
 * failure is thrown with the creator's error text.
 */
using System;

namespace Common.Scan.Workers
{
	public class KntCreatorWorker
	{
		public string Error { get; private set; } = string.Empty;

		public Meltalix.Data.Items.KontrahentItem Kontrahent { get; private set; }

		public void Create(DalreFen.DaneFaktury.Kontrahent knt, Meltalix.Data.Interfaces.IProgramFKClass program)
		{
			var creator = Common.FK.Core.MainPodmiotCreator.GetPodmiotCreator(program);
			if (creator == null)
				throw new Exception("Niepoprawny programksięgowy");

			// Akronim falls back to NIP when Kod is null or empty.
			Kontrahent = new Meltalix.Data.Items.KontrahentItem()
			{
				Akronim = !string.IsNullOrEmpty(knt.Kod) ? knt.Kod : knt.NIP,
				Email = knt.Email,
				Gmina = knt.Gmina,
				KodPocztowy = knt.KodPocztowy,
				Miejscowosc = knt.Miejscowosc,
				Nazwa = knt.Nazwa,
				NIP = knt.NIP,
				NrDomu = knt.NrDomu,
				NrLokalu = knt.NrLokalu,
				PESEL = knt.PESEL,
				Poczta = knt.Poczta,
				Powiat = knt.Powiat,
				Telefon = knt.Telefon,
				Ulica = knt.Ulica
			};

			bool result = creator.Create(this.Kontrahent);
			if (!result)
			{
				throw new Exception(creator.Error);
			}

			// Kontrahent is set before Create, so after a failure it still holds the item that was
			// not created.
			Kontrahent.ID = Convert.ToInt32(creator.IdFk);
		}
	}
}
