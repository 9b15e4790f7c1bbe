/*
 * Maps an application user with a role, login fields, contact data and flags, and with lazy lists
 * of the many tables that refer to the user. Every collection has cascade none, so saving or
 * deleting a user never writes its related rows. Each child must be saved separately, and rows
 * still pointing to a user block its delete through the foreign keys. Each Key column names the
 * foreign key column in the child's table, so the same child type can appear twice through
 * different columns.
 */
using NHibernate.Mapping.Attributes;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "Users")]
    public class Users : EntityCore
    {
        /// <summary>
        /// The RoleID column links to Rules. It is nullable, so a user may have no role.
        /// </summary>
        [ManyToOne(Column = "RoleID", ClassType = typeof(Rules))]
        public virtual Rules Rules { get; set; }

        [Property(Length = 30)]
        public virtual string Name { get; set; }

        [Property(Length = 50)]
        public virtual string Password { get; set; }

        [Property(Length = 100)]
        public virtual string Description { get; set; }

        [Property]
        public virtual bool IsLocked { get; set; }

        [Property(Length = 100)]
        public virtual string Podpowiedz { get; set; }

        [Property(Length = 60)]
        public virtual string ImieNazwisko { get; set; }

        [Property(Length = 50)]
        public virtual string Stanowisko { get; set; }

        [Property(Length = 100)]
        public virtual string UserFK { get; set; }

        /// <summary>
        /// EvaUser starts as an empty string, unlike the other text fields, which stay null until
        /// they are set.
        /// </summary>
        [Property(Length = 100)]
        public virtual string EvaUser { get; set; } = string.Empty;

        [Property(Length = 200)]
        public virtual string Email { get; set; }

        [Property(Length = 50)]
        public virtual string Telefon { get; set; }

        [Property]
        public virtual bool ShowDashboard { get; set; }

        [Property]
        public virtual bool CanEODAdd { get; set; }

        /// <summary>
        /// In AudytCheck the link to the user is the Sprawdzil column. The property name and the
        /// column name differ in several bags below as well.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "Sprawdzil", ForeignKey = "FK_AudytCheck_Users")]
        [OneToMany(2, ClassType = typeof(AudytCheck))]
        public virtual IList<AudytCheck> AudytCheck { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "UserId", ForeignKey = "FK_EmilMessage_Users")]
        [OneToMany(2, ClassType = typeof(EmailMessage))]
        public virtual IList<EmailMessage> EmailMessage { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "CheckUser", ForeignKey = "FK_ErrorsLog_Users")]
        [OneToMany(2, ClassType = typeof(ErrorsLog))]
        public virtual IList<ErrorsLog> ErrorsLog { get; set; }

        /// <summary>
        /// Kontrahenci here follows UserID. KontrahenciKadry below follows KadryUserId, so one
        /// client can appear in both lists for different users.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "UserID", ForeignKey = "FK_Kontrahenci_Users")]
        [OneToMany(2, ClassType = typeof(Kontrahenci))]
        public virtual IList<Kontrahenci> Kontrahenci { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "IdUser", ForeignKey = "FK_LoginApp_Users")]
        [OneToMany(2, ClassType = typeof(LoginApp))]
        public virtual IList<LoginApp> LoginApp { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "PracownikID", ForeignKey = "FK_NieobecnosciPrac_Users")]
        [OneToMany(2, ClassType = typeof(NieobecnosciPrac))]
        public virtual IList<NieobecnosciPrac> NieobecnosciPrac { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "ID_User", ForeignKey = "FK_PotwierdzeniaOdbDok_Users")]
        [OneToMany(2, ClassType = typeof(PotwierdzeniaOdbDok))]
        public virtual IList<PotwierdzeniaOdbDok> PotwierdzeniaOdbDok { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "ID_User", ForeignKey = "FK_RejestrCzynnosciKnt_Users")]
        [OneToMany(2, ClassType = typeof(RejestrCzynnosciKnt))]
        public virtual IList<RejestrCzynnosciKnt> RejestrCzynnosciKnt { get; set; }

        /// <summary>
        /// UserID is also the column used by UserConfig.Users. This bag is not inverse, so
        /// NHibernate may also write that column from this side when the list changes.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "UserID", ForeignKey = "FK_UserConfig_Users")]
        [OneToMany(2, ClassType = typeof(UserConfig))]
        public virtual IList<UserConfig> UserConfig { get; set; }

        /// <summary>
        /// These are the UserMessage join rows, not the messages themselves. To reach a Message, go
        /// through each row's Message property.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "Id_User", ForeignKey = "FK_UserMessage_Users")]
        [OneToMany(2, ClassType = typeof(UserMessage))]
        public virtual IList<UserMessage> UserMessage { get; set; }

        /// <summary>
        /// The scanned invoices are found through the OsobaSkanujaca column of DaneFaktury.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "OsobaSkanujaca", ForeignKey = "FK_DaneFaktury_Users")]
        [OneToMany(2, ClassType = typeof(DaneFaktury))]
        public virtual IList<DaneFaktury> ZeskanowaneFaktury { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "KadryUserId", ForeignKey = "FK_Kontrahenci_UserKadry")]
        [OneToMany(2, ClassType = typeof(Kontrahenci))]
        public virtual IList<Kontrahenci> KontrahenciKadry { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "UserId", ForeignKey = "FK_WynagrodzeniePrac_Users")]
        [OneToMany(2, ClassType = typeof(WynagrodzeniePrac))]
        public virtual IList<WynagrodzeniePrac> WynagrodzeniaPrac { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "UserId", ForeignKey = "FK_KlientOpiekun_Users")]
        [OneToMany(2, ClassType = typeof(KlientOpiekun))]
        public virtual IList<KlientOpiekun> KlienciOpiekun { get; set; }

        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "UserId", ForeignKey = "FK_RejestrPracy_Users")]
        [OneToMany(2, ClassType = typeof(RejestrPracy))]
        public virtual IList<RejestrPracy> RejestrPracy { get; set; }

        /// <summary>
        /// Creates all fifteen lists empty, so a new user can be handled without null checks.
        /// Loaded users get NHibernate's lazy collections in place of these lists.
        /// </summary>
        public Users()
        {
            AudytCheck = new List<AudytCheck>();
            EmailMessage = new List<EmailMessage>();
            ErrorsLog = new List<ErrorsLog>();
            Kontrahenci = new List<Kontrahenci>();
            LoginApp = new List<LoginApp>();
            NieobecnosciPrac = new List<NieobecnosciPrac>();
            PotwierdzeniaOdbDok = new List<PotwierdzeniaOdbDok>();
            RejestrCzynnosciKnt = new List<RejestrCzynnosciKnt>();
            UserConfig = new List<UserConfig>();
            UserMessage = new List<UserMessage>();
            ZeskanowaneFaktury = new List<DaneFaktury>();
            KontrahenciKadry = new List<Kontrahenci>();
            WynagrodzeniaPrac = new List<WynagrodzeniePrac>();
            KlienciOpiekun = new List<KlientOpiekun>();
            RejestrPracy = new List<RejestrPracy>();
        }
    }
}
