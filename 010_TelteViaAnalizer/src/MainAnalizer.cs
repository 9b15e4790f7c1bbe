/*
 * Synchronises debt-collection documents between the local database and an accounting program,
 * then turns overdue ones into collection tasks that workers carry out. The constructor loads the
 * active schemes of one scheme type, and LoginFK must set Program before the analysis runs,
 * because the analysis queries the accounting program through it. StartAnalize first re-checks
 * stored unpaid documents against the accounting program, then upserts the program's current
 * documents for each scheme's clients, then builds pending TelteViaToDo tasks per collection
 * stage, and finally executes every pending task of this type. ExecuteToDoList and ExecuteToDoItem
 * run a given task list with progress reporting. All database work shares context.DbSession, and
 * all messages leave through LogAddEvent.
 */
using Common.Core.Items;
using Common.Enums;
using Common.FK.Core;
using Common.Functions;
using NHibernate.Criterion;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using TelteVia.Analizer.Events;
using TelteVia.Analizer.Helpers;
using Meltalix.Data.Interfaces;
using TelteVia.Analizer.Items;
using Meltalix.Data;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.DB.Model;
using Mailer;
using TelteVia.Analizer.Workers;
using Meltalix.Business;

namespace TelteVia.Analizer
{
    public class MainAnalizer
    {
        /// <summary>
        /// Supplies the shared database session, mail settings and the office login used by every
        /// step below.
        /// </summary>
        private readonly ContextApp context;
        /// <summary>
        /// One mail service, built from the context's settings, used for payment e-mails and handed
        /// to the e-mail and CRM workers.
        /// </summary>
        private readonly MailService mailer;
        /// <summary>
        /// Filled once in the constructor with the active schemes of this type only; a scheme added
        /// later is not seen by this instance.
        /// </summary>
        private readonly List<SchematWindykacji> schematy;
        private readonly TypSchematuWindyk typ;
        /// <summary>
        /// Derived from typ in the constructor. It filters every invoice query and is written into
        /// each newly created invoice record.
        /// </summary>
        private readonly DokumentTyp typDokumentu;
        /// <summary>
        /// Null until LoginFK succeeds and again after LogoutFK. CheckNieoplacone, LoadFakturyToVin
        /// and the workers all call through it.
        /// </summary>
        public IProgramFKClass Program { get; set; }
        /// <summary>
        /// Sole output channel for log messages; with no subscriber, messages are dropped.
        /// </summary>
        public event LogEventDelegate LogAddEvent;

        public MainAnalizer(ContextApp context, TypSchematuWindyk typ)
        {
            this.context = context;
            this.typ = typ;
            // Runs before anything else, so an unsupported scheme type makes the constructor throw
            // before any data is loaded.
            typDokumentu = GetDokumentTyp(typ);
            mailer = new MailService(context.MailSetting);
            schematy = context.DbSession
                .Query<SchematWindykacji>()
                .Where(q => q.Nieaktywny == false && q.TypSchematu == typ).ToList();
        }

        /// <summary>
        /// Maps the scheme type to the document type handled in the accounting program: Faktura
        /// gives FakturaSprzedazy and NotaOdsetkowa gives NotaOdsetkowa. Any other value falls past
        /// the switch and throws.
        /// </summary>
        private DokumentTyp GetDokumentTyp(TypSchematuWindyk typ)
        {
            switch (typ)
            {
                case TypSchematuWindyk.Faktura:
                    return DokumentTyp.FakturaSprzedazy;
                case TypSchematuWindyk.NotaOdsetkowa:
                    return DokumentTyp.NotaOdsetkowa;
            }
            throw new Exception("Nieobsługiwany typ dokumentu");
        }

        public bool LoginFK(string user, string pass)
        {
            try
            {
                // The session returned here replaces Program; on failure Program keeps its
                // previous value and the exception is logged instead of thrown.
                Program = ProgramFkLogger.Login(ContextApp.PROGRAM_TYP, context, user, pass, context.BiuroRachunkowe.OptimaLogin);
                AddLog(LogMessageType.Info, $"Zalogowano do firmy {context.BiuroRachunkowe.OptimaLogin}");
                return true;
            }
            catch (Exception ex)
            {
                AddLog("MainAnalizer.LoginFK", ex);
                return false;
            }
        }

