/*
 * Base class for module workers. Init sets up logging, the worker's own database session, the
 * PlatnikClass helper and the e-mail sender, and reads whether reports go to administrators.
 * Subclasses report progress through AddEvent. They collect per-run results in ZeusReport rows
 * tagged with their ZeusWorkerType, clear those rows with ClearReportTable and mail them with
 * SendReportMail.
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
using System.IO;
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
    public class WorkerZeusCore : IZeusWorker
    {
        public Logger Logger
        {
            get;
            private set;
        }

        /// <summary>
        /// Read once in Init from the user setting AdminEmailRaport, false by default. When it is
        /// false, no report rows are written and no report mail is sent.
        /// </summary>
        private bool wysylajRapotyDoAdminow;

        protected PlatnikClass platnikClass;

        protected EmailSender emailSender;

        /// <summary>
        /// The worker's own session, opened in Init and kept separate from the context's DbSession
        /// used by PlatnikClass and EmailSender.
        /// </summary>
        protected ISession session;

        protected int userId;

        public virtual ZeusWorkerType ZeusWorkerType
        {
            get
            {
                return ZeusWorkerType.Null;
            }
        }

        public IProgress<LogItem> Progress
        {
            get;
            set;
        }

        public bool RunPlatnikQuestion { get; set; }

        public event ZeusWorkerEventHandler ZeusEvent;

        protected void OnZeusEvent(ZeusWorkerEvent e)
        {
            if (this.ZeusEvent != null)
            {
                this.ZeusEvent(this, e);
            }
        }

        /// <summary>
        /// Each message goes to three places in turn: the Progress sink, if one is set, with value
        /// 0; the file log; and any ZeusEvent subscribers.
        /// </summary>
        protected void AddEvent(string msg)
        {
            this.Progress?.Report(new LogItem() { Value = 0, Label = msg });
            this.Logger.Info(msg);
            OnZeusEvent(new ZeusWorkerEvent(msg));
        }

        /// <summary>
        /// Requires context.LoginUser to be set, since its ID is read here. Logs are written to the
        /// zeusLogs folder under the program data directory.
        /// </summary>
        public virtual void Init(ContextApp context)
        {
            string logDir = Path.Combine(ContextApp.PROGRAM_DATA_USER_DIR, "zeusLogs");
            this.Logger = new Logger(logDir, "log");
            this.session = context.SessionFactory.OpenSession();
            this.userId = context.LoginUser.ID;
            this.platnikClass = new PlatnikClass(context.DbSession);
            this.emailSender = new EmailSender();
            this.emailSender.Init(this.platnikClass, context, context.DbSession);

            this.wysylajRapotyDoAdminow = UserConfigWrapper.GetUserConfigValue<bool>(context.DbSession, UserConfigKey.AdminEmailRaport, context.LoginUser, false);
        }

        public virtual void DoWork(object args)
        {           
        }

        protected void AddReportItem(bool success, string email, string platnikSkrot, string zestawNazwa, string msg)
        {
            if (!this.wysylajRapotyDoAdminow)
                return;

            // Each report row is saved in its own transaction on the worker's session, stamped
            // with the current time and this worker's type.
            using (var tr = this.session.BeginTransaction())
            {
                var item = new ZeusReport()
                {
                    DataZdarzenia = DateTime.Now,
                    EmailAdress = email,
                    PlatnikNazwa = platnikSkrot,
                    Success = success,
                    ZestawNazwa = zestawNazwa,
                    Message = msg,
                    ZeusWorkerType = this.ZeusWorkerType
                };

                this.session.Save(item);
                tr.Commit();
            }
        }

        /// <summary>
        /// Unlike the other report methods, this ignores the admin-report flag. It loads every row
        /// of this worker type and deletes them one by one in a single transaction, leaving other
        /// workers' rows alone.
        /// </summary>
        protected void ClearReportTable()
        {
            using (var tr = this.session.BeginTransaction())
            {
                this.session.Query<ZeusReport>().Where(x => x.ZeusWorkerType == this.ZeusWorkerType).ToList().ForEach(x => this.session.Delete(x));
                tr.Commit();
            }
        }

        protected void SendReportMail()
        {
            if (!this.wysylajRapotyDoAdminow)
                return;

            // Rows without an address are dropped and the rest are grouped by address, so each
            // address gets one mail. Example: two rows for address A and one for address B produce
            // two mails, holding two rows and one row.
            foreach (var g in this.session.Query<ZeusReport>().Where(x => x.ZeusWorkerType == this.ZeusWorkerType).ToList().Where(a => !string.IsNullOrEmpty(a.EmailAdress)).ToList().GroupBy(v => v.EmailAdress))
            {               
                SendMailToOneUser(g.Key, g.ToList());
            }            
        }

        private void SendMailToOneUser(string email, List<ZeusReport> list)
        {
            // The Raport.html template in the ZeusMailTemp folder receives today's date for
            // [_DATA_], success rows for [_ROWS_] and error rows for [_ROWS2_]. Each row holds the
            // status, payer, set name, event date as dd-MM-yyyy, and the message.
            var options = new Dictionary<string, string>() { { "[_DATA_]", Converters.DateToString(DateTime.Today) } };

            string rows = string.Empty;
            string rows2 = string.Empty;

            foreach (var item in list)
            {
                if (item.Success)
                {
                    rows += "<tr><td>Wysłano</td><td>" + item.PlatnikNazwa + "</td><td>" + item.ZestawNazwa + "</td>" + string.Format("<td>{0:dd-MM-yyyy}</td>", item.DataZdarzenia) + "<td>" + item.Message + "</td></tr>";
                }
                else
                {
                    rows2 += "<tr><td>Błąd</td><td>" + item.PlatnikNazwa + "</td><td>" + item.ZestawNazwa + "</td>" + string.Format("<td>{0:dd-MM-yyyy}</td>", item.DataZdarzenia) + "<td>" + item.Message + "</td></tr>";
                }
            }

            options.Add("[_ROWS_]", rows);
            options.Add("[_ROWS2_]", rows2);

            var msg = Helper.LoadHtmlContent(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZeusMailTemp"), "Raport.html", options);
            this.emailSender.SendToOpiekun(msg, email);
        }
    }
}
