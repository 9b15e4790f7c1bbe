/*
 * Keeps local Przesylka records in step with the eNadawca postal service. It can remove shipments
 * from the service and clear the local flag, or read envelope contents and copy the service status
 * back. Every public entry point skips the remote call when no ENadawcaApi was supplied. Database
 * writes go through context.DbSession and are committed in one transaction in DeleteInEnadawca and
 * CheckEnvelopeStatus. CheckOneItemStatus updates without opening a transaction.
 */
using Common.Enums;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Kancelaria.Items;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using Meltalix.Business.ENadawcaService;

namespace Meltalix.Kancelaria
{
	public class EnadawcaWrapper
	{
		private readonly ContextApp context;
		private readonly ENadawcaApi eNadawca;

		public EnadawcaWrapper(ContextApp context, ENadawcaApi eNadawca)
		{
			this.context = context;
			this.eNadawca = eNadawca;
		}

		public bool DeleteInEnadawca(List<KorespondencjaItem> rows)
		{
			try
			{
				// Only flagged shipments are sent to the service, but the flag is then cleared on
				// every row passed in.
				var guids = rows.Where(a => a.Przesylka.IsENadawca).Select(z => z.Przesylka.Guid).ToArray();
				// The remote removal runs before the transaction, so an error from it reaches the
				// catch and no local row is changed.
				DeleteByGuid(guids);
				using (var ts = context.DbSession.BeginTransaction())
				{
					rows.ForEach(a =>
					{
						a.Przesylka.IsENadawca = false;
						context.DbSession.Update(a.Przesylka);
					});
					ts.Commit();
				}
				return true;
			}
			catch (Exception ex)
			{
				Common.UI.CommonDialogs.MessageBoxError(ex);
				return false;
			}
		}

		public void DeleteByGuid(params string[] guids)
		{
			if (eNadawca is null)
				return;
			if (guids.Length == 0)
				return;
			// Any returned entries are errors, and their descriptions are joined into one
			// exception.
			var res = eNadawca.Api.clearEnvelopeByGuids(guids.ToArray(), 0, false);
			if (res is not null && res.Length != 0)
				throw new Exception(string.Join("\n", res.Select(c => c.errorDesc)));
		}

		public void CheckEnvelopeStatus(List<KorespondencjaItem> rows)
		{
			if (eNadawca is null)
				return;
			// Only shipments with an envelope that are not yet marked as sent need checking.
			var envPrzesylki = rows.Where(x => x.Przesylka.IdEnvelope.HasValue
				&& x.Przesylka.StatusPrzesylki != Common.Enums.PrzesylkaStatus.Wyslana).ToList();
			if (envPrzesylki.Count == 0)
				return;
			// Distinct envelope IDs, so each envelope is fetched once even if many rows share it.
			var ids = envPrzesylki.Select(x => x.Przesylka.IdEnvelope.Value).Distinct();
			using (var ts = context.DbSession.BeginTransaction())
			{
				foreach (var item in ids)
				{
					var przesylkiENadawca = eNadawca.Api.getEnvelopeContentShort(item);
					for (int i = 0; i < przesylkiENadawca.Length; i++)
					{
						var prz = przesylkiENadawca[i];
						var dbP = envPrzesylki.FirstOrDefault(a => a.Przesylka.Guid == prz.guid);
						if (dbP is not null)
						{
							// Only the change to "sent" is copied back. Other service statuses
							// leave the local row untouched.
							if (prz.status == statusType.wyslana)
							{
								dbP.Przesylka.StatusPrzesylki = PrzesylkaStatus.Wyslana;
								context.DbSession.Update(dbP.Przesylka);
							}
						}
					}
				}
				ts.Commit();
			}
		}

		public void CheckOneItemStatus(KorespondencjaItem r)
		{
			if (eNadawca is null)
				return;
			// The method continues only for rows whose status is already Wyslana.
			if (r.Przesylka.StatusPrzesylki != PrzesylkaStatus.Wyslana)
				return;
			// IdEnvelope.Value throws InvalidOperationException when the shipment has no envelope.
			var przesylkaEnad = eNadawca.Api.getEnvelopeContentShort(r.Przesylka.IdEnvelope.Value);
			// The match uses the row's ApiGuid, not Przesylka.Guid as CheckEnvelopeStatus does.
			var onePrz = przesylkaEnad.FirstOrDefault(z => z.guid == r.ApiGuid);
			if (onePrz is null)
				return;
			switch (onePrz.status)
			{
				case statusType.wyslana:
					r.Przesylka.StatusPrzesylki = PrzesylkaStatus.Wyslana;
					break;
				case statusType.anulowana:
					r.Przesylka.StatusPrzesylki = PrzesylkaStatus.Anulowana;
					break;
			}
			// Statuses other than the two above keep the current status, but the dispatch date is
			// still overwritten.
			r.Przesylka.DataWysylki = onePrz.dataNadania;
			context.DbSession.Update(r.Przesylka);
		}
	}
}
