/*
 * Maps a PodmiotyPowiazane row holding a required NIP and Nazwa, a creation date and a Kontrahenci
 * row reached through KlientId.
 */
using Common.Enums;
using FluentNHibernate.Mapping;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
	[Class(0, Table = "PodmiotyPowiazane")]
	public class PodmiotPowiazany : EntityCore
	{
		/// <summary>
		/// The empty-string defaults let a new instance meet the NOT NULL constraints on NIP and
		/// Nazwa before they are set.
		/// </summary>
		[Property(NotNull = true, Length = 15)]
		public virtual string NIP { get; set; } = String.Empty;
		[Property(NotNull = true, Length = 300)]
		public virtual string Nazwa { get; set; } = String.Empty;

		[Property]
		public virtual DateTime DataUtworzenia { get; set; }
		[ManyToOne(ClassType = typeof(Kontrahenci), Column ="KlientId")]
		public virtual Kontrahenci Klient { get; set; }
	}
}
