/*
 * Maps one absence of a worker (PracownikID column) with start and end dates, a NieobecnoscPowod
 * value and an optional Opis of up to 500 characters.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "NieobecnosciPrac")]
    public class NieobecnosciPrac : EntityCore
    {
        [ManyToOne(ClassType = typeof(Users), Column = "PracownikID")]
        public virtual Users Pracownik { get; set; }
        [Property(NotNull =true)]
        public virtual DateTime StartDate { get; set; }
        [Property(NotNull = true)]
        public virtual DateTime EndDate { get; set; }   
        /// <summary>
        /// A non-nullable enum, so an unset Powod is saved as the enum's default value rather than
        /// failing.
        /// </summary>
        [Property(NotNull =true)]
        public virtual NieobecnoscPowod Powod { get; set; }
        [Property(Length = 500)]
        public virtual string Opis { get; set; } = string.Empty;

        public NieobecnosciPrac()
        {
        }
    }
}
