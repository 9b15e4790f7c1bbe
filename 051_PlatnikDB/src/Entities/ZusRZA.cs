/*
 * Maps the ZUSRZA table as an NHibernate entity with explicitly named columns, a required Platnik
 * reference and no collections. Unlike ZusRCA and ZusRSA it has no ZN_KONW column and gives no
 * initial values, so every string field, STATUSWR and STATUSPT included, is null on a new instance
 * until set.
 */
#pragma warning disable 1591

using System;
using NHibernate.Mapping.Attributes;
using Platnik.DB.Entities;

namespace Platnik.DB.Entities
{
	
	
	/// <summary>
	/// Class ZusRZA
	/// </summary>
	[Class(Table="ZUSRZA")]
	public class ZusRZA
	{

		#region Properties

		/// <summary>
		/// No Generator is declared, so NHibernate uses an assigned id that must be set before
		/// saving.
		/// </summary>
		[Id(Name = "IdDokument", Column = "ID_DOKUMENT")]
		public virtual int IdDokument
		{
			get; set;
		}

		/// <summary>
		/// Loaded through the ID_PLATNIK foreign key into a Platnik entity; the mapping marks it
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

		[Property( Column="I_2_NRKARTKI_RZA" )] 
		public virtual double?   I2NrkartkiRza
		{
			get; set;
		}

		[Property( Column="I_3_SKWNASTR_1_8" )] 
		public virtual double?   I3Skwnastr18
		{
			get; set;
		}

		[Property( Column="I_4_SKWNASTR_2_8" )] 
		public virtual double?   I4Skwnastr28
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

		[Property( Column="XIII_1_DATAWYPEL")] 
		public virtual DateTime? Xiii1Datawypel
		{
			get; set;
		}

		/// <summary>
		/// No initializer, so this and Statuspt are null on new instances, whereas ZusRCA and
		/// ZusRSA start them at "0" and "N".
		/// </summary>
		[Property( Column="STATUSWR" , Length= 1)] 
		public virtual string    Statuswr
		{
			get; set;
		}

		[Property( Column="STATUSPT" , Length= 1)] 
		public virtual string    Statuspt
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

		[Property( Column="SERIA")] 
		public virtual int       Seria
		{
			get; set;
		}

		/// <summary>
		/// Non-nullable int, so an unset value is stored as 0, while Dokument maps L_POZYCJI as
		/// int?.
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



		#endregion

		#region Assosiations

		#endregion

	}
}
#pragma warning restore 1591
