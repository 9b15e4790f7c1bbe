/*
 * Maps the ZUSRCA table as an NHibernate entity with explicit column names. It holds numbered form
 * fields keyed by a document id, a required Platnik reference, and a lazily loaded list of
 * UbezpZusrca rows that point back to it through ID_DOK_NAD. STATUSWR and STATUSPT start as "0"
 * and "N" on new instances. The constructor creates an empty child list, so rows can be added
 * before the entity is ever saved.
 */
#pragma warning disable 1591

using System;
using NHibernate.Mapping.Attributes;
using Platnik.DB.Entities;
using System.Collections.Generic;

namespace Platnik.DB.Entities
{
	
	
	/// <summary>
	/// Class ZusRCA
	/// </summary>
	[Class(Table="ZUSRCA",RowId="")]
	public class ZusRCA
	{

		#region Properties

		/// <summary>
		/// No Generator is declared, unlike Dokument's identity key, so NHibernate uses an assigned
		/// id and the caller must set it before saving. The column name ID_DOKUMENT matches
		/// Dokument's key column.
		/// </summary>
		[Id(Name = "IdDokument", Column = "ID_DOKUMENT")]
		public virtual int IdDokument
		{
			get; set;
		}

		/// <summary>
		/// Loaded as a Platnik entity through the ID_PLATNIK foreign key; the mapping marks it
		/// not-null.
		/// </summary>
		[ManyToOne(ClassType = typeof(Platnik), Column = "ID_PLATNIK", NotNull = true)] 
		public virtual Platnik   Platnik
		{
			get; set;
		}

		[Property( Column="I_1_1IDRAPS" , Length= 2)] 
		public virtual string    I11Idraps
		{
			get; set;
		}

		[Property( Column="I_1_2OKRROZL" , Length= 6)] 
		public virtual string    I12Okrrozl
		{
			get; set;
		}

		[Property( Column="I_2_NRKARTKI_RCA" )] 
		public virtual double?   I2NrkartkiRca
		{
			get; set;
		}

		[Property( Column="I_3_SKWNASTR_1_9" )] 
		public virtual double?   I3Skwnastr19
		{
			get; set;
		}

		[Property( Column="I_4_SKWNASTR_2_9" )] 
		public virtual double?   I4Skwnastr29
		{
			get; set;
		}

		[Property( Column="II_1_NIP" , Length= 10)] 
		public virtual string    Ii1Nip
		{
			get; set;
		}

		[Property( Column="II_2_REGON" , Length= 14)] 
		public virtual string    Ii2Regon
		{
			get; set;
		}

		[Property( Column="II_3_PESEL" , Length= 11)] 
		public virtual string    Ii3Pesel
		{
			get; set;
		}

		[Property( Column="II_4_RODZDOK" , Length= 1)] 
		public virtual string    Ii4Rodzdok
		{
			get; set;
		}

		[Property( Column="II_5_SERIANRDOK" , Length= 9)] 
		public virtual string    Ii5Serianrdok
		{
			get; set;
		}

		[Property( Column="II_6_NAZWASKR" , Length= 31)] 
		public virtual string    Ii6Nazwaskr
		{
			get; set;
		}

		[Property( Column="II_7_NAZWISKO" , Length= 31)] 
		public virtual string    Ii7Nazwisko
		{
			get; set;
		}

		[Property( Column="II_8_IMIEPIERW" , Length= 22)] 
		public virtual string    Ii8Imiepierw
		{
			get; set;
		}

		[Property( Column="II_9_DATAURODZ")] 
		public virtual DateTime? Ii9Dataurodz
		{
			get; set;
		}

		[Property( Column="VII_1_DATAWYPEL")] 
		public virtual DateTime? Vii1Datawypel
		{
			get; set;
		}

		[Property( Column="INSERTTMP")] 
		public virtual int       Inserttmp
		{
			get; set;
		}

		[Property( Column="ZN_KOR" , Length= 1)] 
		public virtual string    ZnKor
		{
			get; set;
		}

		[Property( Column="ZN_KONW" , Length= 1)] 
		public virtual string    ZnKonw
		{
			get; set;
		}

		[Property( Column="SERIA")] 
		public virtual int       Seria
		{
			get; set;
		}

		/// <summary>
		/// Non-nullable int here, while Dokument maps L_POZYCJI as int?.
		/// </summary>
		[Property( Column="L_POZYCJI") ] 
		public virtual int       LPozycji
		{
			get; set;
		}

		[Property( Column="STATUSZUS" , Length= 1)] 
		public virtual string    Statuszus
		{
			get; set;
		}

		[Property( Column="STATUS_KONTROLI" , Length= 1)] 
		public virtual string    StatusKontroli
		{
			get; set;
		}

		[Property( Column="ID_PL_ZUS_STATUS" , Length= 1)] 
		public virtual string    IdPlZusStatus
		{
			get; set;
		}


		/// <summary>
		/// New instances start with "0" here and "N" in Statuspt; values read from a row replace
		/// them.
		/// </summary>
		[Property( Column="STATUSWR" , Length= 1)] 
		public virtual string    Statuswr
		{
			get; set;
		} = "0";

		[Property( Column="STATUSPT" , Length= 1)] 
		public virtual string    Statuspt
		{
			get; set;
		} = "N";



		#endregion

		#region Assosiations

		/// <summary>
		/// Children are the UbezpZusrca rows whose ID_DOK_NAD equals this IdDokument. The list
		/// loads on first access, and subselect fetching loads the lists of every ZusRCA from the
		/// same query in one extra statement. With cascade none, saving or deleting this entity
		/// leaves the children untouched. The numbers 0 to 2 order the three attributes in the
		/// generated mapping.
		/// </summary>
		[Bag(0, Lazy = CollectionLazy.True, Cascade="none", Fetch = CollectionFetchMode.Subselect)] 
		[Key(1, Column = "ID_DOK_NAD")] 
		[OneToMany(2, ClassType = typeof(UbezpZusrca))]
		public virtual IList<UbezpZusrca>  UbezpZusRCA
		{
			get; set;
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Конструктор ZusRCA
		/// </summary>
		public ZusRCA()
		{
			// New entities never expose a null list; NHibernate puts its own collection here when
			// loading.
			UbezpZusRCA = new List<UbezpZusrca>();
		}

		#endregion

	}
}
#pragma warning restore 1591
