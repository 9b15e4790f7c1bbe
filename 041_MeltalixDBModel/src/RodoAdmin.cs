/*
 * Maps a RodoAdmins row that pairs a Users row, reached through UserId, with a required RodoTypes
 * value.
 */
using Common.Enums;
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "RodoAdmins")]
	public class RodoAdmin : EntityCore
	{
		[ManyToOne(ClassType = typeof(Users), Column = "UserId")]
		public virtual Users User { get; set; }
		[Property(NotNull = true)]
		public virtual RodoTypes RodoType { get; set; }
	}
}
