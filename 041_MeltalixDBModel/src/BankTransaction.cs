/*
 * Maps one bank transaction row: dates, amount, running balance, partner details, description and
 * the bank's reference, linked to a BankAccount and to the BankImport that brought it in. Helper
 * methods cut the partner account number into parts and give a credit/debit sign. Warning and
 * Saved carry no mapping attribute and live only in memory.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "BankTransaction")]
    public class BankTransaction : EntityCore
    {
        [ManyToOne(ClassType = typeof(BankAccount), Column = "AccountId")]
        public virtual BankAccount Account { get; set; }
        [Property]
        public virtual DateTime? OperationDate { get; set; }
        [Property]
        public virtual DateTime BookingDate { get; set; }
        [Property]
        public virtual int SortOrder { get; set; }
        [Property]
        public virtual decimal Amount { get; set; }
        [Property]
        public virtual decimal? Balance { get; set; }
        [Property(Length = 100)]
        public virtual string Typ { get; set; }
        [Property]
        public virtual string PartnerName { get; set; }
        [Property]
        public virtual string PartnerAddress { get; set; }
        [Property]
        public virtual string PartnerAccountNo { get; set; }
        [Property(Length = 999999999)]
        public virtual string Description { get; set; }
        [Property]
        public virtual string Note { get; set; }
        /// <summary>
        /// Referencja z banku
        /// </summary>
        [Property(Unique = true)]
        public virtual string RefNumber { get; set; }
        /// <summary>
        /// Uses column BankImportId, the same column that keys BankImport.Transakcje, so both sides
        /// describe one relation.
        /// </summary>
        [ManyToOne(ClassType = typeof(BankImport), Column = "BankImportId", ForeignKey = "FK_BankImport_BankTransaction")]
        public virtual BankImport GroupImport { get; set; }
        
        [Property]
        public virtual int? ZapisKBId { get; set; }       

        /// <summary>
        /// Returns the 16 characters from offset 10 when PartnerAccountNo has at least 26
        /// characters, otherwise an empty string. For a 26-character number that is its last 16
        /// characters.
        /// </summary>
        public virtual string NrRahunkuKontrahenta()
        {
            if (PartnerAccountNo != null && PartnerAccountNo.Length >= 26)
                return PartnerAccountNo.Substring(10, 16);
            else
                return "";
        }

        /// <summary>
        /// Returns the 8 characters from offset 2 once PartnerAccountNo is longer than 20
        /// characters. A 21- to 25-character value therefore gets this part while
        /// NrRahunkuKontrahenta still returns empty.
        /// </summary>
        public virtual string NrBankuKontrahenta()
        {
            if (PartnerAccountNo != null && PartnerAccountNo.Length > 20)
                return PartnerAccountNo.Substring(2, 8);
            else
                return "";
        }

        /// <summary>
        /// A positive Amount gives 'C'; zero and negative amounts both give 'D'.
        /// </summary>
        public virtual char ZnakOperacji()
        {
            if (Amount > 0)
            {
                return 'C';
            }
            else
            {
                return 'D';
            }
        }
        /// <summary>
        /// Has no mapping attribute, so it is not stored.
        /// </summary>
        public virtual bool Warning { get; set; }
        /// <summary>
        /// True only when the inherited ID is above zero; not stored.
        /// </summary>
        public virtual bool Saved
        {
            get { return this.ID > 0; }
        }

        public override string ToString()
        {
            return $"{BookingDate}-{Amount}-{Typ}-{PartnerName}-{Description}";
        }
    }
}
