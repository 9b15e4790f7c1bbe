/*
 * Sends due PlikKedu sets through PlatnikAutomat one at a time. For each sent set with a positive
 * DRA amount, it notifies the client by SMS, by e-mail or both, as the client's flags allow. Per
 * set it may also add a report row and adds time and count to today's WysylkaZeusStat row. DoWork
 * clears old report rows, sends, closes the automaton and mails the report.
 */
using Common.Enums;
using Common.Functions;
using Common.SimpleLogger;
using Mailer;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using NHibernate.Criterion;
using SMSApi;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Zeus.Utils.Events;
using Zeus.Utils.Helpers;
using Zeus.Utils.Items;
using Zeus.Utils.UI.Items;
using Zeus.Logic;
using Zeus.Logic.Items;

namespace Zeus.Utils.Workers
{
    public class WyslijZestawyWorker : WorkerZeusCore
    {
        private SmsSender smsSender;

         public override ZeusWorkerType ZeusWorkerType
        {
            get
            {
                return ZeusWorkerType.WyslijZestaw;
            }
        }

        public override void Init(ContextApp context)
        {
            base.Init(context);
            this.smsSender = new SmsSender();
            this.smsSender.Init(this.platnikClass, context, this.session);
        }

        public override void DoWork(object args)
        {
            base.DoWork(args);

            // With args null, the sets come from the database: every set whose start date is now
            // or earlier. Otherwise args must be a List<PlikKedu>. In both cases only sets in
            // status KeduStatusBelongToSend are kept.
            List<PlikKedu> list = args != null ? (List<PlikKedu>)args : this.session.Query<PlikKedu>().Where(x => x.TerminRozpoczeciaWysylki <= DateTime.Now).ToList();

            list = list.Where(x => x.KeduStatus == KeduStatusDb.KeduStatusBelongToSend).ToList();
            AddEvent(string.Format("Ilość zestawów do wysłania {0}", list.Count));

            // With nothing to send, the run ends here, before the report table is cleared. The
            // previous report rows therefore remain and no report mail goes out.
            if (list.Count == 0)
                return;

            this.ClearReportTable();

            PlatnikAutomat platnikAutomat = null;

            // An exception from starting the program or from SendList is logged and reported. The
            // end message, closing the automaton and the report mail still follow.
            try
            {
                platnikAutomat = new PlatnikAutomat(this.session, this.userId, this);                
                platnikAutomat.RunPlatnik(this.RunPlatnikQuestion);

                this.SendList(list, platnikAutomat);
                
            }catch(Exception ex)
            {
                this.Logger.Error("DoWork", ex);
                this.AddEvent("Błąd " + ex.Message);
            }

            this.AddEvent("Moduł ZeUS zakończył działanie");

            if (platnikAutomat != null)
                platnikAutomat.ClosePlatnik(); 
            
            this.SendReportMail();
        }

        private void SendList(List<PlikKedu> list, PlatnikAutomat platnikAutomat)
        {
            int i = 0;
            foreach (var pk in list)
            {
                Stopwatch etaps = new Stopwatch();
                etaps.Start();

                ++i;
                int wyslany = 0;

                try
                {
                    platnikAutomat.RunPlatnikIfNotExist();

                    this.SendOne(pk, platnikAutomat, out bool fatal);

                    // The outcome is read from pk.KeduStatus after the call, not from SendOne's
                    // success value. The [i/list.Count] counter is 1-based, e.g. [3/10] for the
                    // third of ten sets.
                    if (pk.KeduStatus == KeduStatusDb.Wyslany)
                    {
                        wyslany = 1;
                        this.AddEvent(string.Format("+++ Wysłano zestaw {0} klienta {1} [{2}/{3}]", new object[] { pk.NazwaZestawuPlatnik, pk.Klient.PlatnikSkrot, i, list.Count }));
                    }
                    else
                    {
                        this.AddEvent(string.Format("XXX Błąd wysłania zestawu {0} klienta {1} [{2}/{3}]", new object[] { pk.NazwaZestawuPlatnik, pk.Klient.PlatnikSkrot, i, list.Count }));
                    }

                    // A fatal result stops the whole list, so this set's time and all later sets
                    // are left out of the statistics.
                    if (fatal)
                        return;

                    

                }
                catch (Exception ex)
                {
                    // The exception is logged and the loop moves on; the set still counts toward
                    // the statistics with wyslany 0.
                    this.Logger.Error("SendList", ex);
                    this.AddEvent("Błąd SendOne [zestaw - " + pk.NazwaZestawuPlatnik + " - " + pk.Klient.PlatnikSkrot + "] - " + ex.Message);
                }

                etaps.Stop();
                AddStat(Convert.ToInt32(etaps.Elapsed.TotalSeconds), wyslany);
            }
        }

