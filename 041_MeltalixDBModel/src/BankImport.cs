/*
 * Maps one imported bank statement to the BankImport table: the account, the covered period,
 * opening and closing balances, statement number, currency and the user who ran the import.
 * Imported BankTransaction rows hang off Transakcje and the statement data off DaneWyciag. Both
 * cascade all-delete-orphan, so deleting an import deletes them too. BankName fills in a bank code
 * from AccountNr when it is read.
 */
using System;
using System.Collections.Generic;
using Common.Enums;
using NHibernate.Mapping.Attributes;

using Common.Functions;

namespace Meltalix.DB.Model
{
    [Class(Table = "BankImport")]
    public class BankImport : EntityCore
    {
        [ManyToOne(ClassType = typeof(BankAccount), Column = "AccountId", ForeignKey = "FK_BankAccount_Account")]
        public virtual BankAccount Account { get; set; }

        [Property]
        public virtual DateTime? CreatedOn { get; set; }
        
        [Property]
        public virtual DateTime? PeriodFrom { get; set; }
        
        [Property]
        public virtual DateTime? PeriodTo { get; set; }
        
        [Property]
        public virtual decimal SaldoKoncowe { get; set; }
        
        [Property]
        public virtual decimal SaldoPoczatkowe { get; set; }
        
        [Property(Length = 100)]
        public virtual string NrWyciagu { get; set; }
        [Property(Length = 100)]
        public virtual string AccountNr { get; set; } = string.Empty;
        
        [Property(Length = 3)]
        public virtual string Currency { get; set; } = string.Empty;     
        
        [Property]
        public virtual bool ImportFk { get; set; }
        
        /// <summary>
        /// Backing field for BankName. The getter may overwrite it with the value parsed from
        /// AccountNr, so later reads return that cached result without parsing again.
        /// </summary>
        private BankEnum? _bank;
       [Property]
        public virtual BankEnum? BankName 
        { 
            get
            {
                // Only when the stored value is 0 and AccountNr has more than 10 characters: takes
                // the four characters at offset 2 after removing spaces and uses them as the enum
                // value. A null value or a null AccountNr is left alone.
                if(_bank == 0 && AccountNr != null && AccountNr.Length > 10  && int.TryParse(AccountNr.Replace(" ", "").Substring(2, 4), out int paramBank))
                {
                    // For AccountNr "12 3456 7890 1234" the spaces go, leaving "1234567890...",
                    // and Substring(2, 4) gives "3456", which is stored as enum value 3456.
                    _bank = (BankEnum)paramBank;
                }
                return _bank;
            }
            set
            {
                _bank = value;
            }
        }
        [ManyToOne(ClassType = typeof(Users), Column = "PersonImportId", ForeignKey = "FK_Users_BankImport")]
        public virtual Users PersonImport { get; set; }

        /// <summary>
        /// Joined through DaneWyciag.BankImportId rather than through a column on this table; proxy
        /// laziness defers loading it until first access.
        /// </summary>
        [OneToOne(Cascade = "all-delete-orphan", ForeignKey = "FK_DaneWyciag_BankImport", PropertyRef = "BankImportId", Lazy = Laziness.Proxy)]
        public virtual DaneWyciag DaneWyciag { get; set; }

        /// <summary>
        /// Keyed on BankImportId in BankTransaction, the same column as
        /// BankTransaction.GroupImport. It is loaded on first access, and transactions removed from
        /// the list are deleted.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "All-Delete-Orphan")]
        [Key(1, Column = "BankImportId", ForeignKey = "FK_BankTransaction_BankImport")]
        [OneToMany(2, ClassType = typeof(BankTransaction))]
        public virtual IList<BankTransaction> Transakcje { get; set; }
    }
}
