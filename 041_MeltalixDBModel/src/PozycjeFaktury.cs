/*
 * Maps one line of PozycjeFaktury, joined to its DaneFaktury through IdFaktury, with the quantity,
 * unit prices, VAT rate and totals stored as non-nullable decimals.
 */
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "PozycjeFaktury")]
	public class PozycjeFaktury : EntityCore
	{
		[ManyToOne(ClassType = typeof(DaneFaktury), Column = "IdFaktury")]
		public virtual DaneFaktury Faktura { get; set; }
		[Property(Length = 250)]
		public virtual string Nazwa { get; set; }
		[Property(Length = 100)]
		public virtual string PKWIU { get; set; }
		[Property]
		public virtual decimal Ilosc { get; set; }
		/// <summary>
		/// No Length is given, so NHibernate falls back to its default string length of 255 for
		/// this column.
		/// </summary>
		[Property]
		public virtual string Jednostka { get; set; }
		[Property]
		public virtual decimal CenaJednostkowaNetto { get; set; }
		[Property]
		public virtual decimal CenaJednostkowaBrutto { get; set; }
		[Property]
		public virtual decimal StawkaVat { get; set; }
		/// <summary>
		/// Net, VAT and gross values are stored exactly as set; nothing here derives one from the
		/// others, so callers must keep them consistent.
		/// </summary>
		[Property]
		public virtual decimal WartoscVat { get; set; }
		[Property]
		public virtual decimal WartoscNetto { get; set; }
		[Property]
		public virtual decimal WartoscBrutto { get; set; }
		[Property(Length = 100)]
		public virtual string Kategoria { get; set; }
	}
}
