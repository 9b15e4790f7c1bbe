/*
 * Maps a bank account to the BankAccount table and links it to a client and to an API provider
 * with its login data. Bank is derived from the account number on the first read while it is
 * unset, then kept. The account's imports load as a lazy collection.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "BankAccount")]
    public class BankAccount : EntityCore
    {
        /// <summary>
        /// Backing field for Bank. BankEnum.none marks it as not yet known, which lets the getter
        /// try to derive it.
        /// </summary>
        private BankEnum _bank = BankEnum.none;

        [Property(Length = 100)]
        public virtual string Name { get; set; }

        [Property(Length = 50)]
        public virtual string Number { get; set; }

        [Property]
        public virtual BankEnum Bank { get {
                // Derives the bank only while it is unset and Number has more than 10 characters.
                // Spaces are removed and characters 2 to 5 are parsed as an integer, e.g. "12 1020
                // 3040 ..." becomes "121020..." and yields 1020, which is cast straight to
                // BankEnum.
                if (_bank == BankEnum.none 
                        && Number != null && Number.Length > 10
                        && int.TryParse(Number.Replace(" ", "").Substring(2, 4), out int a))
                {
                    // The derived value is cached, so later changes to Number leave Bank as it is
                    // unless it is set back to none.
                    _bank = (BankEnum)a;
                }
                return _bank;
            } set
            {
                _bank = value;
            }
        }

        [Property(Length = 3)]
        public virtual string Currency { get; set; }

        [Property(Length = 20)]
        public virtual string MethodeAuth { get; set; }

        [ManyToOne(Column = "ProviderId",
            ClassType = typeof(BankAccountProvider),
            ForeignKey = "FK_BankAccountProvider_BankAccount")]
        public virtual BankAccountProvider Provider { get; set; }

        [Property]
        public virtual string ProviderLogin { get; set; }

        [Property]
        public virtual string ProviderPassword { get; set; }

        [ManyToOne(Column = "KontrahentId", ClassType = typeof(Kontrahenci),
            ForeignKey ="FK_Kontrahenci_BankAccount")]
        public virtual Kontrahenci Kontrahent { get; set; }


        [Property]
        public virtual DateTime CreatedOn { get; set; }

        [Property]
        public virtual bool Active { get; set; }

        [Property]
        public virtual DateTime? ModifiedOn { get; set; }

        [Property]
        public virtual DateTime? LastGetTransaction { get; set; }

        /// <summary>
        /// The AccountId column on the BankImport table points back to this account. Cascade
        /// none means saving or deleting an account never saves or deletes its imports, and they
        /// load lazily.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
        [Key(1, Column = "AccountId", ForeignKey = "FK_BankAccount_BankImport")]
        [OneToMany(2,ClassType = typeof(BankImport))]
        public virtual IList<BankImport> Import { get; set; }

    }
}
