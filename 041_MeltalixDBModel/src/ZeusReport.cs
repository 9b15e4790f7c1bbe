/*
 * Maps table ZeusReport, a result record with a success flag, worker type, time, address,
 * PlatnikNazwa, ZestawNazwa and a message, the strings defaulting to empty.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "ZeusReport")]
    public class ZeusReport : EntityCore
    {
        [Property]
        public virtual bool Success { get; set; }

        [Property]
        public virtual ZeusWorkerType ZeusWorkerType { get; set; }

        /// <summary>
        /// Takes local time when the object is created, so a report saved without setting it
        /// records that moment.
        /// </summary>
        [Property]
        public virtual DateTime DataZdarzenia { get; set; } = DateTime.Now;

        [Property(Length = 100)]
        public virtual string EmailAdress { get; set; } = string.Empty;

        [Property(Length = 50)]
        public virtual string PlatnikNazwa { get; set; } = string.Empty;

        [Property(Length = 50)]
        public virtual string ZestawNazwa { get; set; } = string.Empty;

        [Property(Length = 1000)]
        public virtual string Message { get; set; } = string.Empty;
    }
}
