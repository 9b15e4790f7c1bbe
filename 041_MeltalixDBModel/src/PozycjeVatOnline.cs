/*
 * Maps one item line in PozycjeVatOnline, joined to its FakturyOnline through ID_Fvat. Every
 * numeric field is nullable, so an item can be saved with any amount missing.
 */
using Common.Enums;
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "PozycjeVatOnline")]
	public class PozycjeVatOnline : EntityCore
	{
		[ManyToOne(ClassType = typeof(FakturyOnline), Column = "ID_Fvat")]
		public virtual FakturyOnline FakturyOnline { get; set; }
		[Property(Length = 300)]
		public virtual string NazwaTowaru { get; set; }
		[Property]
		public virtual decimal? Ilosc { get; set; }
		[Property(Length = 30)]
		public virtual string JednMiary { get; set; }
		[Property]
		public virtual decimal? CenaNetto { get; set; }
		[Property]
		public virtual decimal? CenaZakupu { get; set; }
		[Property]
		public virtual decimal? WartoscNetto { get; set; }
		[Property]
		public virtual decimal? WartoscVat { get; set; }
		/// <summary>
		/// The rate here is an enum, which NHibernate stores as its underlying integer by default.
		/// PozycjeFaktury stores its rate as a decimal instead.
		/// </summary>
		[Property]
		public virtual StawkaVatSymbol? StawkaVat { get; set; }
		[Property]
		public virtual decimal? WartoscBrutto { get; set; }
		[Property(Length = 100)]
		public virtual string PKWIU { get; set; }
	}
}
