/*
 * Picks a document reader for the accounting program in use and provides the state those readers
 * share. That state is the logged-in program, the requested periods, the list of read items and
 * the Meltalix client whose login matches the program's company name. Derived readers fill Items
 * and call LoadOneCore to mark documents that RepositoryLog already records as sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enums;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Data.Interfaces;
using Common.Optima;
using NHibernate.Linq;

namespace Common.Repository
{
    public class RepositoryMain
    {
        public static IRepositoryWorker CreateRepository(IProgramFKClass program, List<DateTime> okresy, ContextApp context)
        {
            // The choice uses the process-wide program type, not the type of the program argument.
            // Any type other than Optima or Insert yields null.
            switch (ContextApp.PROGRAM_TYP)
            {
                case ProgramFKTyp.Optima:
                    return new Workers.RepositoryOptimaWorker(program,okresy, context) as IRepositoryWorker;
                case ProgramFKTyp.Insert:
                    return new Workers.RepositoryInsertWorker(program, okresy, context) as IRepositoryWorker;
                default:                   
                    return null;
            }
        }
    }
    public class RepositoryWorkerBase:IDisposable
    {
        protected IProgramFKClass program;       
        protected List<RepositoryItem> items;
        protected List<DateTime> okresy;
        protected Kontrahenci knt;
        protected ContextApp context;
        protected string error = string.Empty;
        public string Error
        {
            get { return error; }
        }
        public List<RepositoryItem> Items
        {
            get { return items; }
        }
        public IProgramFKClass Program
        {
            get { return program; }
        }
        public RepositoryWorkerBase(IProgramFKClass program, List<DateTime> okresy, ContextApp context)
        {
            this.program = program;
           
            this.okresy = okresy;
            this.context = context;
            this.items = new List<RepositoryItem>();
            // This is null when no client's OptimaLogin equals the program's company name, and
            // derived readers must check for that before using it.
            knt = context.DbSession.Query<Kontrahenci>().FirstOrDefault(z => z.OptimaLogin == program.Firma.NazwaProgramFK);
        }
        public event RepositoryWorkerBase.RepositoryEventHandler RepositoryEvent;
        public delegate void RepositoryEventHandler(object sender, RepositoryEvent e);
        private void OnRepositoryEvent(RepositoryEvent e)
        {
            if (this.RepositoryEvent != null)
            {
                this.RepositoryEvent(this, e);
            }
        }
        protected void AddEvent(string msg, bool is_error)
        {
            RepositoryEvent e = new RepositoryEvent(msg, is_error);
            this.OnRepositoryEvent(e);
        }
        /// <summary>
        /// Marks the item as sent when any log row has the same accounting ID and client ID. For
        /// example, a document with FK ID 42 for client 7 is marked sent if a log row holds (42,
        /// 7).
        /// </summary>
        protected void LoadOneCore(RepositoryItem r)
        {
            r.IsSend = this.context.DbSession.Query<RepositoryLog>().Count(q => q.ID_FK == r.Id_FK && q.Kontrahenci.ID == r.Id_KntMeltalix) > 0;
        }
        /// <summary>
        /// Nothing is released here. The Insert reader opens and disposes its database context per
        /// period inside LoadSource.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
