/*
 * Maps a SchematWindFakturaFk row that ties the string key FakturaIdFk to a Kontrahenci row and a
 * SchematWindykacji row. It also stores NumerFaktury, the remaining amount, issue and due dates,
 * StatusFaktury, TypDokumentu and LastEtapWindykacjiId.
 */
using Common.Enums;
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "SchematWindFakturaFk")]
	public class SchematWindFakturaFk : EntityCore
	{
		/// <summary>
		/// This column is required and indexed, so lookups by FakturaIdFk need not scan the whole
		/// table. The index is not declared unique, so duplicate values are possible.
		/// </summary>
		[Property(NotNull = true, Length = 200, Index = "SchematWindFakturaFk_FakturaIdFk_index")]
		public virtual string FakturaIdFk { get; set; }
		[Property(Length = 200)]
		public virtual string ZdarzenieIdFk { get; set; }
		[Property(NotNull = true, Length = 300)]
		public virtual string NumerFaktury { get; set; }
		[Property]
		public virtual decimal PozostaloKwota { get; set; }
		[Property]
		public virtual DateTime DataWystawienia { get; set; }
		[Property]
		public virtual DateTime TerminPlatnosci { get; set; }
		[Property]
		public virtual StatusFaktury StatusFaktury { get; set; }
		/// <summary>
		/// This is a plain nullable integer, not an association, so NULL is allowed and no foreign
		/// key is enforced.
		/// </summary>
		[Property]
		public virtual int? LastEtapWindykacjiId { get; set; }
		[ManyToOne(ClassType = typeof(Kontrahenci), Column = "KontrahentId")]
		public virtual Kontrahenci Kontrahent { get; set; }
		[ManyToOne(ClassType = typeof(SchematWindykacji), Column = "SchematWindykacjiId")]
		public virtual SchematWindykacji SchematWindykacji { get; set; }
		[Property]
		public virtual DokumentTyp TypDokumentu { get; set; }
	}
}