        /// <summary>
        /// Re-checks every stored unpaid document of this type against the accounting program. It
        /// marks a document Usunieta when its event no longer exists there, and Oplacona when
        /// nothing remains to pay. It also unblocks clients with no outstanding required payment,
        /// and, for schemes with MailAfterPay, mails each client the list of documents found paid.
        /// </summary>
        private void CheckNieoplacone()
        {
            foreach (var schemat in schematy)
            {
                // Rebuilt for each scheme, keyed by client ID, so payment e-mails use that
                // scheme's template and subject.
                Dictionary<int, List<SchematWindFakturaFk>> do_wyslania = new Dictionary<int, List<SchematWindFakturaFk>>();
                // Invoice schemes walk Kontrahenci and note schemes walk KontrahenciNoty, matching
                // the choice made in LoadFakturyToVin and LoadToDo.
                foreach (var kontrahent in (typ == TypSchematuWindyk.Faktura ? schemat.Kontrahenci : schemat.KontrahenciNoty))
                {
                    var faktury = context.DbSession
                        .Query<SchematWindFakturaFk>()
                        .Where(q => q.StatusFaktury == StatusFaktury.Nieoplacona && q.Kontrahent.ID == kontrahent.ID && q.TypDokumentu == typDokumentu)
                        .ToList();
                    // Becomes true only when some document still has money left and its payment is
                    // required; that keeps a blocked client blocked.
                    bool blokowany = false;
                    foreach (var f in faktury)
                    {
                        var item = Program.GetPrzeliminarzItemById(f.ZdarzenieIdFk);
                        // A null item with an existing event leaves the record unpaid and
                        // untouched; only an event that no longer exists marks it Usunieta.
                        if (item == null)
                        {
                            if (!Program.PreliminarzItemExist(f.ZdarzenieIdFk))
                            {
                                // Each status change commits in its own transaction, so changes
                                // made before a later exception stay saved.
                                using (var ta = context.DbSession.BeginTransaction())
                                {
                                    AddLog(LogMessageType.Error, "Brak zdarzenie z ID " + f.ZdarzenieIdFk + " u klienta " + kontrahent.OptimaLogin + ", nr faktury " + f.NumerFaktury);
                                    f.StatusFaktury = StatusFaktury.Usunieta;
                                    context.DbSession.Update(f);
                                    ta.Commit();
                                }
                            }
                            continue;
                        }

                        // A positive remaining amount means still unpaid. A remaining amount of
                        // zero or less falls through and counts as paid.
                        if (item.KwotaPozostalo > 0)
                        {
                            if (item.PlatnoscWymagana)
                            {
                                blokowany = true;
                            }
                            continue;
                        }
                        using (var ta = context.DbSession.BeginTransaction())
                        {
                            if (!do_wyslania.ContainsKey(kontrahent.ID))
                            {
                                do_wyslania.Add(kontrahent.ID, new List<SchematWindFakturaFk>());
                            }
                            do_wyslania[kontrahent.ID].Add(f);
                            AddLog(LogMessageType.Info, $"Faktura {f.NumerFaktury} klienta {kontrahent.Nazwa} została opłacona");
                            f.StatusFaktury = StatusFaktury.Oplacona;
                            context.DbSession.Update(f);
                            ta.Commit();
                        }
                    }

                    // odblokuj kontrahenta
                    if (blokowany == false && kontrahent.Zablokowany)
                    {
                        using (var ta = context.DbSession.BeginTransaction())
                        {
                            kontrahent.Zablokowany = false;
                            context.DbSession.Update(kontrahent);
                            ta.Commit();
                            AddLog(LogMessageType.Info, "Odblokowano klienta " + kontrahent.Nazwa);
                        }
                    }
                }

                if (schemat.MailAfterPay)
                {
                    foreach (var wysylka in do_wyslania)
                    {
                        // The client is reloaded by ID from the session. Each client gets one
                        // e-mail listing all its documents that were found paid in this pass.
                        SendPayEmail(schemat, context.DbSession.Get<Kontrahenci>(wysylka.Key), wysylka.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the message from the scheme's HTML body and footer joined by a newline, filling
        /// in client and document data, and sends it to the client's collection address. Errors are
        /// logged, not thrown, so one failed mail does not stop the others.
        /// </summary>
        private void SendPayEmail(SchematWindykacji s, Kontrahenci k, List<SchematWindFakturaFk> do_wyslania)
        {
            try
            {
                var podmiot = GetPodmiotWindykacja(k, do_wyslania);
                var txt = ItemDescHelper.GenerateMessage(s.SzablonEmail.TrescHTML + "\n" + s.SzablonEmail.StopkaHTML, podmiot, "<br/>");
                mailer.Send(s.TematWiadomosciEmail, txt, null, k.WindykacjaEmail);
            }
            catch (Exception ex)
            {
                AddLog(LogMessageType.Error, "[SendPayEmail]Błąd wysyłki wiadomości do klienta " + k.Nazwa + ", E-mail: " + k.WindykacjaEmail + "\n" + ex.Message);
            }
        }

        /// <summary>
        /// Copies client data and the given documents into the item used by message templates and
        /// workers. The local record ID goes to KntID, which IsSendToday matches against logs, and
        /// KwotaBrutto is filled from the stored remaining amount.
        /// </summary>
        private PodmiotWindykacjaItem GetPodmiotWindykacja(Kontrahenci k, List<SchematWindFakturaFk> do_wyslania)
        {
            return new PodmiotWindykacjaItem()
            {
                Email = k.WindykacjaEmail,
                Nazwa = k.Nazwa,
                NIP = k.NIP,
                Telefon = k.Telefon,
                KntKod = k.BazaBiuraKod,
                KntID = k.ID,
                Faktury = do_wyslania.Select(q => new FakturaWindykacjaItem()
                {
                    Id = q.ID,
                    DokumentId = q.ZdarzenieIdFk,
                    DataWystawienia = q.DataWystawienia,
                    KwotaBrutto = q.PozostaloKwota,
                    NumerFvat = q.NumerFaktury,
                    TerminPlatnosci = q.TerminPlatnosci,
                    FkId = q.FakturaIdFk
                }).ToList(),
            };
        }

        /// <summary>
        /// Upserts the accounting program's documents of this type for every client of every loaded
        /// scheme, all inside one transaction. Any exception rolls back the whole batch, and
        /// StartAnalize then stops before building tasks.
        /// </summary>
        private void LoadFakturyToVin()
        {
            AddLog(LogMessageType.Info, "Pobieranie dokumentów z programu księgowego");
            // Loaded once for all schemes; each client then takes the documents whose PodmiotKod
            // equals its BazaBiuraKod.
            var pf = Program.LoadPrzeliminarzData(typDokumentu);
            using (var ta = context.DbSession.BeginTransaction())
            {
                foreach (var swindykacji in schematy)
                {
                    // Reloads the scheme from the database so its client collections reflect
                    // current data rather than what the constructor loaded.
                    context.DbSession.Refresh(swindykacji);
                    List<Kontrahenci> kontrahencis_do_sprawdzenia = new List<Kontrahenci>();
                    switch (typ)
                    {
                        case TypSchematuWindyk.Faktura:
                            kontrahencis_do_sprawdzenia = swindykacji.Kontrahenci.ToList();
                            break;
                        case TypSchematuWindyk.NotaOdsetkowa:
                            kontrahencis_do_sprawdzenia = swindykacji.KontrahenciNoty.ToList();
                            break;
                    }
                    foreach (var kontrahent in kontrahencis_do_sprawdzenia)
                    {
                        var item_fks = pf.Where(w => w.PodmiotKod == kontrahent.BazaBiuraKod).ToList();
                        foreach (var fk in item_fks)
                        {
                            // The existing record is matched by event ID as text plus client, so
                            // repeated runs update one record per event instead of adding
                            // duplicates.
                            var db_fv_fk = context.DbSession.Query<SchematWindFakturaFk>().FirstOrDefault(g => g.ZdarzenieIdFk == fk.ZdarzenieId.ToString() && g.Kontrahent.ID == kontrahent.ID);
                            if (db_fv_fk == null)
                            {
                                // A new record takes its scheme from the client's own
                                // SchematWindykacji, not from the scheme being looped over.
                                db_fv_fk = new SchematWindFakturaFk()
                                {
                                    StatusFaktury = StatusFaktury.Nieoplacona,
                                    SchematWindykacji = kontrahent.SchematWindykacji,
                                    TypDokumentu = typDokumentu
                                };
                                AddLog(LogMessageType.Info, $"Dodano do Meltalix {Tools.DescriptionAttr(typDokumentu)} {fk.NumerFaktury} z terminem płatności {fk.TerminPlatnosci:dd.MM.yyyy}");
                            }
                            db_fv_fk.DataWystawienia = fk.DataWystawienia;
                            db_fv_fk.ZdarzenieIdFk = fk.ZdarzenieId.ToString();
                            db_fv_fk.FakturaIdFk = fk.DokumentId.ToString();
                            db_fv_fk.Kontrahent = kontrahent;
                            db_fv_fk.PozostaloKwota = fk.KwotaPozostalo;
                            db_fv_fk.NumerFaktury = fk.NumerFaktury;
                            db_fv_fk.TerminPlatnosci = fk.TerminPlatnosci;
                            // A positive remaining amount reopens a record marked paid or deleted
                            // earlier. A zero remaining amount leaves the status for
                            // CheckNieoplacone to set on a later run.
                            if (fk.KwotaPozostalo > 0) db_fv_fk.StatusFaktury = StatusFaktury.Nieoplacona;
                            context.DbSession.SaveOrUpdate(db_fv_fk);
                            // Here duplicates are judged by document ID, whereas the lookup above
                            // uses event ID.
                            if (kontrahent.FakturyWindykacja.Count(q => q.FakturaIdFk == db_fv_fk.FakturaIdFk.ToString()) == 0)
                            {
                                kontrahent.FakturyWindykacja.Add(db_fv_fk);
                            }
                        }

                        if (item_fks.Count > 0 && string.IsNullOrEmpty(kontrahent.WindykacjaEmail))
                        {
                            // Fills a missing collection e-mail from the first matching document;
                            // an address already stored is never overwritten.
                            kontrahent.WindykacjaEmail = item_fks[0].PodmiotEmail;
                        }
                        // jeżeli nie ma dokumentów (faktur) to wyzeruj status podmiotu
                        if (item_fks.Count == 0)
                        {
                            // A client with no documents loses debtor status and any block.
                            if (kontrahent.StatusKlienta == StatusKlienta.Dluznik) kontrahent.StatusKlienta = StatusKlienta.Klient;
                            if (kontrahent.Zablokowany) kontrahent.Zablokowany = false;
                        }

                        context.DbSession.Update(kontrahent);
                    }
                }
                ta.Commit();
            }
        }

        /// <summary>
        /// Runs the steps in a fixed order. A failure in CheckNieoplacone is logged and the run
        /// goes on, while a failure in LoadFakturyToVin ends the run before any task is built or
        /// executed. CheckNieoplacone runs first, so documents added by LoadFakturyToVin are
        /// checked for payment only on the next run.
        /// </summary>
        public void StartAnalize()
        {
            try
            {
                CheckNieoplacone();
            }
            catch (Exception ex)
            {
                AddLog(LogMessageType.Error, "CheckNieoplacone - " + ex.Message);
            }
            try
            {
                LoadFakturyToVin();
            }
            catch (Exception ex)
            {
                AddLog(LogMessageType.Error, "LoadFakturyToVin - " + ex.Message);
                return;
            }
            LoadToDo();
            ExecuteToDo();
        }

        /// <summary>
        /// For every client with unpaid documents of this type, offers those documents to each
        /// stage of the scheme, in ascending Termin order. An exception for one client is logged
        /// and the next client is processed.
        /// </summary>
        public void LoadToDo()
        {
            foreach (var s in schematy)
            {
                AddLog(LogMessageType.Info, "Schemat windykacji " + s.Nazwa + " został uruchomiony");
                foreach (var k in typ == TypSchematuWindyk.Faktura ? s.Kontrahenci : s.KontrahenciNoty)
                {
                    try
                    {
                        // faktury do przetworzenia
                        var fakturyDoWyslania = context.DbSession
                            .Query<SchematWindFakturaFk>()
                            .Where(q => q.Kontrahent.ID == k.ID && q.StatusFaktury == StatusFaktury.Nieoplacona && q.TypDokumentu == typDokumentu)
                            .ToList();

                        if (fakturyDoWyslania.Count == 0) continue;

                        foreach (var et in s.EtapyWindykacji.OrderBy(b => b.Termin))
                        {
                            EtapWindykacjiToDo(et, k, fakturyDoWyslania);
                        }
                    }
                    catch (Exception ex)
                    {
                        AddLog("[StartAnalize-01], Kontrahent: " + k.Nazwa + " [" + k.OptimaLogin + "]\n" + ex.Message, ex);
                    }
                }
                AddLog(LogMessageType.Info, "Schemat windykacji " + s.Nazwa + " zakończył działanie");
            }
        }

        /// <summary>
        /// Picks the documents due for this stage, drops those already covered by a completed task,
        /// and stores the rest as a pipe-separated event-ID list on a pending task. It reuses a
        /// pending task that already lists one of the documents, and creates a new one otherwise.
        /// </summary>
        private void EtapWindykacjiToDo(EtapWindykacji et, Kontrahenci k, List<SchematWindFakturaFk> invoices)
        {
            List<SchematWindFakturaFk> faktury_do_wyslania = null;
            if (et.Typ == TypDzialania.Dluznik)
            {
                // Debtor stages fire on every day from Termin onward. With a due date ten days
                // before today and Termin 7, Days is 10 and the document is picked.
                faktury_do_wyslania = invoices.Where(q => (DateTime.Today - q.TerminPlatnosci).Days >= et.Termin)
                    .ToList();
            }
            else
            {
                // Other stages fire only on the day the floored overdue count equals Termin. With
                // Termin 7, a document ten days overdue is not picked, so a stage day with no run
                // is not made up later.
                faktury_do_wyslania = invoices.Where(q => Math.Floor((DateTime.Today - q.TerminPlatnosci).TotalDays) == et.Termin)
                    .ToList();
            }

            if (faktury_do_wyslania.Count == 0) return;
            // przypadek specjalny gdy wszystkie faktury mają być wysłane
            if (et.SendAllInvoices)
            {
                // Only after some document hit the stage exactly does this widen the set to every
                // document at least Termin days overdue.
                faktury_do_wyslania = invoices.Where(q => Math.Floor((DateTime.Today - q.TerminPlatnosci).TotalDays) >= et.Termin)
                    .ToList();
            }

            if (faktury_do_wyslania.Count == 0) return;

            // jeżeli działanie zostało wykonane, to pomijamy
            List<string> do_wyslania = new List<string>();
            // An invoice leaves the list once a completed task for this stage and client contains
            // its event ID. The match is on whole list entries, so an ID contained in a longer ID
            // does not count.
            foreach (var fv in faktury_do_wyslania)
            {
                if (IsExecToday(et, k, fv.ZdarzenieIdFk) == false)
                {
                    do_wyslania.Add(fv.ZdarzenieIdFk);
                }
            }
            if (do_wyslania.Count == 0) return;

            using (var ta = context.DbSession.BeginTransaction())
            {
                // sprawdź czy istnieje niewykonane zadanie TelteVia
                var teltevia_todo = GetToDoItem(et, k, faktury_do_wyslania);
                // A pending task found through any of the documents is reused, so one client and
                // stage keep a single open task instead of one per document.
                if (teltevia_todo == null)
                {
                    teltevia_todo = new TelteViaToDo()
                    {
                        EtapWindykacji = et,
                        Klient = k,
                        DataUtworzenia = DateTime.Now,
                        Flag = TelteViaToDoFlag.DoWykonania,
                        TypSchematu = typ
                    };
                    context.DbSession.Save(teltevia_todo);
                    AddLog(LogMessageType.Info, "Dodano zadanie TelteVia " + et.Kod + ", dla klienta " + k.OptimaLogin);
                }
                // Overwrites the stored list, so the task then names only the documents not yet
                // covered by a completed task.
                teltevia_todo.FakturyList = string.Join("|", do_wyslania);
                context.DbSession.Update(teltevia_todo);
                ta.Commit();
            }
        }

        /// <summary>
        /// Returns the first pending task of this stage and client whose list text contains any
        /// given event ID, checking the documents in order. The match is on the text, so an ID that
        /// is part of a longer ID also matches.
        /// </summary>
        private TelteViaToDo GetToDoItem(EtapWindykacji et, Kontrahenci k, List<SchematWindFakturaFk> doWyslania)
        {
            foreach (var df in doWyslania)
            {
                var sql = context.DbSession
                    .Query<TelteViaToDo>()
                    .FirstOrDefault(x =>
                        x.EtapWindykacji.ID == et.ID
                        && x.Klient.ID == k.ID
                        && x.FakturyList.Contains(df.ZdarzenieIdFk)
                        && x.Flag == TelteViaToDoFlag.DoWykonania);
                if (sql != null)
                {
                    return sql;
                }
            }
            return null;
        }

        /// <summary>
        /// Has no date condition: any completed task of this stage and client counts. The text
        /// match runs in the database and only narrows the candidates; the exact match on split
        /// entries then runs in memory.
        /// </summary>
        private bool IsExecToday(EtapWindykacji et, Kontrahenci k, string fkId)
        {
            return context.DbSession.Query<TelteViaToDo>()
                .Where(x =>
                    x.EtapWindykacji.ID == et.ID &&
                    x.Klient.ID == k.ID &&
                    x.FakturyList.Contains(fkId) &&
                    x.Flag == TelteViaToDoFlag.Wykonany
                )
                .ToList()
                .Any(x => x.FakturyList.Split('|').Contains(fkId));
        }

        /// <summary>
        /// Runs every pending task of this scheme type, including tasks left pending by earlier
        /// runs, with no progress reporting.
        /// </summary>
        public void ExecuteToDo()
        {
            List<TelteViaToDo> todo_work = context.DbSession
                .Query<TelteViaToDo>()
                .Where(x => x.Flag == TelteViaToDoFlag.DoWykonania && x.TypSchematu == typ)
                .ToList();

            AddLog(LogMessageType.Info, string.Format("Wykonywanie akcji do zrobienia, liczba: {0}", todo_work.Count));
            for (int i = 0; i < todo_work.Count; i++)
            {
                ExecuteToDoItem(todo_work[i], i, todo_work.Count, null);
            }
        }

        /// <summary>
        /// Carries out one task for the documents it lists that still exist and are not yet in a
        /// completed task. When none are left, or the worker returns null or reports WorkDone, the
        /// task is marked Wykonany. A worker that fails leaves it pending, so the next ExecuteToDo
        /// retries it and IsSuccess counts it.
        /// </summary>
        public void ExecuteToDoItem(TelteViaToDo v, int i, int all, IProgress<ProgressItem> progress)
        {
            // An empty list splits into a single empty entry, which matches no stored document, so
            // such a task ends up marked done.
            string[] fv_ids = v.FakturyList.Split('|');
            var do_wyslania = GetFakturyDoWyslania(fv_ids, v.Klient, v.EtapWindykacji);

            // wszystkie faktury dla danego podmiotu zostały już wykonane dzisiaj
            if (do_wyslania.Count == 0)
            {
                SetTelteViaToDoFlag(TelteViaToDoFlag.Wykonany, v);
                if (progress != null)
                {
                    progress.Report(new ProgressItem
                    {
                        Label = string.Format("Brak dokumentów dla klietna {0} {1}/{2}", v.Klient.OptimaLogin, i, all),
                        Value = i + 1
                    });
                }
                return;
            }

            // Wykonaj działanie windykacyjne
            if (progress != null)
            {
                progress.Report(new ProgressItem
                {
                    Label = "Etap windykacji " + v.EtapWindykacji.Nazwa + " dla klienta " + v.Klient.OptimaLogin,
                    Value = i + 1
                });
            }

            var worker = DoEtapWindykacji(v.EtapWindykacji, v.Klient, do_wyslania, i, all);
            if (worker == null || worker.WorkDone)
            {
                SetTelteViaToDoFlag(TelteViaToDoFlag.Wykonany, v);
                if (progress != null)
                {
                    progress.Report(new ProgressItem
                    {
                        Label = string.Format("OK => Etap windykacji {0} zakończny sukcesem {1}/{2}", v.EtapWindykacji.Nazwa, i + 1, all),
                        Value = i + 1
                    });
                }
            }
            else
            {
                if (progress != null)
                {
                    progress.Report(new ProgressItem
                    {
                        Label = string.Format("BŁĄD => {0} błąd {1} {2}/{3}", v.EtapWindykacji.Nazwa, worker.Error, i, all),
                        Value = i + 1
                    });
                }
            }
        }

        /// <summary>
        /// obj must be a List&lt;TelteViaToDo&gt;; any other type throws an InvalidCastException on
        /// the cast.
        /// </summary>
        public void ExecuteToDoList(IProgress<ProgressItem> progress, object obj, Common.Core.Interfaces.ILoggerDialog pd)
        {
            var todo_work = (List<TelteViaToDo>)obj;
            // Sets the dialog's maximum to the task count before any progress is reported.
            pd.SetMaxValue(todo_work.Count);
            for (int i = 0; i < todo_work.Count; i++)
            {
                ExecuteToDoItem(todo_work[i], i, todo_work.Count, progress);
            }

            if (progress != null)
            {
                // The final report carries the full task count as its value, after every item has
                // reported its own index plus one.
                progress.Report(new ProgressItem
                {
                    Label = $"KONIEC",
                    Value = todo_work.Count
                });
            }
        }

        /// <summary>
        /// Commits the flag in its own transaction. Only Wykonany stamps DataWykonania, so other
        /// flags keep the previous completion time.
        /// </summary>
        private void SetTelteViaToDoFlag(TelteViaToDoFlag f, TelteViaToDo toDo)
        {
            using (var ta = context.DbSession.BeginTransaction())
            {
                toDo.Flag = f;
                if (f == TelteViaToDoFlag.Wykonany)
                {
                    toDo.DataWykonania = DateTime.Now;
                }
                context.DbSession.Update(toDo);
                ta.Commit();
            }
        }

        /// <summary>
        /// Looks up each event ID for the client, ignoring status and document type. It keeps a
        /// document only when it exists and no completed task of the stage lists it, and keeps the
        /// order of the given IDs.
        /// </summary>
        private List<SchematWindFakturaFk> GetFakturyDoWyslania(string[] fId, Kontrahenci k, EtapWindykacji ew)
        {
            List<SchematWindFakturaFk> fks = new List<SchematWindFakturaFk>();
            foreach (string id in fId)
            {
                var faktura = context.DbSession.Query<SchematWindFakturaFk>()
                    .FirstOrDefault(x => x.ZdarzenieIdFk == id && x.Kontrahent.ID == k.ID);
                if (faktura != null && IsExecToday(ew, k, id) == false)
                {
                    fks.Add(faktura);
                }
            }
            return fks;
        }

        /// <summary>
        /// Builds the template item, removes documents already logged as sent successfully today
        /// for this stage code, and returns null when none remain. Otherwise it starts the worker
        /// matching the stage type and returns it, so the caller can read WorkDone and Error.
        /// </summary>
        public IWorkerTelteVia DoEtapWindykacji(EtapWindykacji et, Kontrahenci k, List<SchematWindFakturaFk> do_wyslania, int i, int all)
        {
            var podmiot = GetPodmiotWindykacja(k, do_wyslania);
            ValidateDocument(podmiot, et.Kod);
            if (podmiot.Faktury.Count == 0) return null;

            CoreWorker work = null;
            switch (et.Typ)
            {
                case TypDzialania.SMS:
                    work = new SmsWorker(context, Program);
                    break;
                case TypDzialania.Email:
                    work = new EmailWorker(context, Program, mailer);
                    break;
                case TypDzialania.ZadanieCRM:
                    work = new CrmEventWorker(context, Program, mailer);
                    break;
                case TypDzialania.Dluznik:
                    work = new DluznikWorker(context, Program);
                    break;
                case TypDzialania.BlokujKlienta:
                    work = new BlokujKntWorker(context, Program);
                    break;
                case TypDzialania.WysylkaNaPanel:
                    work = new WysylkaPanelWorker(context, Program);
                    break;
            }

            // Subscribing before StartWork routes the worker's per-stage results into this class's
            // log.
            work.EtapWindykacjiEvent += W_EtapWindykacjiEvent;
            work.StartWork(podmiot, et, k, i, all);
            return work;
        }

        /// <summary>
        /// Formats a worker result as one log line, for example "+++OK, Typ działania: … | Klient:
        /// … | 3/10" when CurrentIndex is 2 of 10. Any error text goes on a new line, and a failure
        /// is logged as Error.
        /// </summary>
        private void W_EtapWindykacjiEvent(EtapWindykacjiEvent e)
        {
            string text = e.IsOK ? "+++OK" : "---BŁĄD";
            text += $", Typ działania: {Tools.DescriptionAttr(e.TypDzialania)} [{e.EtapNazwa}] | Klient: {e.Adresat} | {e.CurrentIndex + 1}/{e.AllItemsCount}";
            if (!string.IsNullOrEmpty(e.Error))
            {
                text += "\n" + e.Error;
            }
            LogMessageType msg_type = e.IsOK ? LogMessageType.Info : LogMessageType.Error;
            OnLogAdd(new LogEvent(msg_type, text));
        }

        /// <summary>
        /// Replaces the list in place with only the documents not yet sent today. DoEtapWindykacji
        /// treats an empty result as nothing to do.
        /// </summary>
        private void ValidateDocument(PodmiotWindykacjaItem p, string etapKod)
        {
            int count = p.Faktury.Count;
            List<FakturaWindykacjaItem> f = new List<FakturaWindykacjaItem>();
            for (int i = 0; i < count; i++)
            {
                if (IsSendToday(p.Faktury[i], p, etapKod) == false)
                {
                    f.Add(p.Faktury[i]);
                }
            }
            p.Faktury = f;
        }

        private bool IsSendToday(FakturaWindykacjaItem f, PodmiotWindykacjaItem p, string etapKod)
        {
            // Counts error-free logs for this client and stage code dated today whose DokumentId,
            // as text, equals the document's event ID. Any count above zero means already sent.
            int ilosc = context.DbSession.Query<WindykacjaLog>().Count(q => q.Podmiot.ID == p.KntID && q.Blad == false && q.Data.Date == DateTime.Today.Date && q.DokumentId.ToString() == f.DokumentId && q.EtapKod == etapKod);
            return ilosc > 0;
        }

        /// <summary>
        /// True only when no task of this scheme type is still pending. A failed worker therefore
        /// makes the whole run report failure.
        /// </summary>
        public bool IsSuccess()
        {
            int ilosc = context.DbSession.Query<TelteViaToDo>()
                    .Where(x => x.Flag == TelteViaToDoFlag.DoWykonania && x.TypSchematu == typ)
                    .Count();
            AddLog(LogMessageType.Info, string.Format("Ilość zdarzeń nieukończonych: {0}", ilosc));
            return ilosc == 0;
        }

        private void AddLog(LogMessageType log_message_type, string message)
        {
            OnLogAdd(new LogEvent(log_message_type, message));
        }

        private void AddLog(string msg, Exception ex)
        {
            OnLogAdd(new LogEvent(LogMessageType.Error, msg, ex));
        }

        private void OnLogAdd(LogEvent e)
        {
            // Delivered synchronously on the calling thread.
            if (LogAddEvent != null) LogAddEvent(e);
        }

        /// <summary>
        /// Ends the accounting session only when one exists; calling it again just leaves Program
        /// null.
        /// </summary>
        public void LogoutFK()
        {
            if (Program != null)
            {
                Program.Wyloguj();
            }
            Program = null;
        }

        /// <summary>
        /// Runs the e-mail worker directly for unpaid documents due on or after a fixed date, for
        /// clients whose collection address contains a fixed domain. It uses the stage loaded by a
        /// fixed ID and one document per mail. It bypasses task creation, the completed-task check
        /// and ValidateDocument, so repeated calls send again.
        /// </summary>
        public void Test()
        {
            DateTime dt = new DateTime(2023, 7, 15);
            var etap = context.DbSession.Get<EtapWindykacji>(10);

            var todowork = context.DbSession.Query<SchematWindFakturaFk>().Where(z => z.TerminPlatnosci >= dt && z.StatusFaktury == StatusFaktury.Nieoplacona).ToList();
            int ilosc = 0;
            foreach (var item in todowork)
            {
                ilosc++;
                if (item.Kontrahent.WindykacjaEmail.Contains("@gmail.com"))
                {
                    var prev = context.DbSession.Query<WindykacjaLog>().FirstOrDefault(x => x.NumerDok == item.NumerFaktury && x.EtapKod == etap.Kod);
                    var podmiot = GetPodmiotWindykacja(item.Kontrahent, new List<SchematWindFakturaFk>() { item });
                    var w = new EmailWorker(context, Program, mailer);
                    w.StartWork(podmiot, etap, item.Kontrahent, 1, 1);
                }
            }
        }

    }
}
