/*
 * Runs one collection stage for one client and records the outcome; subclasses supply the stage's
 * action by overriding AfterStartWork and, optionally, SaveMessage. StartWork calls the action,
 * stamps each invoice's scheme row with the stage ID, raises EtapWindykacjiEvent, and, unless the
 * action set save to false, writes one WindykacjaLog per invoice and passes them to SaveMessage.
 * Exceptions from the action or the stamping are caught into Error, so they are reported through
 * the event and the log rather than thrown. Drukuj and AddMessgaeToDB serve subclasses that print
 * documents or store sent messages.
 */
using Common.Enums;
using Common.FK.Core;
using Common.FK.Core.WydrukParams;
using Common.Functions;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using TelteVia.Analizer.Events;
using TelteVia.Analizer.Items;

namespace TelteVia.Analizer.Workers
{
    public class CoreWorker : IWorkerTelteVia
    {
        /// <summary>
        /// Wystąpił błąd
        /// </summary>
        public string Error { get; private set; } = string.Empty;
        /// <summary>
        /// czy wykonano pracę
        /// </summary>
        public bool WorkDone { get; protected set; }
        /// <summary>
        /// Kontekst systemu
        /// </summary>
        protected ContextApp context = null;
        /// <summary>
        /// Typ dzialania
        /// </summary>
        private readonly TypDzialania typ;
        /// <summary>
        /// Program Fk
        /// </summary>
        protected IProgramFKClass program = null;

        /// <summary>
        /// Zdarzenie, gdy etap windykacji
        /// </summary>
        public event EtapWindykacjiDelegate EtapWindykacjiEvent;
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CoreWorker(ContextApp context, TypDzialania typ, IProgramFKClass program)
        {
            this.typ = typ;
            this.context = context;
            this.program = program;
        }

        /// <summary>
        /// Starotwanie pracy na etapach
        /// </summary>
        public void StartWork(PodmiotWindykacjaItem p, EtapWindykacji et, Kontrahenci knt, int i, int all)
        {
            bool is_error = false;
            this.Error = string.Empty;
            // save starts as true. An action that throws before assigning its out parameter leaves
            // it true, so failed stages are still logged.
            bool save = true;
            try
            {
                // An action that sets WorkDone to true and then throws leaves it true, because the
                // catch does not reset it; WorkDone then coexists with a non-empty Error.
                WorkDone = false;
                AfterStartWork(et, p, out save);

                // Runs even when the action set save to false, so the invoices still advance to
                // this stage. It is skipped entirely when the action threw.
                using (ITransaction tx = context.DbSession.BeginTransaction())
                {
                    // save all documents
                    foreach (FakturaWindykacjaItem fwi in p.Faktury)
                    {
                        // fwi.Id is the key of the scheme row, and the result is dereferenced at
                        // once.
                        SchematWindFakturaFk schFk = context.DbSession.Get<SchematWindFakturaFk>(fwi.Id);
                        schFk.LastEtapWindykacjiId = et.ID;

                        context.DbSession.Update(schFk);
                    }
                    tx.Commit();
                }

                WorkDone = true;
            }
            catch (Exception ex)
            {
                is_error = true;
                this.Error = ex.Message;
            }

            // informacja o wyslaniu
            OnEvent(new EtapWindykacjiEvent(p.Nazwa, et.Typ, et.Nazwa, !is_error, this.Error, i, all));

            // The event has already fired for every call. Only the log and message storage depend
            // on save.
            if (!save)
                return;

            // save log
            List<WindykacjaLog> list = SaveLogToDB(et, knt, p, this.typ, is_error, this.Error);
            // save message
            SaveMessage(list);
        }

        /// <summary>
        /// Zautomatyzowane działanie
        /// </summary>
        protected virtual void AfterStartWork(EtapWindykacji et, PodmiotWindykacjaItem p, out bool save)
        {
            save = true;
        }

        /// <summary>
        /// Receives the logs StartWork has just saved. The base does nothing, so only subclasses
        /// that override this store a message.
        /// </summary>
        protected virtual void SaveMessage(List<WindykacjaLog> list)
        {
        }

        /// <summary>
        /// save log do bazy
        /// </summary>
        public List<WindykacjaLog> SaveLogToDB(EtapWindykacji ew, Kontrahenci knt, PodmiotWindykacjaItem p, TypDzialania szablon, bool is_error, string error)
        {
            // Writes one log per invoice in a single transaction. Adresat is the phone for SMS and
            // the email for every other action. DokumentId goes through Convert.ToInt32, and this
            // call sits outside StartWork's try, so an exception here reaches StartWork's caller.
            List<WindykacjaLog> wlList = new List<WindykacjaLog>();
            using (ITransaction tx = context.DbSession.BeginTransaction())
            {
                foreach (FakturaWindykacjaItem i in p.Faktury)
                {
                    WindykacjaLog wl = new WindykacjaLog()
                    {
                        Data = DateTime.Now,
                        Podmiot = knt,
                        DokumentId = Convert.ToInt32(i.DokumentId),
                        NumerDok = i.NumerFvat,
                        Blad = is_error,
                        BlagMsg = error,
                        Akcja = szablon,
                        Adresat = szablon == TypDzialania.SMS ? p.Telefon : p.Email,
                        EtapKod = ew.Kod,
                        EtapNazwa = ew.Nazwa,
                    };

                    context.DbSession.Save(wl);
                    wlList.Add(wl);
                }

                tx.Commit();
            }

            return wlList;
        }

        protected void AddMessgaeToDB(List<WindykacjaLog> logs, string temat, string tresc, MessageTyp typ, params  string[] odbiorcy)
        {
            using (ITransaction tx = context.DbSession.BeginTransaction())
            {
                WindykacjaMessage m = new WindykacjaMessage()
                {
                    DataWysylki = DateTime.Now,
                    Odbiorcy = odbiorcy.ToList(),
                    Temat = temat,
                    TrescWiadomosci = tresc,
                    TypWiadomosci = typ,
                    WindykacjaLog = logs
                };

                // Each log is linked back to the new message before Save, so both sides of the
                // relation are set within the same transaction.
                logs.ForEach(q => q.Message = m);

                context.DbSession.Save(m);
                tx.Commit();
            }
        }

        /// <summary>
        /// Wywołaj zdrzenie, żę etap windykacji wykonano
        /// </summary>
        protected void OnEvent(EtapWindykacjiEvent e)
        {
            // With no subscribers this does nothing.
            EtapWindykacjiEvent?.Invoke(e);
        }

        protected string Drukuj(EtapWindykacji et, FakturaWindykacjaItem f)
        {
            WydrukMain wm = new WydrukMain(program);
            // Prints by the stage's scheme type and returns the printout's path. Other scheme
            // types get an empty string, which callers drop because File.Exists fails for it.
            switch (et.Schemat.TypSchematu)
            {
                case TypSchematuWindyk.Faktura:
                    return wm.Drukuj(new WydrukFakturaParam() { IdDokumentu = f.FkId, NrFaktury = f.NumerFvat }, et.WydrukFkID);
                case TypSchematuWindyk.NotaOdsetkowa:
                    return wm.Drukuj(new WydrukNotaParam() { IdDokumentu = f.FkId }, et.WydrukFkID);
                default:
                    return string.Empty;
            }
        }
    }
}
