/*
 * Maps the Kontrahenci table to an NHibernate entity through mapping attributes. It holds scalar
 * columns for names, tax and address data, logins, dates and service flags, two nullable
 * many-to-one links to Users, two links to SchematWindykacji, and thirty-one one-to-many bags of
 * child rows, each keyed by its own column in the child table. The constructor and the property
 * initializers give a new, unsaved instance empty lists, empty strings and a few chosen flag
 * defaults. When NHibernate loads a row, it overwrites these from the columns and puts its own
 * persistent collections in place of the lists. Only three bags cascade saves and deletes to their
 * children; the rest must be saved and deleted separately.
 */
using System;
using System.Collections.Generic;
using Common.Enums;

namespace Meltalix.DB.Model
{
    /// <summary>
    /// Every mapped member is virtual because NHibernate builds lazy-loading proxies by overriding
    /// them; a non-virtual mapped member would break proxy creation when the mapping is built.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "Kontrahenci")]
    public class Kontrahenci : EntityCore
    {
        /// <summary>
        /// Starts every bag as an empty List so code that builds a new Kontrahenci can add children
        /// without null checks. For loaded entities these lists are short-lived: NHibernate assigns
        /// its own persistent collections through the setters after construction.
        /// </summary>
        public Kontrahenci()
        {
            AudytCheck = new List<AudytCheck>();
            AudytLogs = new List<AudytLogs>();
            DaneFaktur = new List<DaneFaktury>();
            DaneFakturWeb = new List<DaneFakturyWeb>();
            ErrorsLog = new List<ErrorsLog>();
            ExchangeDoc = new List<ExchangeDoc>();
            FakturyOnline = new List<FakturyOnline>();
            KlientGrafik = new List<KlientGrafik>();
            GrafikiKard = new List<GrafikKadry>();
            KlientGus = new List<KlientGus>();
            PlatnosciKnt = new List<PlatnosciKnt>();
            PlikiKontrahenta = new List<PlikiKontrahenta>();
            PodatnikParametry = new List<PodatnikParametry>();
            PotwierdzeniaOdbDok = new List<PotwierdzeniaOdbDok>();
            RejestrCzynnosciKnt = new List<RejestrCzynnosciKnt>();
            RepositoryLog = new List<RepositoryLog>();
            WindykacjaLogs = new List<WindykacjaLog>();
            // This list and the next one back bags mapped with All-Delete-Orphan, so on a loaded
            // entity items should be added to or removed from the existing list. Assigning a new
            // list to the property makes NHibernate raise an error at flush.
            FakturyWindykacja = new List<SchematWindFakturaFk>();
            KontaktyZadania = new List<KontaktZadanie>();
            Opiekunowie = new List<KlientOpiekun>();
            Notatki = new List<Notatka>();
            RejestrPracy = new List<RejestrPracy>();
            PodmiotyPowiazane = new List<PodmiotPowiazany>();
            JpkFiles = new List<JpkFile>();
            Beneficjenci = new List<Beneficjent>();
            PlatnosciDodatkowe = new List<PlatnoscDodatkowaKnt>();
            KlienciPlatnik = new List<KlientPlatnik>();
            OsobyUpowaznioneAml = new List<OsobaUpowaznionaAml>();
            KontaAml = new List<KontoAml>();
            ZusZwolnienia = new List<ZusZwolnienie>();
            TelteViaToDoList = new List<TelteViaToDo>();
        }

        #region Properties

        /// <summary>
        /// Length sets the column size in the mapping for schema generation. The string.Empty
        /// initializer means a new instance never carries null here, but a loaded row with a NULL
        /// column still sets the property to null.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Nazwa { get; set; } = string.Empty;

