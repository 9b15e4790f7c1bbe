/*
 * Adds or updates client records from the company data of an IProgramFKClass program, and provides
 * helpers for reminder mails and client completeness checks. KontrahenciObject switches the
 * program to a company login and reads its FirmaDane. It then checks the active-client limit and
 * the NIP, prepares client folders on disk, fills a Kontrahenci entity and saves it in one
 * NHibernate transaction, optionally registering the client with the EVA API first. It reports the
 * outcome as a bool together with Message and TypBledu, and sends progress text through KntEvent.
 * EODReportSender groups unsent EODToAccept rows by user, mails each user once and flags those
 * rows as sent, while KlientHelper lists which required client data is missing.
 */
using Common.CRM.Events;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Core;
using System.Windows.Forms;
using Common.UI;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.DB.Model;
using NHibernate.Linq;

namespace Common.CRM
{
    namespace Items
    {
        public class KontrahenciObject
        {
            public event KntEventHandler KntEvent;

            /// <summary>
            /// Set to Critical only when the user declines to continue without a client path or
            /// when the client limit is reached. Nothing resets it, so it keeps the last critical
            /// value across later calls.
            /// </summary>
            public TypBledu TypBledu { get; private set; }

            protected virtual void OnKntEvent(KntEvent e)
            {
                KntEvent?.Invoke(this, e);
            }

            /// <summary>
            /// Text of the last failure; InsertKontrahentFromFirma clears it on entry.
            /// </summary>
            public string Message { get; private set; } = string.Empty;

            /// <summary>
            /// The client limit is read once here, so later configuration changes do not affect
            /// this instance. The EVA API is created and logged in only when EVA is enabled and a
            /// service URL is set; otherwise api stays null, and a call with addToEva set fails
            /// inside the save try block and returns false with the exception's message.
            /// </summary>
            public KontrahenciObject(IProgramFKClass program, BindingSource binding, ContextApp context)
            {
                this.program = program;
                this.binding = binding;
                this.context = context;
                max_client_count = Convert.ToInt32(KonfiguracjaTableHelper.LimitKlientow);
                if (context.Vars.EvaEnable)
                {
                    if (string.IsNullOrEmpty(context.Licencja.ServiceEvaUrl) == false)
                    {
                        api = new Meltalix.Business.ExternalApi.EvaAPI(context.Licencja.ServiceEvaUrl);
                        // An unreachable EVA service aborts construction, so when EVA is
                        // configured no instance exists without a reachable API.
                        if (!api.ApiEnable())
                            throw new Exception("Api EVA nie jest dostępne");

                        api.Login(ContextApp.EvaApiUser, ContextApp.EvaApiPassword);
                    }
                }

            }

            /// <summary>
            /// Wraps msg in a KntEvent and raises it; if nothing is subscribed, the message is
            /// simply dropped.
            /// </summary>
            private void AddEvent(string msg)
            {
                KntEvent arg = new KntEvent(msg);
                OnKntEvent(arg);
            }

            /// <summary>
            /// Inserts or updates a client by company login. If no client path is configured it
            /// asks whether to continue, then switches the program to login_FK and hands the
            /// company data it reads to InsertKontrahentFromFirma. A failed switch returns false
            /// with Message set, and any unexpected exception is shown in an error box and also
            /// returns false.
            /// </summary>
            public bool InsertKontrahent(string login_FK, Meltalix.DB.Model.Users user, bool scan_sale, bool update, bool check_exist, bool addWithountNip, bool addToEva)
            {
                string client_path = KonfiguracjaTableHelper.ClientPath;
                // Answering Yes continues with an empty path; Directory.Exists then returns false
                // later on, so no client folder is created and only an event reports it.
                if (string.IsNullOrEmpty(client_path) && CommonDialogs.MessageBoxYesNo(Meltalix.Lang.MainLang.customer_path_empty + " " + Meltalix.Lang.MainLang.customer_add_quest) == DialogResult.No)
                {
                    TypBledu = TypBledu.Critical;
                    return false;
                }
                try
                {
                    if (program.ZmienFirme(login_FK, false))
                    {
                        FirmaDane firma = program.GetFirmaDane(true);
                        // An error reported by the program does not stop the insert; the company
                        // data is still used.
                        if (program.Error != null)
                            Message = program.Error.Message;
                        return InsertKontrahentFromFirma(firma, client_path, user, scan_sale, update, check_exist, addWithountNip,addToEva);
                    }
                    Message = string.Format(Meltalix.Lang.MainLang.error_login_to_company,login_FK) + " " + program.Error?.ToString();
                    return false;
                }
                catch (Exception error)
                {
                    CommonDialogs.MessageBoxError(error);
                    return false;
                }
            }

