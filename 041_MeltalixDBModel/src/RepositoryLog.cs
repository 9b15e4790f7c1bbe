/*
 * Maps a RepositoryLog row that ties a Kontrahenci row, through column ID_Kontahent, to a required
 * ID_Online string, an ID_FK integer, a SendDate and a SendUser name.
 */
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "RepositoryLog")]
	public class RepositoryLog : EntityCore
	{
		[ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontahent")]
		public virtual Kontrahenci Kontrahenci { get; set; }
		[Property(Length = 100, NotNull = true)]
		public virtual string ID_Online { get; set; } = String.Empty;
		/// <summary>
		/// ID_FK is a plain integer, not an association, so NHibernate enforces no key on it.
		/// </summary>
		[Property(NotNull = true)]
		public virtual int ID_FK { get; set; }
		[Property(NotNull = true)]
		public virtual DateTime SendDate { get; set; }
		[Property(NotNull = true, Length = 50)]
		public virtual string SendUser { get; set; }
	}
}
