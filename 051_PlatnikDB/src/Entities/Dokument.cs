/*
 * Maps the DOKUMENT table as an NHibernate entity whose columns are virtual auto-properties, with
 * the mapping built from the NHibernate.Mapping.Attributes attributes on each property. It has no
 * logic or associations; other code reads and writes it through a session. Warning 1591 is
 * switched off so the undocumented public members raise no missing-XML-comment warnings, and it is
 * restored at the end.
 */
#pragma warning disable 1591

using System;
using NHibernate.Mapping.Attributes;
using Platnik.DB.Entities;

namespace Platnik.DB.Entities
{
	
	
	/// <summary>
	/// Class Dokument
	/// </summary>
	[Class(Table="DOKUMENT")]
	public class Dokument
	{

		#region Properties

		/// <summary>
		/// The database identity column supplies the key on insert, so a new instance holds 0 until
		/// it is saved. Properties are virtual so NHibernate can override them in lazy-loading
		/// proxies.
		/// </summary>
		[Id(Name = "ID_DOKUMENT")]
		[Generator(Class = "identity")]
		public virtual int    ID_DOKUMENT
		{
			get; set;
		}

		[Property] 
		public virtual int    ID_DOK_NAD
		{
			get; set;
		}

		/// <summary>
		/// Marked NotNull in the mapping; as a plain int it also defaults to 0 in memory.
		/// </summary>
		[Property( NotNull = true) ] 
		public virtual int    ID_PLATNIK
		{
			get; set;
		}

		[Property] 
		public virtual int    ID_UBEZPIECZONY
		{
			get; set;
		}

		[Property( NotNull = true) ] 
		public virtual int    TYP
		{
			get; set;
		}

		[Property] 
		public virtual int?   ATRYBUT_I
		{
			get; set;
		}

		[Property] 
		public virtual int?   ATRYBUT_II
		{
			get; set;
		}

		[Property] 
		public virtual int?   NUMER
		{
			get; set;
		}

		[Property( Length=  22)] 
		public virtual string IMIEPIERW
		{
			get; set;
		}

		[Property( Length=  31)] 
		public virtual string NAZWISKO
		{
			get; set;
		}

		[Property( Length=  11)] 
		public virtual string PESEL
		{
			get; set;
		}

		[Property( Length=  10)] 
		public virtual string NIP
		{
			get; set;
		}

		/// <summary>
		/// A plain char, so an unset value is the default char rather than null; STATUSZUS,
		/// STATUS_KONTROLI and STATUSWRZUS use char? and can be null.
		/// </summary>
		[Property] 
		public virtual char   RODZDOK
		{
			get; set;
		}

		[Property( Length=  9)] 
		public virtual string SERIANRDOK
		{
			get; set;
		}

		[Property( Length=  2)] 
		public virtual string IDRAPS
		{
			get; set;
		}

		[Property( Length=  6)] 
		public virtual string OKRROZL
		{
			get; set;
		}

		[Property( Length=  1)] 
		public virtual char   STATUSWR
		{
			get; set;
		}

		[Property( Length=  1)] 
		public virtual char   STATUSPT
		{
			get; set;
		}

		[Property] 
		public virtual DateTime? DATA
		{
			get; set;
		}

		[Property] 
		public virtual int    INSERTTMP
		{
			get; set;
		}

		[Property] 
		public virtual int    ID_TECH_DOK
		{
			get; set;
		}

		[Property] 
		public virtual int    ID_IMPORT_DOK
		{
			get; set;
		}

		[Property( Length=  1)] 
		public virtual char   STATUSPTOLD
		{
			get; set;
		}

		[Property] 
		public virtual int    SERIA
		{
			get; set;
		}

		[Property] 
		public virtual int?   L_POZYCJI
		{
			get; set;
		}

		[Property( Length=  1)] 
		public virtual char?  STATUSZUS
		{
			get; set;
		}

		[Property( Length=  1)] 
		public virtual char?  STATUS_KONTROLI
		{
			get; set;
		}

		/// <summary>
		/// Declares 999999 characters, far beyond the other text columns, which are 1 to 31.
		/// </summary>
		[Property( Length=  999999)] 
		public virtual string KOREKTA_KOM
		{
			get; set;
		}

		/// <summary>
		/// NR synchro blokowej
		/// </summary>
		[Property] 
		public virtual int?   NR_BLOK
		{
			get; set;
		}

		[Property( Length=  1)] 
		public virtual char?  STATUSWRZUS
		{
			get; set;
		}

		[Property] 
		public virtual int?   ID_ODDZIAL
		{
			get; set;
		}

		[Property] 
		public virtual int?   TYP_BLOKU
		{
			get; set;
		}

		/// <summary>
		/// New instances start at 100020020 unless set; a loaded row's value replaces it.
		/// </summary>
		[Property] 
		public virtual int    WERSJA_WER
		{
			get; set;
		} = 100020020;


		#endregion

		#region Assosiations

		#endregion

	}
}
#pragma warning restore 1591