            /// <summary>
            /// Creates or updates one client from firma and returns true only after the transaction
            /// commits. When check_exist is set, update is replaced by whether a client with the
            /// same OptimaLogin exists. Without check_exist, update=true needs an existing active
            /// client, and update=false always builds a new entity, even if that login is already
            /// stored.
            /// </summary>
            public bool InsertKontrahentFromFirma(FirmaDane firma, string client_path, Meltalix.DB.Model.Users user, bool scan_sale, bool update, bool check_exist,bool addWithountNip, bool addToEva)
            {
                Message = string.Empty;

                // The limit counts active clients only and is checked before add versus update is
                // decided, so updates are refused too. For example, with a limit of 50 and 50
                // active clients, every call returns false here.
                if (context.DbSession.Query<Kontrahenci>().Count(a => a.Aktywny) >= max_client_count)
                {
                    Message = string.Format(Meltalix.Lang.MainLang.customer_max_limit, max_client_count.ToString());
                    TypBledu = TypBledu.Critical;
                    return false;
                }

                // An invalid NIP blocks the call only when addWithountNip is false; the NIP is
                // stored unchanged either way.
                if (Common.Functions.Validators.NipValidator.IsValidNIP(firma.NIP) == false && addWithountNip == false)
                {
                    Message = String.Format(Meltalix.Lang.MainLang.customer_bad_nip, firma.NIP);
                    return false;
                }
                Kontrahenci kontrahenci = null;
                // Clients are matched by OptimaLogin against firma.NazwaProgramFK.
                kontrahenci = context.DbSession.Query<Kontrahenci>().FirstOrDefault(k => k.OptimaLogin == firma.NazwaProgramFK);
                if (check_exist)
                    update = kontrahenci != null;

                // add is fixed here, after check_exist may already have changed update.
                bool add = !update;
                if (kontrahenci == null && update)
                {
                    Message = string.Format(Meltalix.Lang.MainLang.customer_name_no_database, firma.NazwaProgramFK);
                    return false;
                }
                if (update && kontrahenci.Aktywny == false)
                {
                    Message = string.Format(Meltalix.Lang.MainLang.customer_inactive, firma.NazwaProgramFK);
                    return false;
                }

                // An update keeps the entity loaded from the session, while an add starts from a
                // fresh one.
                if (!update)
                    kontrahenci = new Kontrahenci();

                // The folder name uses the NIP and falls back to the cleaned program name when the
                // NIP is empty.
                string physicalFolderName = !string.IsNullOrEmpty(firma.NIP) ? firma.NIP : Common.Functions.Tools.ClearStr(firma.NazwaProgramFK);
                if (add)
                {
                    if (context.LoginUser != null)
                        kontrahenci.CreateUser = context.LoginUser.Name;
                    kontrahenci.CreateDate = DateTime.Now;
                }
                else
                {
                    if (context.LoginUser != null)
                        kontrahenci.EditUser = context.LoginUser.Name;
                    kontrahenci.EditDate = DateTime.Now;
                }
                // When the root folder is missing, only an event reports it and FolderPath keeps
                // its previous value.
                if (Directory.Exists(client_path))
                {
                    string docs_dir = Path.Combine(client_path, physicalFolderName);
                    // If a client with a different login already uses this folder, the name
                    // becomes NIP_login, with spaces, dots and commas turned into underscores; for
                    // example, NIP 111 and login "Firma A.B" give "111_Firma_A_B". The new name is
                    // not checked again.
                    if(context.DbSession.Query<Kontrahenci>().Count(q => q.FolderPath.Equals(docs_dir) && q.OptimaLogin != firma.NazwaProgramFK) > 0)
                    {
                        physicalFolderName = firma.NIP + "_" + firma.NazwaProgramFK.Replace(" ", "_").Replace(".", "_").Replace(",", "_");
                        docs_dir = Path.Combine(client_path, physicalFolderName);
                    }

                    kontrahenci.FolderPath =docs_dir;
                    
                    
                    if (Directory.Exists(kontrahenci.FolderPath) == false)
                    {
                        Directory.CreateDirectory(kontrahenci.FolderPath);
                        
                    }
                    // Directory.CreateDirectory does nothing for an existing folder, so Wyciag is
                    // ensured on every call, and Sale only when scan_sale is set.
                    Directory.CreateDirectory(Path.Combine(docs_dir, "Wyciag"));
                    if(scan_sale)
                    {
                       Directory.CreateDirectory(Path.Combine(docs_dir, "Sale"));
                    }
                    

                }
                else
                    AddEvent(String.Format(Meltalix.Lang.MainLang.no_directory, client_path));
                // Fields are copied from firma on both add and update, so stored values are
                // overwritten with the program's data, and Aktywny is forced to true.
                kontrahenci.Gmina = firma.Gmina;
                kontrahenci.KodPocztowy = firma.KodPocztowy;
                kontrahenci.Kraj = firma.Kraj;
                kontrahenci.Miejscowosc = firma.Miejscowosc;
                kontrahenci.Nazwa = firma.Nazwa;
                kontrahenci.NIP = firma.NIP;
                kontrahenci.NrDomu = firma.NrDomu;
                kontrahenci.NrLokalu = firma.NrLokalu;
                kontrahenci.OptimaLogin = firma.NazwaProgramFK;
                kontrahenci.Poczta = firma.Poczta;
                kontrahenci.Powiat = firma.Powiat;
                kontrahenci.Telefon = firma.Telefon;
                kontrahenci.Ulica = firma.Ulica;
                kontrahenci.ScanSale = scan_sale;
                kontrahenci.Email = firma.Email;
                kontrahenci.Aktywny = true;
                // The owner is assigned only on add, so an update keeps the existing owner.
                if (user != null && !update)
                    kontrahenci.Users = user;
                kontrahenci.Wojewodztwo = firma.Wojewodztwo;
                // The Zczytuje flag is reset to false on every add and update.
                kontrahenci.Zczytuje = false;
                // FolderDokumentow is set only when this per-client folder is newly created; if
                // the folder already exists, the entity keeps whatever value it had.
                if (Directory.Exists(KonfiguracjaTableHelper.DocumentsPath))
                {
                    string docs_dir = Path.Combine(KonfiguracjaTableHelper.DocumentsPath, Common.Functions.Tools.ClearStr(firma.NazwaProgramFK));
                    if (Directory.Exists(docs_dir) == false)
                    {
                        Directory.CreateDirectory(docs_dir);
                        kontrahenci.FolderDokumentow = docs_dir;
                        docs_dir = Path.Combine(docs_dir, "SzablonyDocs");
                        Directory.CreateDirectory(docs_dir);
                        AddEvent(string.Format(Meltalix.Lang.MainLang.customer_directory_add, firma.NazwaProgramFK));
                    }
                }
                try
                {
                    // AddClient runs inside the transaction before validation and save, so
                    // EvaApiId is stored in the same commit. Any exception from EVA, validation or
                    // the save falls into the catch below, and the transaction is disposed without
                    // a commit.
                    using (var tran = context.DbSession.BeginTransaction())
                    {
                        if(addToEva)
                        {
                            string apiId = api.AddClient(kontrahenci,firma.RodzajKsiegowosci,context.Vars.EvaApiID);
                            kontrahenci.EvaApiId = apiId;
                        }

                        
                        kontrahenci.ValidateEntity();
                        context.DbSession.SaveOrUpdate(kontrahenci);
                        tran.Commit();
                        // The binding changes only after the commit: a new client is appended,
                        // while an update just refreshes the bound controls.
                        if (add)
                        {
                            AddEvent(string.Format(Meltalix.Lang.MainLang.customer_add, kontrahenci.OptimaLogin));
                            if (binding != null)
                                binding.Add(kontrahenci);
                        }
                        else
                        {
                            AddEvent(string.Format(Meltalix.Lang.MainLang.customer_update_finish, kontrahenci.OptimaLogin));
                            if (binding != null)
                                binding.ResetBindings(true);
                        }
                        return true;
                    }
                }
                catch (Exception error2)
                {
                    // Clear detaches every entity from the shared session, including ones
                    // unrelated to this call, so the failed entity is not flushed later.
                    context.DbSession.Clear();
                    context.AddLogEx("[InsertKontrahentFromFirma]", error2);
                    Message = error2.Message;
                    return false;
                }
            }

