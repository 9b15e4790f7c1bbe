/*
 * Maps a RejestrCzynnosciKnt row that links a Kontrahenci, a Users and a Cennik row to a Start, an
 * optional Stop, a CzasTrwania, an Okres and a Wartosc.
 */
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "RejestrCzynnosciKnt")]
	public class RejestrCzynnosciKnt : EntityCore
	{
		[ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
		public virtual Kontrahenci Kontrahenci { get; set; }
		[ManyToOne(ClassType = typeof(Users), Column = "ID_User")]
		public virtual Users Users { get; set; }
		[ManyToOne(ClassType = typeof(Cennik), Column = "ID_Cennik")]
		public virtual Cennik Cennik { get; set; }
		[Property(NotNull = true)]
		public virtual DateTime Start { get; set; }
		/// <summary>
		/// Stop may be NULL while CzasTrwania and Wartosc are required, and nothing here computes
		/// them from Start and Stop, so callers must set all of them.
		/// </summary>
		[Property]
		public virtual DateTime? Stop { get; set; }
		[Property(NotNull = true)]
		public virtual int CzasTrwania { get; set; }
		[Property(NotNull = true)]
		public virtual DateTime Okres { get; set; }
		[Property(NotNull = true)]
		public virtual decimal Wartosc { get; set; }
	}
}