        /// <summary>
        /// Success and fatal come from the automaton's result; if WyslijZestaw throws, both stay
        /// false and the error is only logged. Notifications need status Wyslany and a positive DRA
        /// amount, and a report row is attempted in every case.
        /// </summary>
        private void SendOne(PlikKedu pk, PlatnikAutomat platnikAutomat, out bool fatal)
        {
            bool success = false;
            fatal = false;

            try
            {
                var r = platnikAutomat.WyslijZestaw(pk);

                success = r.IsZestawSend;
                fatal = r.FatalError;
            }
            catch (Exception ex)
            {
                this.Logger.Error("SendOne", ex);
                this.AddEvent("Błąd w zestawie " + pk.NazwaZestawuPlatnik + " - " + ex.Message);
            }

            if (pk.KeduStatus == KeduStatusDb.Wyslany)
            {
                // The amount must be stored here, because the KwotaDRA > 0 check below reads it.
                PobierzKwoteZestawu(this.platnikClass, this.session, pk);
                
                if (pk.KwotaDRA > 0)
                {                    
                    if (pk.Klient.Klient.ZeusWysylajSMS)
                        this.SendSms(pk);

                    if (pk.Klient.Klient.ZeusWysylajEmail)
                        this.SendEmail(pk);
                }
            }

            this.AddToReport(pk, success);
        }

        /// <summary>
        /// Requires ZestawPlatnikId to have a value. The decimal amount from GetKwotaDRA is
        /// converted with DecimalToLong and saved on the set in its own transaction.
        /// </summary>
        public static void PobierzKwoteZestawu(PlatnikClass platnikClass, ISession session, PlikKedu pk)
        {
            using (var tr = session.BeginTransaction())
            {
                pk.KwotaDRA = platnikClass.GetKwotaDRA(pk.ZestawPlatnikId.Value).DecimalToLong();
                session.Update(pk);
                tr.Commit();
            }
        }

        /// <summary>
        /// A missing template or a failed send is logged and swallowed, so one client's SMS problem
        /// stops neither the e-mail nor the remaining sets.
        /// </summary>
        private void SendSms(PlikKedu pk)
        {
            try
            {
                var msg = MessageHelper.GetMessageTextFromSzablonSms(this.session, pk);

                if (msg == null)
                    return;

                this.smsSender.Send(msg.Tresc, pk.Klient.Klient.Telefon, pk);               

                this.AddEvent("Wysłano SMS do użytkownika " + pk.Klient.PlatnikSkrot + " na numer " + pk.Klient.Klient.Telefon);
            }
            catch (Exception ex)
            {
                this.Logger.Error("SendSms", ex);
            }
        }

        private void SendEmail(PlikKedu pk)
        {
            try
            {
                var msg = MessageHelper.GetMessageTextFromSzablonEmail(this.session, pk);

                if (msg == null)
                    return;

                if (!string.IsNullOrEmpty(pk.Klient.Klient.Email))
                {
                    this.emailSender.Send(msg.Tresc, msg.Temat, pk, new string[] { pk.Klient.Klient.Email });
                    this.AddEvent("Wysłano e-mail do użytkownika " + pk.Klient.PlatnikSkrot + " na adres " + pk.Klient.Klient.Email);
                }
                else
                {
                    this.AddEvent("Brak ustawionych adresów e-mail do wysyłki");
                }
            }
            catch (Exception ex)
            {
                this.Logger.Error("SendEmail", ex);
            }
        }

        private void AddToReport(PlikKedu pk, bool success)
        {
            // Sets whose client has no OpiekunKadry with an e-mail address get no report row.
            // Otherwise, AddReportItem still writes a row only when admin reports are enabled.
            if (pk.Klient.Klient.OpiekunKadry == null || String.IsNullOrEmpty(pk.Klient.Klient.OpiekunKadry.Email))
                return;

            string msg;

            if (success)
            {
                msg = "Zestaw został wysłany";
            }
            else
            {
                // On failure, the set's verification errors are turned into the message; an empty
                // list falls back to a generic error text.
                var errList = this.platnikClass.GetWeryfList(pk.ZestawPlatnikId.Value);

                if (errList.Count == 0)
                    msg = "Błąd wysłania zestawu";
                else
                    msg = PlatnikErrorsList.GetErrorsMsg(errList);
            }

            this.AddReportItem(success, pk.Klient.Klient.OpiekunKadry.Email, pk.Klient.PlatnikSkrot, pk.NazwaZestawuPlatnik, msg);
            
        }

        /// <summary>
        /// Adds one set's seconds and sent count to the row for today, creating that row on first
        /// use. Example: a sent set taking 40 s followed by a failed one taking 25 s leaves
        /// TotalSeconds 65 and IloscWyslanych 1. Convert.ToInt32 rounds the seconds to the nearest
        /// whole number.
        /// </summary>
        private void AddStat(int secs, int c)
        {
            using (var tr = this.session.BeginTransaction())
            {
                var z = this.session.Query<WysylkaZeusStat>().FirstOrDefault(x => x.DataWysylki == DateTime.Today);
                if (z == null)
                {
                    z = new WysylkaZeusStat() { DataWysylki = DateTime.Today };
                }

                z.TotalSeconds += secs;
                z.IloscWyslanych += c;

                this.session.SaveOrUpdate(z);

                tr.Commit();
            }
        }
    }
}