            /// <summary>
            /// Points a client's document folder at DocumentsPath\OptimaLogin, using the raw login
            /// rather than the cleaned name used on insert, and creates that folder if needed. Each
            /// PlikiKontrahenta path is rebased onto it by file name only, so ...\old\Sub\a.pdf
            /// becomes main_path\a.pdf. The files themselves are not moved; the method returns the
            /// new folder.
            /// </summary>
            public static string UpdateDocumentsPath(Kontrahenci knt, NHibernate.ISession session)
            {
                using (var tran = session.BeginTransaction())
                {
                    string main_path = Path.Combine(KonfiguracjaTableHelper.DocumentsPath, knt.OptimaLogin);
                    if(Directory.Exists(main_path) == false)
                    {
                        Directory.CreateDirectory(main_path);
                    }
                    knt.FolderDokumentow = main_path;
                    session.Update(knt);

                    foreach (PlikiKontrahenta p in knt.PlikiKontrahenta)
                    {
                        FileInfo info = new FileInfo(p.SciezkaPliku);
                        string df_path = Path.Combine(main_path, info.Name);
                        p.SciezkaPliku = df_path;
                    }

                    tran.Commit();
                    return main_path;
                }
            }
            private readonly int max_client_count;
            private readonly IProgramFKClass program;
            private readonly BindingSource binding;
            private readonly ContextApp context;
            /// <summary>
            /// Null unless EVA was enabled with a service URL at construction.
            /// </summary>
            private readonly Meltalix.Business.ExternalApi.EvaAPI api;
        }
    }
    namespace Helpers
    {
        /// <summary>
        /// Sends one reminder mail per user who has unsent EODToAccept rows, then marks those rows
        /// as sent.
        /// </summary>
        public class EODReportSender
        {
            private readonly Meltalix.Data.Interfaces.IContextApp context;
            private readonly Mailer.MailService mailService;

