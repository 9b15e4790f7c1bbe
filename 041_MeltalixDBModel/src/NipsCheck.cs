/*
 * Maps one entry of the NipsCheck table: a 10-character NIP, the date it was checked and the
 * PlatnikVat flag from that check.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "NipsCheck")]
    public class NipsCheck : EntityCore
    {
        [Property(NotNull = true, Length =10)]
        public virtual string NIP { get; set; }
        [Property(NotNull =true)]
        public virtual DateTime DataSprawdzania { get; set; }
        [Property(NotNull =true)]
        public virtual bool PlatnikVat { get; set; }

        public NipsCheck()
        {
        }
    }
}
