/*
 * Builds the payroll-side monthly view of one client: the payroll schedule row with its ZUS, PIT-4
 * and PPK flags, payroll lists, and related tax settings. `LoadGrafikItem` must run first: it
 * loads or creates the `GrafikKadry` row for the month, reads the active taxpayer parameters, and
 * collects payroll notices already sent from the client's accounting schedule. When a program is
 * given, it fetches declaration flags and payroll lists and saves the row. The boolean setters and
 * the note commit immediately in their own transactions. `ReloadData` needs `Klient` and `Podatki`
 * to be assigned by the caller beforehand.
 */
using Common.Enums;
using Common.FK.Core;
using Common.Functions;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using Meltalix.Logic.Core;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.CRM.Items
{
    public class GrafikKadryItem
    {
        public Kontrahenci Klient { get; set; }
        public GrafikKadry GrafikDb { get; private set; }
        /// <summary>
        /// Empty when `Klient` is not set; otherwise the client's `OptimaLogin`.
        /// </summary>
        public string Firma
        {
            get
            {
                if (this.Klient == null)
                    return string.Empty;
                return this.Klient.OptimaLogin;
            }
        }
        public string Opiekun { get; set; } = string.Empty;
        public List<IListaPlacItem> ListyPlac { get; set; } = new List<IListaPlacItem>();
        public BoolDeklFlag DeklZUS
        {
            get
            {
                return this.GrafikDb.DeklaracjaZUS;
            }
        }
        public BoolDeklFlag Pit4
        {
            get
            {
                return this.GrafikDb.DeklaracjaPit4;
            }
        }
        public BoolDeklFlag PPK
        {
            get
            {
                return this.GrafikDb.DeklaracjaPPK;
            }
        }
        public PodatnikParametry PodatnikParametr { get; set; }
        /// <summary>
        /// True only for `Check`, so both `Uncheck` and `None` read as false.
        /// </summary>
        public bool PobranieNieobecnosci
        {
            get
            {
                return this.GrafikDb.PobranoNiebecnosci == GrafikCheck.Check;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.GrafikDb.PobranoNiebecnosci = value ? GrafikCheck.Check : GrafikCheck.Uncheck;
                    this.session.Update(this.GrafikDb);
                    tx.Commit();
                }
            }
        }
        /// <summary>
        /// Uses `?.`, so it gives null instead of throwing before `LoadGrafikItem` has set
        /// `GrafikDb`.
        /// </summary>
        public DateTime? DataPobraniaNieobecnosci
        {
            get
            {
                return this.GrafikDb?.DataPobraniaNieobecnosci;
            }
        }
        public DateTime? DataPobraniaUZ
        {
            get
            {
                return this.GrafikDb?.DataPobraniaCzasuUZ;
            }
        }
        public bool PobranieCzasuPracyUZ
        {
            get
            {
                return this.GrafikDb.PobranoCzasPracyUZ == GrafikCheck.Check;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.GrafikDb.PobranoCzasPracyUZ = value ? GrafikCheck.Check : GrafikCheck.Uncheck;
                    this.session.Update(this.GrafikDb);
                    tx.Commit();
                }
            }
        }
        /// <summary>
        /// Null unless the active taxpayer parameters enable the GUS report.
        /// </summary>
        public bool? RaportGus
        {
            get
            {
                if (this.raportGusEnable)
                    return this.GrafikDb.RaportGUS == GrafikCheck.Check;
                return null;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    // When enabled, a null value throws `InvalidOperationException` from `.Value`.
                    // When disabled, the stored state is forced to `None` whatever was passed.
                    if (this.raportGusEnable)
                        this.GrafikDb.RaportGUS = value.Value ? GrafikCheck.Check : GrafikCheck.Uncheck;
                    else
                        this.GrafikDb.RaportGUS = GrafikCheck.None;
                    this.session.Update(this.GrafikDb);
                    tx.Commit();
                }
            }
        }
        /// <summary>
        /// Null unless PFRON is enabled for the client.
        /// </summary>
        public bool? PFRON
        {
            get
            {
                if (this.pfronEnable)
                    return this.GrafikDb.PFRON == GrafikCheck.Check;
                return null;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    // Unlike `RaportGus`, this writes the value whether or not PFRON is enabled,
                    // and a null value throws.
                    this.GrafikDb.PFRON = value.Value ? GrafikCheck.Check : GrafikCheck.Uncheck;
                    this.session.Update(this.GrafikDb);
                    tx.Commit();
                }
            }
        }
        public string Notatka
        {
            get
            {
                return this.GrafikDb.Notatka;
            }
            set
            {
                using (ITransaction tx = this.session.BeginTransaction())
                {
                    this.GrafikDb.Notatka = value;
                    this.session.Update(this.GrafikDb);
                    tx.Commit();
                }
            }
        }
        /// <summary>
        /// Closed lists over all lists, e.g. 3 closed of 5 gives "3 z 5".
        /// </summary>
        public string ListyPlacStatus
        {
            get
            {
                return string.Format("{0} z {1}", this.ListyPlac.Count(z => z.Zamknieta), this.ListyPlac.Count);
            }
        }
        public string WyslaneInfo { get; set; } = string.Empty;
        public string Wynagrodzenia { get; set; } = string.Empty;
        public List<Meltalix.Data.Items.Podatek> Podatki { get; set; }
        private readonly ISession session;
        private readonly DateTime start;
        private readonly DateTime stop;
        private string okres = string.Empty;
        /// <summary>
        /// These two flags stay false unless `LoadGrafikItem` finds active parameters with the
        /// matching option set to true.
        /// </summary>
        private bool raportGusEnable;
        private bool pfronEnable;
        /// <summary>
        /// The range always spans the whole month of `okres`, from the first day at 00:00:00 to the
        /// last at 23:59:59.
        /// </summary>
        public GrafikKadryItem(DateTime okres, ISession session)
        {
            this.session = session;
            this.start = new DateTime(okres.Year, okres.Month, 1, 0, 0, 0);
            this.stop = new DateTime(okres.Year, okres.Month, DateTime.DaysInMonth(okres.Year, okres.Month), 23, 59, 59);
        }
        /// <summary>
        /// The row is taken from the client's own collection after the client refresh. An existing
        /// row is refreshed again so its flags match the database before they are read.
        /// </summary>
        public void LoadGrafikItem(Kontrahenci knt, IProgramFKClass program)
        {
            using (ITransaction tx = this.session.BeginTransaction())
            {
                this.session.Refresh(knt);
                this.okres = this.start.ToString("yyyyMM");
                this.GrafikDb = knt.GrafikiKard.FirstOrDefault(n => n.Okres == this.okres);
                if (this.GrafikDb == null)
                {
                    this.GrafikDb = new GrafikKadry()
                    {
                        Kontrahent = knt,
                        Okres = this.okres
                    };
                }
                else
                    this.session.Refresh(this.GrafikDb);
                if (knt.OpiekunKadry != null)
                    this.Opiekun = knt.OpiekunKadry.Name;
                // Only parameters with `StatusHistoryczny` equal to 1 are used. Without such a
                // record, GUS and PFRON stay disabled and `Wynagrodzenia` stays empty.
                this.PodatnikParametr = knt.PodatnikParametry.FirstOrDefault(z => z.StatusHistoryczny == 1);
                if (this.PodatnikParametr != null)
                {
                    this.raportGusEnable = this.PodatnikParametr.RaportGUS == true;
                    this.pfronEnable = this.PodatnikParametr.PFRON == true;
                    this.Wynagrodzenia = this.PodatnikParametr.CzasWyplatyWynagrodzenia == null ? string.Empty : this.PodatnikParametr.CzasWyplatyWynagrodzenia.Value.DescriptionAttr();
                }
                // Runs before the program check, so `WyslaneInfo` is filled even when no program
                // is given.
                this.GetGrafik(knt);
                // Returning here skips `SaveOrUpdate` and `Commit`, so a newly built row is not
                // saved and `ListyPlac` keeps its previous list.
                if (program == null)
                    return;
                IDekalracjeFK d = DeklracjeFKMain.InitDekalracjeLoader(program);
                d.LoadDeklaracje(this.start, this.stop, knt.OptimaLogin);
                this.GrafikDb.DeklaracjaZUS = d.ZusDRA.Flag;
                this.GrafikDb.DeklaracjaPit4 = d.Pit4.Flag;
                this.GrafikDb.DeklaracjaPPK = d.PPK.Flag;
                // Payroll lists come from the program for the year and month of `start`, replacing
                // any earlier list.
                this.ListyPlac = program.GetListyPlac(this.start.Year, this.start.Month, knt.OptimaLogin);
                this.session.SaveOrUpdate(this.GrafikDb);
                tx.Commit();
            }
        }
        /// <summary>
        /// Reads the accounting schedule row for the same period and lists the distinct display
        /// names of payroll-department declaration types sent on any channel. `WyslaneInfo` is left
        /// unchanged when no such row exists.
        /// </summary>
        private void GetGrafik(Kontrahenci knt)
        {
            var grafik = knt.KlientGrafik.FirstOrDefault(n => n.Okres == this.okres);
            if (grafik == null)
                return;
            this.session.Refresh(grafik);
            this.WyslaneInfo = string.Join(", ", grafik.GrafikElements.Where(x => (x.WyslanoEmail || x.WyslanoOnline || x.WyslanoSMS) && x.TypDeklaracji.GetTypDekl() == TypDeklaracjiDzialFirmy.Kadry).Select(x => x.TypDeklaracji.DisplayAttr()).Distinct());
        }
        /// <summary>
        /// Order matters only in that both reads use `okres` from `LoadGrafikItem`. `Klient` and
        /// `Podatki` must be non-null, or this throws. Each tax entry's schedule element is
        /// re-fetched for its own type.
        /// </summary>
        public void ReloadData()
        {
            this.GetGrafik(this.Klient);
            this.GrafikDb = this.session.Query<GrafikKadry>().FirstOrDefault(n => n.Kontrahent.ID == this.Klient.ID && n.Okres == this.okres);
            foreach (var item in this.Podatki)
            {
                item.GrafikElement = DeklLoaderCore.GetGrafikElement(this.session, this.Klient, this.okres, item.Typ);
            }
        }
    }
}
