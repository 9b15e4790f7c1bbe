/*
 * Builds an accounting-side monthly view of one client: whether the client's documents arrived,
 * which declarations were filed, and which notices were sent. A constructor fixes the date range.
 * `GetData` must run before most getters, because they read the `KlientGrafik` row that it loads
 * or creates. It fills that row's declaration flags from a loader built for the given program,
 * then saves it. Setters of the editable flags and the note each write straight to the database in
 * their own transaction. `Klient` is never set here, yet `JPK` and `ReloadData` depend on it.
 */
using Common.Enums;
using Common.FK.Core;
using Common.Functions;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.CRM.Items
{
    public class GrafikItem
    {
        public Kontrahenci Klient { get; set; }
        /// <summary>
        /// Null until `GetData` has run, as is every getter below that dereferences this row.
        /// </summary>
        public KlientGrafik KlientGrafik
        {
            get
            {
                return this.grafik_klienta;
            }
        }
        /// <summary>
        /// Set by `GetData` when any receipt confirmation exists for the month: 2 if at least one
        /// is complete, otherwise 1. It stays 0 when there are none.
        /// </summary>
        public int DostarczonoDokumentyInt { get; set; }
        /// <summary>
        /// Kept as is when the month has no receipt confirmation. Otherwise it is replaced by the
        /// latest receipt date as text.
        /// </summary>
        public string DostarczonoDokumentyStatus { get; set; } = "Brak";
        /// <summary>
        /// This setter and the other editable flags below follow one pattern: store the value, copy
        /// it onto the loaded row, and commit an update at once. Each change is therefore its own
        /// database round trip. The getter reads the row, not the private field.
        /// </summary>
        public bool Ksiegowanie
        {
            get
            {
                return this.grafik_klienta.Ksiegowanie;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.ksiegowanie = value;
                    this.grafik_klienta.Ksiegowanie = this.ksiegowanie;
                    this.session.Update(this.grafik_klienta);
                    tx.Commit();
                }
            }
        }
        public bool ListaPlac
        {
            get
            {
                return this.grafik_klienta.ListaPlac;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.lista_plac = value;
                    this.grafik_klienta.ListaPlac = this.lista_plac;
                    this.session.Update(this.grafik_klienta);
                    tx.Commit();
                }
            }
        }
        public bool Amortyzacja
        {
            get
            {
                return this.grafik_klienta.Amortyzacja;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.amortyzacja = value;
                    this.grafik_klienta.Amortyzacja = this.amortyzacja;
                    this.session.Update(this.grafik_klienta);
                    tx.Commit();
                }
            }
        }
        public bool CIT
        {
            get
            {
                return this.grafik_klienta.CIT;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.cit = value;
                    this.grafik_klienta.CIT = this.cit;
                    this.session.Update(this.grafik_klienta);
                    tx.Commit();
                }
            }
        }
        public bool MPP
        {
            get
            {
                return this.grafik_klienta.MPP;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.mpp = value;
                    this.grafik_klienta.MPP = this.mpp;
                    this.session.Update(this.grafik_klienta);
                    tx.Commit();
                }
            }
        }
        public bool ToSend
        {
            get
            {
                return this.grafik_klienta.ToSend;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.to_send = value;
                    this.grafik_klienta.ToSend = this.to_send;
                    this.session.Update(this.grafik_klienta);
                    tx.Commit();
                }
            }
        }
        /// <summary>
        /// This and the other `*_2`-backed flags below hold what `GetData` copied from the
        /// declaration loader. They keep stored values if `GetData` ran without a program.
        /// </summary>
        public BoolDeklFlag Pit5
        {
            get
            {
                return this.grafik_klienta.Pit5_2;
            }
        }
        public BoolDeklFlag Pit5L
        {
            get
            {
                return this.grafik_klienta.Pit5L_2;
            }
        }
        public BoolDeklFlag Vat7
        {
            get
            {
                return this.grafik_klienta.Vat7_2;
            }
        }
        public BoolDeklFlag Vat27
        {
            get
            {
                return this.grafik_klienta.Vat27_2;
            }
        }
        public BoolDeklFlag VatUE
        {
            get
            {
                return this.grafik_klienta.VatUE_2;
            }
        }
        public BoolDeklFlag Vat9M
        {
            get
            {
                return this.grafik_klienta.Vat9M_2;
            }
        }
        /// <summary>
        /// Unlike its neighbours, this also depends on `Klient`; see `GetJpk`.
        /// </summary>
        public BoolDeklFlag JPK
        {
            get
            {
                return this.GetJpk();
            }
        }
        public BoolDeklFlag VIU_DO
        {
            get
            {
                return this.grafik_klienta.VIU_DO;
            }
        }
        public BoolDeklFlag VAT8
        {
            get
            {
                return this.grafik_klienta.VAT8;
            }
        }
        public bool SendWWWToClient
        {
            get
            {
                return this.grafik_klienta.SendWWWOnline;
            }
        }
        public bool SendSmsToClient
        {
            get
            {
                return this.grafik_klienta.SendSMS;
            }
        }
        public bool SendEmailToClient
        {
            get
            {
                return this.grafik_klienta.SendEmail;
            }
        }
        /// <summary>
        /// True only when all three channels are set.
        /// </summary>
        public bool SendAll
        {
            get
            {
                return this.SendWWWToClient && this.SendSmsToClient && this.SendEmailToClient;
            }
        }
        /// <summary>
        /// True as soon as any one channel is off, so it is the negation of `SendAll`. For example,
        /// web on, SMS off and e-mail on gives `SendAll` false and this true.
        /// </summary>
        public bool NotSendAnyItem
        {
            get
            {
                return !this.SendWWWToClient || !this.SendSmsToClient || !this.SendEmailToClient;
            }
        }
        public string Notatka
        {
            get
            {
                return this.grafik_klienta.Notatka;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.notatka = value;
                    this.grafik_klienta.Notatka = this.notatka;
                    this.session.Update(this.grafik_klienta);
                    tx.Commit();
                }
            }
        }
        public List<Meltalix.Data.Items.Podatek> Podatki { get; set; }
        public string ToolTipText
        {
            get
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Midnight of the first day of the range, set once by a constructor.
        /// </summary>
        private readonly DateTime start;
        /// <summary>
        /// 23:59:59 of the last day of the range. Milliseconds are zero.
        /// </summary>
        private readonly DateTime stop;
        private KlientGrafik grafik_klienta;
        /// <summary>
        /// Period key in `yyyyMM` form, set by `GetData` and reused by `ReloadData`. It is empty
        /// before `GetData` runs.
        /// </summary>
        private string okres = string.Empty;
        private ISession session;
        /// <summary>
        /// These backing fields are only written by the setters. Nothing in this class reads them
        /// back.
        /// </summary>
        private bool ksiegowanie;
        private bool lista_plac;
        private bool amortyzacja;
        private bool cit;
        private bool mpp;
        private bool to_send;
        public string SendWWWToClientInfo { get; set; } = string.Empty;
        public string SendSmsToClientInfo { get; set; } = string.Empty;
        public string SendEmailToClientInfo { get; set; } = string.Empty;
        private string notatka = string.Empty;
        /// <summary>
        /// Covers the whole calendar month of `okres`, whatever its day. For a February in a leap
        /// year, `DaysInMonth` gives 29, so `stop` is the 29th at 23:59:59.
        /// </summary>
        public GrafikItem(DateTime okres, ISession session)
        {
            this.Init(session);
            this.start = new DateTime(okres.Year, okres.Month, 1, 0, 0, 0);
            this.stop = new DateTime(okres.Year, okres.Month, DateTime.DaysInMonth(okres.Year, okres.Month), 23, 59, 59);
        }
        /// <summary>
        /// Keeps the given days but drops their times, so `stop` on a day means the end of that
        /// day.
        /// </summary>
        public GrafikItem(DateTime start, DateTime stop, ISession session)
        {
            this.Init(session);
            this.start = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0);
            this.stop = new DateTime(stop.Year, stop.Month, stop.Day, 23, 59, 59);
        }
        private void Init(ISession session)
        {
            this.session = session;
        }
        /// <summary>
        /// Loads or creates the client's schedule row for the month of `start`, fills the delivery
        /// and sent-notice fields, and, when a program is given, refreshes and saves the
        /// declaration flags. The client is refreshed first so its related collections reflect the
        /// database.
        /// </summary>
        public void GetData(Kontrahenci knt, IProgramFKClass program)
        {
            using (ITransaction tx = this.session.BeginTransaction())
            {
                this.session.Refresh(knt);
                this.okres = this.start.ToString("yyyyMM");
                // Receipt confirmations key their month with a dash (`yyyy-MM`), unlike the
                // schedule's `yyyyMM` key. Both strings come from the same `start`.
                string s_okres = this.start.ToString("yyyy-MM");
                var potw_pis = knt.PotwierdzeniaOdbDok.Where(x => x.RokMiesiac == s_okres).ToList();
                if (potw_pis.Count > 0)
                {
                    this.DostarczonoDokumentyStatus = Converters.DateToString(potw_pis.Max(x => x.DataOdbioru));
                    this.DostarczonoDokumentyInt = potw_pis.Any(x => x.Kompletne) ? 2 : 1;
                }
                // At most one row is taken for the client and period. When none is stored, an
                // unsaved row is built in memory.
                this.grafik_klienta = this.session.Query<KlientGrafik>().FirstOrDefault(n => n.Kontrahent.ID == knt.ID && n.Okres == this.okres);
                if (this.grafik_klienta == null)
                {
                    this.grafik_klienta = new KlientGrafik()
                    {
                        Kontrahent = knt,
                        Okres = this.okres
                    };
                }
                // Reloads a stored row from the database, so any unsaved change held in the session
                // copy is discarded.
                if (this.session.Contains(this.grafik_klienta))
                    this.session.Refresh(this.grafik_klienta);
                // Each of these three lines lists the distinct display names of declaration types
                // sent on one channel, limited to the accounting department, joined with ", ". It
                // is empty when nothing matches.
                this.SendEmailToClientInfo = string.Join(", ", this.grafik_klienta.GrafikElements.Where(x => x.WyslanoEmail && x.TypDeklaracji.GetTypDekl() == TypDeklaracjiDzialFirmy.Ksiegowosc).Select(x => x.TypDeklaracji.DisplayAttr()).Distinct());
                this.SendSmsToClientInfo = string.Join(", ", this.grafik_klienta.GrafikElements.Where(x => x.WyslanoSMS && x.TypDeklaracji.GetTypDekl() == TypDeklaracjiDzialFirmy.Ksiegowosc).Select(x => x.TypDeklaracji.DisplayAttr()).Distinct());
                this.SendWWWToClientInfo = string.Join(", ", this.grafik_klienta.GrafikElements.Where(x => x.WyslanoOnline && x.TypDeklaracji.GetTypDekl() == TypDeklaracjiDzialFirmy.Ksiegowosc).Select(x => x.TypDeklaracji.DisplayAttr()).Distinct());
                // Without a program the method returns before `SaveOrUpdate` and `Commit`, so a
                // newly built row is not saved.
                if (program == null)
                    return;
                IDekalracjeFK d = DeklracjeFKMain.InitDekalracjeLoader(program);
                // Declarations are looked up for this item's date range and the client's
                // `OptimaLogin`. The flags below are then copied from the loader's results.
                d.LoadDeklaracje(this.start, this.stop, knt.OptimaLogin);
                this.grafik_klienta.Vat7_2 = d.Vat7.Flag;
                this.grafik_klienta.Pit5L_2 = d.Pit5L.Flag;
                this.grafik_klienta.Pit5_2 = d.Pit5.Flag;
                this.grafik_klienta.Vat27_2 = d.Vat27.Flag;
                this.grafik_klienta.VatUE_2 = d.VatUE.Flag;
                this.grafik_klienta.JPK_2 = d.JpkV7.Flag;
                this.grafik_klienta.Vat9M_2 = d.Vat9M.Flag;
                this.grafik_klienta.VIU_DO = d.VIU_DO.Flag;
                this.grafik_klienta.VAT8 = d.VAT8.Flag;
                // Inserts the row if it was built above, or updates it if it was loaded.
                this.session.SaveOrUpdate(this.grafik_klienta);
                tx.Commit();
            }
        }
        /// <summary>
        /// Re-reads the row using `Klient` and the period from `GetData`. `Klient` must be set. If
        /// no row is stored, `grafik_klienta` becomes null and the getters that read it throw.
        /// </summary>
        public void ReloadData()
        {
            this.grafik_klienta = this.session.Query<KlientGrafik>().FirstOrDefault(n => n.Kontrahent.ID == this.Klient.ID && n.Okres == this.okres);
        }
        /// <summary>
        /// Returns `Brak` without a client and `NieDotyczy` when the client is VAT-exempt.
        /// Otherwise it returns the stored JPK flag.
        /// </summary>
        private BoolDeklFlag GetJpk()
        {
            if (this.Klient == null)
                return BoolDeklFlag.Brak;
            if (this.Klient.ZwolnionyZVAT == true)
                return BoolDeklFlag.NieDotyczy;
            return this.grafik_klienta.JPK_2;
        }
    }
}