            public event EODReportEventDelegate SendMailsEvent;
            public EODReportSender(Meltalix.Data.Interfaces.IContextApp context, Mailer.MailSetting mailSetting)
            {
                // Construction fails when SMTP settings are missing, so SendMails always has a
                // configured mail service.
                if (!mailSetting.IsConfigSet)
                    throw new Exception("Brak konfiguracji konta pocztowego SMTP");

                this.context = context;
                this.mailService = new Mailer.MailService(mailSetting);
            }

            /// <summary>
            /// Loads all unsent rows first and groups them in memory by Uzytkownik. For example,
            /// rows A and B for user X and row C for user Y produce two mails, one saying 2
            /// documents and one saying 1. An exception for one user stops the loop, but users
            /// already handled stay flagged.
            /// </summary>
            public void SendMails()
            {
                foreach (var g in context.DbSession.Query<EODToAccept>().Where(a => a.IsSendMail == false).ToList().GroupBy(a => a.Uzytkownik))
                {
                    SendMailToUser(g.Key, g.ToList());
                }
            }

            private void SendMailToUser(Meltalix.DB.Model.Users u, List<EODToAccept> list)
            {
                // A user without an e-mail address is only reported; their rows stay unflagged and
                // are picked up again on the next run.
                if (string.IsNullOrEmpty(u.Email))
                {
                    OnSendMail("Brak adresu e-mail u użytkownika " + u.Name);
                    return;
                }
                string content = $"Masz do zatwierdzenia {list.Count} dokumentów z module EOD Meltalix";
                // Rows are flagged only after Send returns, so a send that throws leaves them
                // unflagged.
                mailService.Send("EOD Meltalix",content , null, u.Email); 
                OnSendMail("Wysłano mail do użytkownika " + u.Name + " (" + u.Email + ")");
                MailSendFlag(list);
            }

