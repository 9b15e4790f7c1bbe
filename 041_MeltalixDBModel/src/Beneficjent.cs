/*
 * Maps a beneficiary to the Beneficjenci table: names, PESEL and NIP strings that start empty, the
 * date added, the person type, and an optional Kontrahenci client through KlientId.
 */
using System;
using Common.Enums;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
	[Class(Table = "Beneficjenci")]
	public class Beneficjent : EntityCore
	{
		[Property(Length = 100)]
		public virtual string Imie { get; set; } = string.Empty;
		[Property(Length = 100)]
		public virtual string Nazwisko { get; set; } = string.Empty;
		[Property(Length = 15)]
		public virtual string PESEL { get; set; } = string.Empty;
		[Property(Length = 15)]
		public virtual string NIPKontrahenta { get; set; } = string.Empty;
		[Property]
		public virtual DateTime DataDodania { get; set; }
		[Property]
		public virtual CRBRTypOsoby TypOsoby { get; set; }
		
		/// <summary>
		/// NotNull = false lets a beneficiary row exist without a client.
		/// </summary>
		[ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId", ForeignKey = "FK_Beneficjent_Kontrahent", NotNull = false)]
		public virtual Kontrahenci Klient { get; set; }
	}
}
