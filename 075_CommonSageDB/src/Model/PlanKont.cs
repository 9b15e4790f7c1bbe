/*
 * Maps one chart-of-accounts entry from PlanKont and adds two unmapped helpers for walking its
 * analytic levels. LastPoziom returns Analit as the deepest level, and TypPoziomu returns the Typ
 * column for a given level. A caller can therefore loop i from 1 to LastPoziom() and read
 * TypPoziomu(i) alongside the matching Wart column. The helpers are virtual because NHibernate
 * proxies need every public member to be overridable.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Konto planu kont: syntetyka, wartości poziomów analityki (Wart1..5) i ich rodzaje elementów (Typ1..5).
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "PlanKont")]
    public class PlanKont
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Skrot { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Nazwa { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Syntet { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Analit { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Listek { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Wart1 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Wart2 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Wart3 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Wart4 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Wart5 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typ1 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typ2 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typ3 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typ4 { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Typ5 { get; set; }

        /// <summary>
        /// Numer ostatniego poziomu analityki konta (0: samo konto syntetyczne).
        /// </summary>
        public virtual int LastPoziom()
        {
            // There is no bounds check: with Analit above 5, a 1..LastPoziom() loop asks
            // TypPoziomu for levels that it answers with 0.
            return Analit;
        }

        /// <summary>
        /// Rodzaj elementu słownika na poziomie analityki 1..5; 0 poza nimi.
        /// </summary>
        public virtual int TypPoziomu(int poziom)
        {
            // For example, TypPoziomu(3) returns Typ3, while 0, 6 or a negative level falls to
            // default and returns 0, which a caller cannot tell apart from a stored Typ of 0.
            switch (poziom)
            {
                case 1: return Typ1;
                case 2: return Typ2;
                case 3: return Typ3;
                case 4: return Typ4;
                case 5: return Typ5;
                default: return 0;
            }
        }
    }
}