            /// <summary>
            /// Flags all of one user's rows in a single transaction, and each row gets its own
            /// DateTime.Now.
            /// </summary>
            private void MailSendFlag(List<EODToAccept> list)
            {
                using (var tran = context.DbSession.BeginTransaction())
                {
                    list.ForEach(a =>
                {
                    a.IsSendMail = true;
                    a.SendMailDate = DateTime.Now;
                    context.DbSession.Update(a);
                });
                    tran.Commit();
                }
                
            }

            /// <summary>
            /// Handlers receive only the event arguments, with no sender.
            /// </summary>
            private void OnSendMail(string msg)
            {
                EODReportEvent args = new EODReportEvent(msg);
                SendMailsEvent?.Invoke(args);
            }
        }
        public static class KlientHelper
        {
            /// <returns>true jezeli ok</returns>
            public static bool CheckClientMustBeParams(Meltalix.Business.ContextApp context , DateTime okres_roboczy,Kontrahenci knt , out string err)
            {
                // Returns true with an empty err when validation is switched off. Otherwise it
                // collects a label for each missing item: owner, e-mail, phone, a payment valid
                // now, and, when required, a receipt confirmation for okres_roboczy's month. It
                // returns true only if nothing is missing.
                if(context.Vars.ValidateClient == false)
                {
                    err = string.Empty;
                    return true;
                }
                List<string> elements = new List<string>();

                if (knt.Users == null)
                    elements.Add(Meltalix.Lang.MainLang.Opiekun);

                if (string.IsNullOrEmpty(knt.Email))
                    elements.Add("E-mail");

                if (string.IsNullOrEmpty(knt.Telefon))
                    elements.Add(Meltalix.Lang.MainLang.Telefon);

                // A payment counts only when the current time, not okres_roboczy, lies between
                // DataOd and DataDo inclusive.
                if (knt.PlatnosciKnt.Count(q => q.DataOd <= DateTime.Now && q.DataDo >= DateTime.Now) == 0)
                {
                    elements.Add(Meltalix.Lang.MainLang.PlatnoscKlienta);
                }

                if (context.Vars.WymaganeDostarczenieDokumentow)
                {
                    // Confirmations are matched on the RokMiesiac key built from okres_roboczy, so
                    // only the working period's month matters.
                    if (knt.PotwierdzeniaOdbDok.Count(q => q.RokMiesiac == Common.Functions.Converters.DateToRokMiesiac(okres_roboczy)) == 0)
                    {
                        elements.Add(Meltalix.Lang.MainLang.BrakPotwOdbDokumentow);
                    }
                }



                // err lists one missing item per line; for example, a missing e-mail and phone
                // give "E-mail", a newline and the phone label, and the method returns false.
                err = string.Join("\n", elements);
                return elements.Count == 0;
            }
        }
    }
}
