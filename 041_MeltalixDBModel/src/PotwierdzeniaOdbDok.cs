/*
 * Maps a PotwierdzeniaOdbDok row that ties a Kontrahenci row and a Users row to a required
 * DataOdbioru, a seven-character RokMiesiac, a Kompletne flag, an Ilosc count, the Uzupelnienie
 * fields and free-text notes.
 */
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "PotwierdzeniaOdbDok")]
	public class PotwierdzeniaOdbDok : EntityCore
	{
		[ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
		public virtual Kontrahenci Kontrahenci { get; set; }
		[ManyToOne(ClassType = typeof(Users), Column = "ID_User")]
		public virtual Users Users { get; set; }
		[Property(NotNull = true)]
		public virtual DateTime DataOdbioru { get; set; }
		[Property(NotNull = true, Length = 7)]
		public virtual string RokMiesiac { get; set; }
		[Property(NotNull = true)]
		public virtual bool Kompletne { get; set; }
		[Property(NotNull = true)]
		public virtual int Ilosc { get; set; }
		[Property]
		public virtual bool Uzupelnienie { get; set; }
		[Property]
		public virtual int UzupelnienieCount { get; set; }
		/// <summary>
		/// Starts empty, so a new row writes an empty string rather than NULL into this nullable
		/// column unless the caller assigns null.
		/// </summary>
		[Property(Length = 1000)]
		public virtual string Uwagi { get; set; } = String.Empty;
	}
}
