/*
 * Manages EOD documents. The constructor picks the configured Firma, LoadSource fills a
 * BindingSource that later inserts also append to, CopyDocuments and CreateEODDocument turn files
 * into Zbierany records, DodajCheckListDoDokumentu assigns the users who must accept, and
 * ZatwierdzDokument records each acceptance until the document becomes Zaakceptowany. Mail import
 * needs LoadEmailSettings, then InitImapService, then GetMails, because each step reads what the
 * one before it set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Enums;
using Common.Functions;
using Mailer;
using Meltalix.Business;
using Meltalix.Business.Logic;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Business.Wrappers;
using NHibernate;

namespace Common.CRM.Controllers
{
    public class EODModuleController : ControllerCore
    {
        public EODModuleController(ContextApp context) : base(context)
        {
            // The config value defaults to -1 when absent, so Firma stays null unless a positive
            // id is stored; IsFirma reports which case applies.
            var val = ConfiguractionWrapper.GetConfigValue<int>(KonfiguracjaField.EODFirma,
                context.DbSession, -1);
            if (val > 0)
            {
                Firma = context.DbSession.Get<Kontrahenci>(val);
            }
        }

        /// <summary>
        /// Set only by LoadSource; CreateEODDocument appends every new document here, so LoadSource
        /// must run before any document is created.
        /// </summary>
        private BindingSource source;

        public bool IsFirma
        {
            get
            {
                return Firma != null;
            }
        }

        public Kontrahenci Firma { get; private set; }

        public MailSetting MailSetting { get; private set; }

        public ImapService ImapService { get; private set; }

        #region Loaders

        public void LoadSource(BindingSource source, DateTime start, DateTime end, bool tylkoMoje)
        {
            this.source = source;
            List<EODDocument> eodDocuments = null;
            // Own view: every Zbierany document, plus documents awaiting acceptance or accepted
            // within start..end (both inclusive) where the logged-in user is on the acceptance
            // list.
            if (tylkoMoje)
            {
                eodDocuments = Context.DbSession.Query<EODDocument>().Where(a => a.StatusEOD == EODStatus.Zbierany).ToList();
                eodDocuments.AddRange(Context.DbSession.Query<EODDocument>().Where(a => a.StatusEOD == EODStatus.EoEDoAkceptacji && a.DoAkceptacji.Any(x => x.Uzytkownik.ID == Context.LoginUser.ID)).ToList());
                eodDocuments.AddRange(Context.DbSession.Query<EODDocument>().Where(a => a.StatusEOD == EODStatus.Zaakceptowany && a.DataUtworzenia >= start && a.DataUtworzenia <= end && a.DoAkceptacji.Any(x => x.Uzytkownik.ID == Context.LoginUser.ID)).ToList());
            }
            else
            {
                // Full view: everything not yet accepted regardless of date, plus accepted
                // documents created within the inclusive range.
                eodDocuments = Context.DbSession.Query<EODDocument>().Where(a => a.StatusEOD != EODStatus.Zaakceptowany).ToList();
                eodDocuments.AddRange(Context.DbSession.Query<EODDocument>().Where(a => a.StatusEOD == EODStatus.Zaakceptowany && a.DataUtworzenia >= start && a.DataUtworzenia <= end).ToList());
            }
            source.DataSource = eodDocuments;
        }

        #endregion Loaders

        /// <summary>
        /// Each input file goes to ClientFileWrapper with the EOD path of Firma and a running
        /// index, and every path it returns becomes one document. With two input files idx is 0 and
        /// then 1, however many outputs each file produces.
        /// </summary>
        public List<EODDocument> CopyDocuments(bool multi, bool isSale, List<string> files, bool deleteFiles)
        {
            var dt = Meltalix.Business.Extensions.GetEODPath(Firma);
            var idx = 0;
            var eods = new List<EODDocument>();
            foreach (var f in files)
            {
                var info = new FileInfo(f);
                List<string> res = new List<string>();
                var nazwa = Path.GetFileNameWithoutExtension(info.Name);
                if (!multi)
                {
                    res = ClientFileWrapper.OnePagePdf(dt, f, "pl", idx, Context.LoginUser.ID, nazwa);
                }
                else
                {
                    res = ClientFileWrapper.MultiPagePdf(dt, f, "pl", idx, Context.LoginUser.ID, nazwa);
                }
                idx++;
                foreach (var o in res)
                {
                    eods.Add(CreateEODDocument(o, EODZrodlo.OutlookAttachment, info.Name, string.Empty, isSale));
                }
            }
            if (deleteFiles)
            {
                DeleteFiles(files);
            }
            return eods;
        }

        /// <summary>
        /// Saves one Zbierany document in its own transaction and then adds it to the bound list.
        /// An emailId of 0 is stored as an empty string, otherwise as its decimal text, which
        /// GetMails later compares against.
        /// </summary>
        public EODDocument CreateEODDocument(string file, EODZrodlo z, string nazwa, string opis, bool sale, uint emailId = 0, string emailSource = "", string ksefRefId = "")
        {
            using (var t = Context.DbSession.BeginTransaction())
            {
                var doc = new EODDocument()
                {
                    DataUtworzenia = DateTime.Now,
                    FilePath = file,
                    Klient = Firma,
                    StatusEOD = EODStatus.Zbierany,
                    Zrodlo = z,
                    Opis = opis,
                    Nazwa = nazwa,
                    Sale = sale,
                    EmailId = emailId > 0 ? emailId.ToString() : "",
                    EmailSource = emailSource,
                    KsefRefId=ksefRefId,
                };
                Context.DbSession.Save(doc);
                t.Commit();
                source.Add(doc);
                return doc;
            }
        }

        /// <summary>
        /// Adds one unaccepted EODToAccept for each pair of document and user and moves each
        /// document to EoEDoAkceptacji. nazwa replaces the name only when a single document is
        /// passed, while opis is applied to all of them.
        /// </summary>
        public void DodajCheckListDoDokumentu(List<EODDocument> docs, List<Users> users, string nazwa, string opis)
        {
            foreach (var d in docs)
            {
                foreach(var u in users)
                {
                    var item = new EODToAccept()
                    {
                        EODDocument = d,
                        IsAccept = false,
                        Uzytkownik = u,
                        Note=string.Empty,
                    };
                    Context.DbSession.Save(item);
                    d.DoAkceptacji.Add(item);
                }
                d.StatusEOD = EODStatus.EoEDoAkceptacji;
                if (docs.Count == 1)
                {
                    d.Nazwa = nazwa;
                }
                d.Opis = opis;
                Context.DbSession.Update(d);
            }
        }

        public void ZatwierdzDokument(EODDocument d, Users u)
        {
            // Refresh reloads the acceptance list so that approvals saved elsewhere count when
            // checking whether anyone is still pending.
            Context.DbSession.Refresh(d);
            var ak = d.DoAkceptacji.FirstOrDefault(a => a.Uzytkownik.ID == u.ID);
            if (ak == null)
            {
                throw new Exception("Brak użytkownika do akceptacji");
            }
            ak.DataAkceptacji = DateTime.Now;
            ak.IsAccept = true;
            Context.DbSession.Update(ak);
            // The document stays in acceptance until every listed user has accepted; the last
            // approval sets Zaakceptowany and copies the file through DoCopyFiles2 with the
            // document's Sale flag.
            if (d.DoAkceptacji.Any(a => !a.IsAccept))
            {
                return;
            }
            d.StatusEOD = EODStatus.Zaakceptowany;
            Context.DbSession.Update(d);
            ClientFileWrapper.DoCopyFiles2(Context, Firma, new[] { d.FilePath },"",true,"pl",0,false,false,d.Sale);
        }

        public void LoadEmailSettings()
        {
            // Settings are stored as JSON under EODImapEmail; an empty value throws instead of
            // leaving MailSetting null.
            var dane = ConfiguractionWrapper.GetConfigValue<string>(KonfiguracjaField.EODImapEmail, Context.DbSession);
            if (string.IsNullOrEmpty(dane))
            {
                throw new Exception("Brak ustawień poczty IMAP");
            }
            MailSetting = Serialization.JsonStringToObject<MailSetting>(dane);
        }

        public void InitImapService()
        {
            ImapService = new ImapService(MailSetting);
        }

        public List<MailMessage> GetMails()
        {
            var r = new List<MailMessage>();
            // A message is skipped when an Email-sourced document already has its Id as EmailId
            // and the current account User as EmailSource, so the same message from another
            // mailbox still appears.
            foreach(var m in ImapService.GetMails())
            {
                if(Context.DbSession.Query<EODDocument>().Any(z=>z.Zrodlo==EODZrodlo.Email && z.EmailId==m.Id.ToString() && z.EmailSource == MailSetting.User))
                {
                    continue;
                }
                else
                {
                    r.Add(m);
                }
            }
            return r;
        }

        public void DeleteItem(EODDocument d)
        {
            using (var t = Context.DbSession.BeginTransaction())
            {
                if (File.Exists(d.FilePath))
                {
                    File.Delete(d.FilePath);
                }
                Context.DbSession.Delete(d);
                t.Commit();
            }
        }

        public void DeleteFiles(List<string> f)
        {
            // List.ForEach stops at the first failing delete and the catch discards the exception,
            // so later files in the list are left in place.
            try
            {
                f.ForEach(a => File.Delete(a));
            }
            catch
            {
                return;
            }
        }
    }
}
