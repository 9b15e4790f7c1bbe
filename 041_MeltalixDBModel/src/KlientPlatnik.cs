/*
 * Maps the KlienciPlatnik table: a Kontrahenci client, an integer PlatnikId, two
 * ZeusSzablonWiadomosci references and several short strings, plus a lazily loaded bag of PlikKedu
 * rows keyed by KlientPlatnikId.
 */
using NHibernate.Mapping.Attributes;
using System.Collections.Generic;

namespace Meltalix.DB.Model
{
    [Class(Table = "KlienciPlatnik")]
	public class KlientPlatnik : EntityCore
	{
		public KlientPlatnik() : base()
		{
			// An empty list lets a new instance take PlikKedu entries before it is saved.
			PlikiKedu = new List<PlikKedu>();
		}

		[ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId")]
		public virtual Kontrahenci Klient { get; set; }

		[Property(NotNull = true)]
		public virtual int PlatnikId { get; set; }

		/// <summary>
		/// Both templates point at ZeusSzablonWiadomosci through separate columns and neither is
		/// NotNull, so either may be absent.
		/// </summary>
		[ManyToOne(ClassType = typeof(ZeusSzablonWiadomosci), Column = "SzablonEmailEd")]
		public virtual ZeusSzablonWiadomosci SzablonEmail { get; set; }

		[ManyToOne(ClassType = typeof(ZeusSzablonWiadomosci), Column = "SzablonSmsId")]
		public virtual ZeusSzablonWiadomosci SzablonSMS { get; set; }

		/// <summary>
		/// Subselect fetch means that when one KlientPlatnik's bag is first read, NHibernate loads
		/// the bags of every KlientPlatnik returned by the same query in one extra query.
		/// </summary>
		[Bag(0, Cascade = "none", Lazy = CollectionLazy.True, Fetch = CollectionFetchMode.Subselect), Key(1, Column = "KlientPlatnikId", ForeignKey = "FK_PlikiKedu_KlientPlatnik"), OneToMany(2, ClassType = typeof(PlikKedu))]
        public virtual IList<PlikKedu> PlikiKedu { get; set; }

        /// <summary>
        /// These strings start empty, so a new instance writes empty strings rather than nulls
        /// unless changed.
        /// </summary>
        [Property(Length = 100)]
        public virtual string PlatnikSkrot { get; set; } = string.Empty;

	    [Property(Length = 100)]
		public virtual string FriendlyName { get; set; } = string.Empty;

        [Property(Length = 20)]
		public virtual string NIP { get; set; } = string.Empty;

        [Property(Length = 15)]
        public virtual string PESEL { get; set; } = string.Empty;

        [Property(Length = 40)]
        public virtual string MikrorachunekZUS { get; set; } = string.Empty;
  	}
}
