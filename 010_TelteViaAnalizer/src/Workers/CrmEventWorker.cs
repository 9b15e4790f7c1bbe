/*
 * Stage action that turns a collection step into CRM work for the user assigned to the client. It
 * creates a KontaktZadanie with a yearly sequential number and a calendar appointment on the next
 * non-holiday day, commits both together, and then emails the user if they have an address. A
 * client with no assigned user fails the stage.
 */
using Common.CRM.View.Controls;
using Common.Enums;
using Common.Functions;
using Common.SimpleLogger;
using Mailer;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Linq;
using TelteVia.Analizer.Items;

namespace TelteVia.Analizer.Workers
{
    /// <summary>
    /// do tworzenia zdarzeź do CRM
    /// </summary>
    public class CrmEventWorker : CoreWorker
    {
        private readonly MailService mailer = null;
		public CrmEventWorker(ContextApp context, IProgramFKClass program, MailService mailer)
			: base(context, TypDzialania.ZadanieCRM, program)
		{
            this.mailer = mailer;
        }

        protected override void AfterStartWork(EtapWindykacji et, PodmiotWindykacjaItem p, out bool save)
        {
            base.AfterStartWork(et, p, out save);

            Kontrahenci knt = context.DbSession.Get<Kontrahenci>(p.KntID);
            // WorkDone is set before the throw, so StartWork reports the stage as done with this
            // error.
            if (knt.Users == null)
            {
                WorkDone = true;
                throw new Exception("Nieprzypisany użytkownik do klienta " + knt.Nazwa);
            }
                

            using (ITransaction tx = context.DbSession.BeginTransaction())
            {
                // Runs inside the transaction, so the number is read in the same session that
                // saves the task.
                string nr_dok = GenerateNrDok(out int index);

                KontaktZadanie kz = new KontaktZadanie()
                {
                    DataRozpoczecia = DateTime.Now,
                    Kontrahent = knt,
                    Operator = knt.Users,
                    ProcentRealizacji = 0,
                    Status = KontaktZadanieStatus.Wrealizacji,
                    Temat = et.Temat,
                    NumerDokumentu = nr_dok,
                    NrDokumentuIndex = index
                };
                context.DbSession.Save(kz);

				// Always true here, because a missing user has already thrown above.
				if (knt.Users != null)
				{
					// dodaj też wizytę
					DateTime nextDay = DateTime.Now.AddDays(1);
					if (CustomDateTime.IsHoliday(nextDay))
					{
						// Moves forward one day at a time; for example, if tomorrow and the day
						// after are holidays, the appointment lands three days ahead, at the
						// current time of day.
						while (CustomDateTime.IsHoliday(nextDay))
						{
							nextDay = nextDay.AddDays(1);
						}
					}
					string msg = "Klient: " + knt.Nazwa + ". \nDokument: " + string.Join(", ", p.Faktury.Select(f => f.NumerFvat));
                    KalendarzScheluderControlV2 kr = new KalendarzScheluderControlV2();
                    kr.Context = context;
					TimeSpan ts = new TimeSpan(0, 15, 0);


					// The appointment lasts 15 minutes from nextDay and is tied to the client's ID
					// and the customer calendar type.
					kr.CreateAppointment(nextDay, nextDay.AddMinutes(15), "Windykacja " + knt.Nazwa, et.Temat + "\n " + msg , knt.Users.Name, ts, knt.ID, (int)TypyKalendarza.KLIEN, AppointmentType.Windykacja);
				}

					tx.Commit();

                // The email goes out after the commit, so a mail failure is caught by StartWork as
                // an error even though the task and appointment are already stored.
                if (!string.IsNullOrEmpty(knt.Users.Email))
                {
                    SendEmailToUser(kz.Temat, knt.Nazwa, knt.Users.Email, nr_dok);
                }
            }
        }

       /// <summary>
       /// Numbers restart each year by DataRozpoczecia. If this year's highest NrDokumentuIndex is
       /// 41, index becomes 42 and the number is CRM/42/ followed by the year; with no tasks this
       /// year, index stays 1.
       /// </summary>
       private string GenerateNrDok(out int index)
        {
            index = 1;
            if (context.DbSession.Query<KontaktZadanie>().Count(q => q.DataRozpoczecia.Year == DateTime.Today.Year) > 0)
            {
                index = context.DbSession.Query<KontaktZadanie>().Where(q => q.DataRozpoczecia.Year == DateTime.Today.Year).Max(q => q.NrDokumentuIndex) + 1;
            }

            return string.Format("CRM/{0}/{1}", index, DateTime.Today.Year);
        }

        private void SendEmailToUser(string msg, string klient, string user, string nr_dok)
        {
            // Builds an HTML body from the task subject and the client name; the subject carries
            // the task number in brackets.
            msg = "Zostało przydzielone Ci zadanie CRM o treści:<br/><strong>" + msg + "</strong><br/>";
            msg += string.Format("Zadanie zostało przydzielone dla klienta: {0}", klient);
            this.mailer.Send("Meltalix windykacja - zadanie CRM [" + nr_dok + "]", msg, null, user);
        }
    }
}
