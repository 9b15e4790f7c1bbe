/*
 * Maps a RejestrPracy row that links a Kontrahenci row and a Users row to a required Start, Stop,
 * CzasTrwaniaMin and Opis.
 */
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "RejestrPracy")]
	public class RejestrPracy : EntityCore
	{
		[ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
		public virtual Kontrahenci Kontrahenci { get; set; }
		[ManyToOne(ClassType = typeof(Users), Column = "ID_User")]
		public virtual Users Users { get; set; }
		[Property(NotNull = true)]
		public virtual DateTime Start { get; set; }
		[Property(NotNull = true)]
		public virtual DateTime Stop { get; set; }
		[Property(NotNull = true)]
		public virtual int CzasTrwaniaMin { get; set; }
		/// <summary>
		/// The empty default meets NOT NULL for an entry with no description, and the large Length
		/// allows long text.
		/// </summary>
		[Property(NotNull = true, Length = 99999)]
		public virtual string Opis { get; set; } = String.Empty;
	}
}