        /// <summary>
        /// Mapped with room for at most 10 characters; nothing in this class trims or validates the
        /// value before it is saved.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(Length = 10)]
        public virtual string NIP { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 200)]
        public virtual string FolderPath { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string OptimaLogin { get; set; } = string.Empty;        
        /// <summary>
        /// Nullable link to Users through the UserID column. NotNull = false lets a client be saved
        /// with no user assigned, and the property then stays null after loading.
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(ClassType = typeof(Users), NotNull = false, Column = "UserID")]
        public virtual Users Users { get; set; }
        /// <summary>
        /// Second link to the same Users table through a separate KadryUserId column, so one client
        /// can point to two different users, or to none. Both references resolve independently.
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(ClassType = typeof(Users), NotNull = false, Column = "KadryUserId")]
        public virtual Users OpiekunKadry { get; set; }
        /// <summary>
        /// Plain bool with no initializer, so a new instance starts as false; the next flag behaves
        /// the same way.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual bool OpiekunKardyNieDotyczy { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool OpiekunKsiegNieDotyczy { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string Kraj { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string Wojewodztwo { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string Powiat { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string Gmina { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string Ulica { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string NrDomu { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string NrLokalu { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string Miejscowosc { get; set; } = string.Empty;

        /// <summary>
        /// Column limited to 6 characters, which fits a five-digit code with one separator; longer
        /// input is not shortened here.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(Length = 6)]
        public virtual string KodPocztowy { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string Poczta { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string Telefon { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true, so a newly created client counts as active until the flag is cleared
        /// explicitly.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Aktywny { get; set; } = true;

        [NHibernate.Mapping.Attributes.Property(Length = 300)]
        public virtual string FolderDokumentow { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string Email { get; set; } = string.Empty;

        /// <summary>
        /// Mapped as an ordinary string column of length 200 with no conversion in this class. What
        /// is written to the property is what gets persisted.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(Length = 200)]
        public virtual string ProgramFkPass { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string ProgramFkLogin { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string CreateUser { get; set; } = string.Empty;

        /// <summary>
        /// Read-only and carries no mapping attribute, so it is computed on each read and never
        /// stored or queried as a column.
        /// </summary>
        public virtual string Adres
        {
            // Joins street, house number and unit. For example, Ulica "Lipowa", NrDomu "5" and
            // NrLokalu "3" give "Lipowa 5, 3". A null part is treated as an empty string by C#
            // concatenation, so this never throws.
            get { return Ulica + " " + NrDomu + ", " + NrLokalu; }
        }

        [NHibernate.Mapping.Attributes.Property(Length = 200)]
        public virtual string OcrHost { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 200)]
        public virtual string BazaBiuraKod { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string BazaBiuraID { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string EvaApiId { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 200)]
        public virtual string WindykacjaEmail { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 2)]
        public virtual string TypPodmiotuAml { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 20)]
        public virtual string Regon { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 20)]
        public virtual string Krs { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 400)]
        public virtual string KeduFolder { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Zczytuje { get; set; }

        /// <summary>
        /// Nullable decimal with no precision or scale given in the attribute, so the column type
        /// comes from NHibernate's defaults or the existing schema.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual decimal? PlatnoscMs { get; set; }

        /// <summary>
        /// The only scalar property here marked NotNull = true. It is a non-nullable bool, so it
        /// always has a value to write, false on a new instance.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(NotNull = true)]
        public virtual bool ScanSale { get; set; }

        /// <summary>
        /// Nullable with no initializer, so a new instance has no creation date until calling code
        /// sets one; nothing in this class stamps it.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? CreateDate{ get; set; }

        /// <summary>
        /// Unlike CreateUser, this property has no initializer, so it is null on a new instance
        /// rather than an empty string.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string EditUser { get; set; }
        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? EditDate { get; set; }

        /// <summary>
        /// Although the type is nullable, the initializer sets the enum's zero value rather than
        /// null. A newly created client therefore persists that value unless it is changed, while a
        /// loaded row with NULL yields null.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual TypPodmiotuDB? TypPodmiotu { get; set; } = default(TypPodmiotuDB);

        [NHibernate.Mapping.Attributes.Property(Length = 200)]
        public virtual string KsefToken { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? OcrBegin { get; set; }

        /// <summary>
        /// Non-nullable enum, so a new instance holds the enum's zero value and a NULL in the
        /// column cannot be represented by this property.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual StatusKlienta StatusKlienta { get; set; }

        /// <summary>
        /// Nullable int with no range check in this class; any int, including zero or negative
        /// values, is accepted and saved.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual int? DzienDostarczeniaDok { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool EvaEnable { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Zablokowany { get; set; }

        /// <summary>
        /// Nullable dates; none of them is set automatically or checked against the others here, so
        /// a suspension start later than its end is not rejected by this class.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? DataDeaktywacji { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? DataZawieszeniaOd { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? DataZawieszeniaDo { get; set; }

        /// <summary>
        /// Plain bools default to false on a new instance; this applies to this property and the
        /// flags that follow unless an initializer says otherwise.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual bool SendRepository { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool ZeusEnable { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool ZeusWysylajSMS { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool ZeusWysylajEmail { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual DateTime? DataPodpisaniaUmowy { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool WystawiajFakturyAuto { get; set; }

        /// <summary>
        /// Nullable bool initialized to false, so new instances save false, while legacy NULL
        /// values still load as null and callers must handle three states.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual bool? ZwolnionyZVAT { get; set; } = false;

        /// <summary>
        /// Same pattern as ZwolnionyZVAT: false for new instances, null possible for loaded rows.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual bool? JpkInnyProgram { get; set; } = false;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string LoginEZLA { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string HasloELZA { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 100)]
        public virtual string HasloZipELZA { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length=50)]
        public virtual string DefDokumentuAutoFaktury { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 30)]
        public virtual string FaktobotKntAkronim { get; set; } = string.Empty;

        /// <summary>
        /// Nullable enum with no initializer, so it stays null on a new instance, unlike
        /// TypPodmiotu, which starts at the enum's zero value.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual FaktobotZliczajFakturyZ? FaktobotZliczajFakturyZ { get; set; }

        /// <summary>
        /// Defaults to true, as does ZapiszDoDokumentow below, so both are on for newly created
        /// clients unless switched off.
        /// </summary>
        [NHibernate.Mapping.Attributes.Property]
        public virtual bool FaktobotLiczSprzedaz { get; set; } = true;

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool ZapiszDoDokumentow { get; set; } = true;

        [NHibernate.Mapping.Attributes.Property(Length = 50)]
        public virtual string LoginPFRON { get; set; } = string.Empty;

        [NHibernate.Mapping.Attributes.Property(Length = 70)]
        public virtual string HasloPFRON { get; set; } = string.Empty;

        #endregion

        #region Properties Relation

        /// <summary>
        /// Many-to-one link through SchematWindykacjiId. NotNull is not set, so saving without a
        /// schema is not blocked by this mapping.
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(ClassType = typeof(SchematWindykacji), Column = "SchematWindykacjiId")]
        public virtual SchematWindykacji SchematWindykacji { get; set; }

        /// <summary>
        /// Second reference to the same SchematWindykacji table through its own column,
        /// SchematWindykacjiNotId. The two links are independent and may point to the same or
        /// different rows.
        /// </summary>
        [NHibernate.Mapping.Attributes.ManyToOne(ClassType = typeof(SchematWindykacji), Column = "SchematWindykacjiNotId")]
        public virtual SchematWindykacji SchematWindykacjiNot { get; set; }

        #endregion

        #region Collections Relation

        /// <summary>
        /// The numbers 0, 1 and 2 order the generated Bag, Key and OneToMany mapping elements and
        /// must stay in that sequence. Lazy loading defers the query until first access. Subselect
        /// fetching then loads this collection for every Kontrahenci returned by the same original
        /// query in one extra query. Cascade none means children are not saved or deleted with the
        /// parent.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientID", ForeignKey = "FK_AudytCheck_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(AudytCheck))]
        public virtual IList<AudytCheck> AudytCheck { get; set; }

        /// <summary>
        /// Each bag names the key column as it exists in its child table, so the spellings differ
        /// from bag to bag and must be copied exactly. A wrong name makes NHibernate query or
        /// update a column that does not exist.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KontrahentID", ForeignKey = "FK_AudytLogs_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(AudytLogs))]
        public virtual IList<AudytLogs> AudytLogs { get; set; }

        /// <summary>
        /// The bag is not marked inverse, so NHibernate updates ID_Kontrahent in the child table
        /// from this side when items are added to or removed from the list at flush.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahent", ForeignKey = "FK_DaneFaktury_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(DaneFaktury))]
        public virtual IList<DaneFaktury> DaneFaktur { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahent", ForeignKey = "FK_DaneFakturyWeb_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(DaneFakturyWeb))]
        public virtual IList<DaneFakturyWeb> DaneFakturWeb { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahent", ForeignKey = "FK_ErrorsLog_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(ErrorsLog))]
        public virtual IList<ErrorsLog> ErrorsLog { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "Id_Kontrahent", ForeignKey = "FK_ExchangeDoc_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(ExchangeDoc))]
        public virtual IList<ExchangeDoc> ExchangeDoc { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahent", ForeignKey = "FK_FakturyOnline_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(FakturyOnline))]
        public virtual IList<FakturyOnline> FakturyOnline { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "IDKlient", ForeignKey = "FK_KlientGrafik_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(KlientGrafik))]
        public virtual IList<KlientGrafik> KlientGrafik { get; set; }

        /// <summary>
        /// Key column KlientId in the GrafikKadry table; the property name GrafikiKard is
        /// independent of the column and table names used in the mapping.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_GrafikKadry_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(GrafikKadry))]
        public virtual IList<GrafikKadry> GrafikiKard { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahent", ForeignKey = "FK_KlientGus_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(KlientGus))]
        public virtual IList<KlientGus> KlientGus { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "Id_Kontrahent", ForeignKey = "FK_PlatnosciKnt_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(PlatnosciKnt))]
        public virtual IList<PlatnosciKnt> PlatnosciKnt { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahent", ForeignKey = "FK_PlikiKontrahenta_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(PlikiKontrahenta))]
        public virtual IList<PlikiKontrahenta> PlikiKontrahenta { get; set; }

        /// <summary>
        /// Key column here is ID_Kontrahenta, which is not the same column name as the
        /// ID_Kontrahent used by the neighbouring bags.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahenta", ForeignKey = "FK_PodatnikParametry_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(PodatnikParametry))]
        public virtual IList<PodatnikParametry> PodatnikParametry { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahent", ForeignKey = "FK_PotwierdzeniaOdbDok_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(PotwierdzeniaOdbDok))]
        public virtual IList<PotwierdzeniaOdbDok> PotwierdzeniaOdbDok { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontrahent", ForeignKey = "FK_RejestrCzynnosciKnt_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(RejestrCzynnosciKnt))]
        public virtual IList<RejestrCzynnosciKnt> RejestrCzynnosciKnt { get; set; }

        /// <summary>
        /// The key column is written ID_Kontahent and must match the RepositoryLog table exactly as
        /// spelled.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "ID_Kontahent", ForeignKey = "FK_RepositoryLog_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(RepositoryLog))]
        public virtual IList<RepositoryLog> RepositoryLog { get; set; }

        /// <summary>
        /// All-Delete-Orphan cascade: saving or deleting the client saves or deletes these logs. A
        /// log removed from this list is deleted at flush, so detaching an item from the list is
        /// not a way to keep the row.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "All-Delete-Orphan", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KontrahentId", ForeignKey = "FK_WinfykacjaLog_Id")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(WindykacjaLog))]
        public virtual IList<WindykacjaLog> WindykacjaLogs { get; set; }

        /// <summary>
        /// Same All-Delete-Orphan behaviour as WindykacjaLogs, sharing the KontrahentId key column
        /// name with it in a different child table.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "All-Delete-Orphan", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KontrahentId", ForeignKey = "FK_SchematWindFakturyFk_Id")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(SchematWindFakturaFk))]
        public virtual IList<SchematWindFakturaFk> FakturyWindykacja { get; set; }

        /// <summary>
        /// Third and last bag with All-Delete-Orphan. Tasks removed from the list are deleted, and
        /// deleting the client removes all of its tasks.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "All-Delete-Orphan", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KontrahentId", ForeignKey = "FK_KontaktyZadania_Kontrahent")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(KontaktZadanie))]
        public virtual IList<KontaktZadanie> KontaktyZadania { get; set; }

        /// <summary>
        /// Back to cascade none: caretaker rows must be saved and deleted through their own session
        /// calls, and deleting the client leaves them in place.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KontrahentId", ForeignKey = "FK_KlientOpiekun_Kontrahent")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(KlientOpiekun))]
        public virtual IList<KlientOpiekun> Opiekunowie { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_Notatka_Kontrahent")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(Notatka))]
        public virtual IList<Notatka> Notatki { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_RejestrPracy_Kontrahent")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(RejestrPracy))]
        public virtual IList<RejestrPracy> RejestrPracy { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_PodmiotPowiazany_Kontrahent")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(PodmiotPowiazany))]
        public virtual IList<PodmiotPowiazany> PodmiotyPowiazane { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_JpkFiles_Kontrahent")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(JpkFile))]
        public virtual IList<JpkFile> JpkFiles { get; set; }

        /// <summary>
        /// The ForeignKey value is only the constraint name emitted during schema generation; the
        /// join itself depends on the KlientId column and the Beneficjent class.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_BankAccount_BankTransaction")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(Beneficjent))]
        public virtual IList<Beneficjent> Beneficjenci { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_PlatnosciDodatkowe_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(PlatnoscDodatkowaKnt))]
        public virtual IList<PlatnoscDodatkowaKnt> PlatnosciDodatkowe { get; set; }

        /// <summary>
        /// Like the other KlientId bags from Notatki onward, this collection is loaded lazily,
        /// fetched by subselect and never cascaded.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_KlienciPlatnik_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(KlientPlatnik))]
        public virtual IList<KlientPlatnik> KlienciPlatnik { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_OsobyUpowaznioneAml_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(OsobaUpowaznionaAml))]
        public virtual IList<OsobaUpowaznionaAml> OsobyUpowaznioneAml { get; set; }

        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_KontaAml_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(KontoAml))]
        public virtual IList<KontoAml> KontaAml { get; set; }

        /// <summary>
        /// Exemptions are mapped without cascade, so adding one to this list of a loaded client
        /// still needs the ZusZwolnienie itself to be saved for the row to exist.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_ZusZwolnienia_Kontrahenci")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(ZusZwolnienie))]
        public virtual IList<ZusZwolnienie> ZusZwolnienia { get; set; }

        /// <summary>
        /// Last collection in the class; the constructor initializes it as well, so a newly created
        /// client has an empty list here rather than null.
        /// </summary>
        [NHibernate.Mapping.Attributes.Bag(0, Lazy = NHibernate.Mapping.Attributes.CollectionLazy.True, Cascade = "none", Fetch = NHibernate.Mapping.Attributes.CollectionFetchMode.Subselect)]
        [NHibernate.Mapping.Attributes.Key(1, Column = "KlientId", ForeignKey = "FK_Kontrahenci_TelteViaToDo")]
        [NHibernate.Mapping.Attributes.OneToMany(2, ClassType = typeof(TelteViaToDo))]
        public virtual IList<TelteViaToDo> TelteViaToDoList { get; set; }

        #endregion
    }
}
