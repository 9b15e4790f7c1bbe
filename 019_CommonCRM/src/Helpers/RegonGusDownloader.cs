/*
 * Fetches registry data for a list of customers from the BIR service and stores it as KlientGus
 * records with their PKD codes. DoWork drives a progress dialog around the loop and calls
 * DownloadOneKlient for each customer. A failure for one customer is reported in the dialog and
 * the loop continues with the next.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BIRService;
using BIRService.Models;
using Common.Core.Interfaces;
using Common.Core.Items;
using Common.Enums;
using Common.Functions;
using Meltalix.Business;
using Meltalix.DB.Model;
using NHibernate;

namespace Common.CRM.Helpers
{
    public class RegonGusDownloader

    {
        private readonly ISession session;

        public RegonGusDownloader(ISession session)
        {
            this.session = session;
        }

        public void DoWork(IProgressDialog dlg, object obj)
        {
            // The worker argument must be a List<Kontrahenci>; any other type makes the cast throw
            // before progress starts.
            var list = (List<Kontrahenci>)obj;
            dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep)
            {
                Value = 0,
                Label = "Zaczyman działania"
            });
            var gus = new BIRSearchService(ContextApp.GusApiKey, true);
            // The maximum is the list count and each step reports the 1-based idx, so the third of
            // ten customers shows 3/10.
            dlg.SetProgress(new ProgressItem(ProgressDialogFlag.MaxValueSet)
            {
                MaxValue = list.Count,
            });
            var idx = 0;
            foreach (var k in list)
            {
                idx++;
                try
                {
                    DownloadOneKlient(gus, k);
                    dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep)
                    {
                        Value = idx,
                        Label = $"Pobrano dane klienta z NIP {k.NIP}, login FK: {k.OptimaLogin}, {idx}/{list.Count}"
                    });
                }
                catch (Exception e)
                {
                    dlg.SetProgress(new ProgressItem(ProgressDialogFlag.ProgressStep)
                    {
                        Value = idx,
                        Label = $"Błąd pobierania danych klienta {k.NIP}. Błąd: {e.Message}"
                    });
                }
            }
            dlg.SetProgress(new ProgressItem(ProgressDialogFlag.End)
            {
                Label = "Zakończono działanie"
            });
            Thread.Sleep(200);
        }

        /// <summary>
        /// Each call adds a new KlientGus snapshot to k rather than replacing an existing one,
        /// stamped with DataAktualnosci set to the current time.
        /// </summary>
        public void DownloadOneKlient(BIRSearchService gus, Kontrahenci k)
        {
            var res = gus.GetCompanyDataByNipId(k.NIP);
            var ku = new KlientGus()
            {
                Nazwa = res.Nazwa,
                NIP = k.NIP,
                REGON = res.Regon,
            };
            // Dates are copied only when present: an empty registration string or
            // DateTime.MinValue leaves the field at its default.
            if (!string.IsNullOrEmpty(res.Dane.DataWpisuDoRejEwid))
            {
                ku.DataWpisu = Converters.StringToDate(res.Dane.DataWpisuDoRejEwid);
            }

            if (res.Dane.DataPowstania != DateTime.MinValue)
            {
                ku.DataPowstania = res.Dane.DataPowstania;
            }

            if (res.Dane.DataRozpoczeciaDzial != DateTime.MinValue)
            {
                ku.DataRozpDzial = res.Dane.DataRozpoczeciaDzial;
            }

            // Kraj is fixed and Faks is always empty; the remaining fields come from the service
            // response.
            ku.Kraj = "POLSKA";
            ku.Wojewodztwo = res.Wojewodztwo;
            ku.Powiat = res.Powiat;
            ku.Gmina = res.Gmina;
            ku.Miejscowosc = res.Miejscowosc;
            ku.KodPocztowy = res.Dane.KodPocztowyKreska;
            ku.Poczta = res.Dane.Poczta;
            ku.Ulica = res.Dane.Ulica;
            ku.NrDomu = res.Dane.NrDomu;
            ku.NrLokalu = res.Dane.NrLokalu;
            ku.Telefon = res.Dane.Telefon;
            ku.Faks = string.Empty;
            ku.Email = res.Dane.Email;
            ku.StronaWWW = res.Dane.StronaWWW;
            ku.DataAktualnosci = DateTime.Now;
            ku.Kontrahenci = k;
            k.KlientGus.Add(ku);
            session.Save(ku);
            // PKD codes are requested with the REGON returned above, and each saved KlientPkd
            // points at the KlientGus saved just before.
            var pkd = gus.GetPkdPodmiotu(res.Regon);
            foreach (var pk in pkd.PKD)
            {
                var kpkd = new KlientPkd()
                {
                    Kod = pk.Kod,
                    Nazwa = pk.Nazwa,
                    Przewazajace = pk.Przewazajace,
                    KlientGus = ku,
                };
                session.SaveOrUpdate(kpkd);
            }
            // Refresh reloads ku from the database so that its state reflects the PKD rows saved
            // against it.
            session.Refresh(ku);
        }
    }
}
