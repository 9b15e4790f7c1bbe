/*
 * Maps table WindykacjaMessages: a sent message's date, text, recipients, subject and type, plus
 * the WindykacjaLog rows that point to it through MessageId.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "WindykacjaMessages")]
    public class WindykacjaMessage : EntityCore
    {
        public WindykacjaMessage()
        {
            // A new message starts with an empty log list so entries can be added before saving.
            this.WindykacjaLog = new List<WindykacjaLog>();
        }

        [Property(NotNull = true)]
        public virtual System.DateTime DataWysylki { get; set; }

        [Property(NotNull = true, Length = 9999999)]
        public virtual string TrescWiadomosci { get; set; }

        [Property]
        public virtual List<string> Odbiorcy { get; set; }

        [Property(NotNull = true, Length = 300)]
        public virtual string Temat { get; set; }

        [Property(NotNull = true)]
        public virtual MessageTyp TypWiadomosci { get; set; }

        /// <summary>
        /// The numbers 0 to 2 order the bag, key and one-to-many elements in the generated mapping;
        /// the list loads on first access, and All-Delete-Orphan saves and deletes log rows with
        /// the message and deletes a row removed from the list.
        /// </summary>
        [Bag(0, Lazy = CollectionLazy.True, Cascade = "All-Delete-Orphan")]
        [Key(1, Column = "MessageId", ForeignKey = "FK_MessageWindykacjaLog_Id")]
        [OneToMany(2, ClassType = typeof(WindykacjaLog))]
        public virtual IList<WindykacjaLog> WindykacjaLog { get; set; }
    }
}
