/*
 * Maps one partner row in PodatnikWspolnicy, with personal, address and tax setting columns, each
 * nullable or limited in length. It is tied to its owning PodatnikParametry through
 * ID_PodatnikParametry, the same column the parent's list uses as its key, so the link set here
 * and membership in the parent's list describe one stored value.
 */
using Common.Enums;
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "PodatnikWspolnicy")]
	public class PodatnikWspolnicy : EntityCore
	{
		/// <summary>
		/// NHibernate needs a parameterless constructor to build instances when loading. This one
		/// sets nothing, so every member starts as null except PitUS, which starts as an empty
		/// string.
		/// </summary>
		public PodatnikWspolnicy()
		{

		}

		[ManyToOne(ClassType = typeof(PodatnikParametry), Column = "ID_PodatnikParametry")]
		public virtual PodatnikParametry PodatnikParametry { get; set; }
		[Property(Length = 100)]
		public virtual string Imie { get; set; }
		[Property(Length = 100)]
		public virtual string Nazwisko { get; set; }
		[Property(Length = 100)]
		public virtual string Nip { get; set; }
		[Property(Length = 100)]
		public virtual string Pesel { get; set; }
		[Property(Length = 100)]
		public virtual string Ulica { get; set; }
		[Property(Length = 100)]
		public virtual string Miejscowosc { get; set; }
		[Property(Length = 50)]
		public virtual string Panstwo { get; set; }
		[Property(Length = 50)]
		public virtual string Wojewodztwo { get; set; }
		[Property(Length = 10)]
		public virtual string NrDomu { get; set; }
		[Property(Length = 10)]
		public virtual string NrLokalu { get; set; }
		[Property(Length = 10)]
		public virtual string KodPocztowy { get; set; }
		[Property]
		public virtual SkalaPodatkowa? SkalaPodatek { get; set; }
		[Property]
		public virtual MetodaWplatyZaliczki? ZaliczkaMetoda { get; set; }
		[Property]
		public virtual decimal? ZaliczkaKwota { get; set; }
		[Property]
		public virtual PodatekDochodowy? PodatekDochodowyZasada { get; set; }
		[Property]
		public virtual RodzajKsiegi? RodzajKsiegi { get; set; }
		[Property(Length = 100)]
		public virtual string ZaliczkaUS { get; set; }
		[Property(Length = 150)]
		public virtual string PitUS { get; set; } = String.Empty;
		[Property]
		public virtual PitVatZasada? PitZasada { get; set; }
		[Property]
		public virtual RodzajZus? RodzajZus { get; set; }
	}
}
