/*
 * Maps a Rules row with Authority text, a Name, a Description and the list of Users rows whose
 * RoleID column points to it.
 */
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "Rules")]
	public class Rules : EntityCore
	{
		[Property(Length = 99999999)]
		public virtual string Authority { get; set; } = String.Empty;
		/// <summary>
		/// The list starts empty for new instances, and NHibernate swaps in its own collection when
		/// it loads a row.
		/// </summary>
		public Rules()
		{
			this.Users = new System.Collections.Generic.List<Users>();
		}
		[Property(Length = 30)]
		public virtual string Name { get; set; }
		[Property(Length = 100)]
		public virtual string Description { get; set; }
		/// <summary>
		/// With subselect fetch, the first access to one Users list loads the lists of every Rules
		/// row loaded by the same query in one extra query. Cascade none leaves saving and deleting
		/// Users to the caller.
		/// </summary>
		[Bag(0, Lazy = CollectionLazy.True, Fetch = CollectionFetchMode.Subselect, Cascade = "none")]
		[Key(1, Column = "RoleID", ForeignKey = "FK_Users_Rules")]
		[OneToMany(2, ClassType = typeof(Users))]
		public virtual System.Collections.Generic.IList<Users> Users { get; set; }
	}
}
