/*
 * Maps one NHibernate entity to the PodatnikParametry table. It holds flags, enum choices, dates
 * and text columns, links to one Kontrahenci row through ID_Kontrahenta, and keeps a lazily loaded
 * list of PodatnikWspolnicy rows whose ID_PodatnikParametry column points back to this row.
 * Members are virtual so NHibernate can put proxies in their place for lazy loading.
 */
using Common.Enums;
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "PodatnikParametry")]
	public class PodatnikParametry : EntityCore
	{
		/// <summary>
		/// Only the three flags and CitUS get starting values. A new instance saved without changes
		/// writes false, false, false and an empty string, while the other properties, such as
		/// MalyPodatnik or VatUS, are written as NULL.
		/// </summary>
		[Property]
		public virtual bool? RaportGUS { get; set; } = false;
		[Property]
		public virtual bool? PFRON { get; set; } = false;
		[Property]
		public virtual bool? ZawieszenieDzialalnosci { get; set; } = false;
		[Property(Length = 150)]
		public virtual string CitUS { get; set; } = String.Empty;

		/// <summary>
		/// The list starts empty so partners can be added to a new, unsaved instance without a null
		/// check. When NHibernate loads a row, it replaces this list with its own collection.
		/// </summary>
		public PodatnikParametry()
		{
			this.PodatnikWspolnicy = new List<PodatnikWspolnicy>();
		}

		[ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahenta")]
		public virtual Kontrahenci Kontrahenci { get; set; }
		[Property]
		public virtual RodzajDzialalnosci? StatusPodatnika { get; set; }
		[Property]
		public virtual bool? MalyPodatnik { get; set; }
		[Property]
		public virtual PodatekDochodowy? PodatekZasada { get; set; }
		[Property]
		public virtual RodzajKsiegi? PodatekZasadaOgolne { get; set; }
		[Property(Length = 150)]
		public virtual string Pit4US { get; set; }
		[Property]
		public virtual PitVatZasada? VatZasada { get; set; }
		[Property(Length = 150)]
		public virtual string VatUS { get; set; }
		[Property]
		public virtual int? ZusZasada { get; set; }
		[Property]
		public virtual RodzajZus? RodzajZus { get; set; }
		[Property]
		public virtual int? FunduszEmeryturPomostowych { get; set; }
		[Property]
		public virtual int? StatusHistoryczny { get; set; }
		[Property]
		public virtual DateTime? DataAktualizacji { get; set; }
		[Property]
		public virtual DateTime? DataAktualnosci { get; set; }
		[Property]
		public virtual DateTime? DataRozpoczecia { get; set; }
		[Property]
		public virtual DateTime? DataZawieszaniaDzial { get; set; }
		[Property]
		public virtual SkalaPodatkowa? SkalaPodatkowa { get; set; }
		[Property]
		public virtual DateTime? DataWznowianiaDzial { get; set; }
		[Property(Length = 150)]
		public virtual string PitUS { get; set; }
		[Property]
		public virtual PitVatZasada? PitZasada { get; set; }
		[Property]
		public virtual RodzajZaliczki? RodzajZaliczki { get; set; }
		[Property(Length = 200)]
		public virtual string UrzadGminy { get; set; }
		[Property(Length = 200)]
		public virtual string NazwaEwidencji { get; set; }
		[Property(Length = 200)]
		public virtual string NumerEwidencji { get; set; }
		[Property(Length = 200)]
		public virtual string RodzajPkd { get; set; }
		[Property(Length = 200)]
		public virtual string PunktyProwadzeniaDzialalnosci { get; set; }
		[Property(Length = 200)]
		public virtual string KontoBankowe { get; set; }
		[Property]
		public virtual CzasWyplatyWynagr? CzasWyplatyWynagrodzenia { get; set; }
		/// <summary>
		/// Lazy loading defers the query until the list is first read, so a session must still be
		/// open at that point. Cascade none means that saving or deleting this entity does not save
		/// or delete the listed partners, so each one must be persisted on its own.
		/// </summary>
		[Bag(0, Lazy = CollectionLazy.True, Cascade = "none")]
		[Key(1, Column = "ID_PodatnikParametry", ForeignKey = "FK_PodatnikWspolnicy_PodatnikParametry")]
		[OneToMany(2, ClassType = typeof(PodatnikWspolnicy))]
		public virtual IList<PodatnikWspolnicy> PodatnikWspolnicy { get; set; }
	}
}
