/*
 * Row in GrafikElementy for a KlientGrafik and a TypDeklaracji that tracks SMS, email and online
 * sending, each with a required flag and an optional date.
 */
using NHibernate.Mapping.Attributes;
using System;
using Common.Enums;

namespace Meltalix.DB.Model
{
    [Class(Table = "GrafikElementy")]
    public class GrafikElement : EntityCore
    {
        [ManyToOne(ClassType = typeof(KlientGrafik), Column = "KlientGrafikId")]
        public virtual KlientGrafik KlientGrafik { get; set; }

        [Property(NotNull = true)]
        public virtual TypDeklaracji TypDeklaracji { get; set; }

        [Property]
        public virtual DateTime? DataWyslaniaSMS { get; set; }
        [Property(NotNull = true)]
        public virtual Boolean WyslanoSMS { get; set; }


        [Property]
        public virtual DateTime? DataWyslaniaEmail { get; set; }
        [Property(NotNull = true)]
        public virtual Boolean WyslanoEmail { get; set; }

        [Property]
        public virtual DateTime? DataWyslaniaOnline { get; set; }
        [Property(NotNull = true)]
        public virtual Boolean WyslanoOnline { get; set; }

        /// <summary>
        /// A plain nullable int, not a mapped link to Users, so this mapping neither loads a user
        /// entity nor adds a foreign key.
        /// </summary>
        [Property]
        public virtual Int32? UserId { get; set; }
    }
}
