/*
 * Builds a fixed table of country entries, loads it on first use and exposes it to COM clients.
 * Each entry has a two-letter code, a name read from ResourceServer.Resources.Kraje, an uppercase
 * English name and an integer Rodzaj value. Every public member first checks collectionLoaded. On
 * the first call, LoadCollection runs LoadCurrentResources to refill three lookup tables keyed by
 * code, then calls AddItem once per listed code to create OpConstKraj objects under sequential
 * integer keys. Lookup by key goes straight to the dictionary, while lookups by code or by either
 * name scan every entry and return the first match or null. CheckingGBStatusOnToday affects only
 * the GB entry and is read during that first load, so it has to be set before any other member is
 * touched.
 */
using System;
using System.Resources;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Optima.ResourceService.OpConst
{
	/// <summary>
	/// The fixed Guid and ProgId are how COM clients create and bind to this class, and
	/// ComDefaultInterface makes IOpConstKraje the interface they get by default. Changing any of
	/// these values changes the identity that registered COM callers rely on, so they need to stay
	/// stable while the class content changes.
	/// </summary>
	[ Guid("186EEB2C-31B6-4310-B64B-D609C0A71047"), ComVisible(true), ComDefaultInterface(typeof(IOpConstKraje)), ProgId("Optima.ResourceService.OpConst.IOpConstKraje") ]
	public class OpConstKraje : IOpConstKraje
	{
		/// <summary>
		/// Returns the internal dictionary object itself, loading it first if needed. Callers get
		/// the live instance rather than a snapshot, so anything they add, remove or replace in it
		/// changes what Count and every getItem method report afterwards. Keys are the position
		/// numbers assigned in LoadCollection and values are the OpConstKraj objects built by
		/// AddItem.
		/// </summary>
		public Dictionary<int, IOpConstKraj> itemsDictionary
		{
			get
			{
				// This is the same guard that every public member uses. Whichever of them is
				// touched first pays for building all three lookup tables and all 256 entries;
				// later calls only test the flag.
				if (!collectionLoaded)
					LoadCollection();
				return m_itemsDictionary;
			}
		}
		/// <summary>
		/// Set to true only as the last step of LoadCollection, after every AddItem call has
		/// succeeded. If loading throws part way through, the flag stays false, and the next access
		/// to any public member clears everything and rebuilds it from the start. Nothing in this
		/// class sets the flag back to false, so a successful load is never repeated for the same
		/// instance.
		/// </summary>
		private bool collectionLoaded = false;
		/// <summary>
		/// Holds the loaded entries keyed by their position number. It is created empty together
		/// with the object and is filled only by LoadCollection, which clears it first.
		/// </summary>
		private Dictionary<int, IOpConstKraj> m_itemsDictionary = new Dictionary<int, IOpConstKraj>();
		/// <summary>
		/// Maps each code to the value of a ResourceServer.Resources.Kraje property. AddItem reads
		/// it while building entries, and the result becomes the NazwaPL of each OpConstKraj.
		/// </summary>
		private Dictionary<string, string> resourcesDictNazwaPL = new Dictionary<string, string>();
		/// <summary>
		/// Maps each code to an uppercase English name written as a literal in
		/// LoadCurrentResources. AddItem reads it while building entries, and the result becomes
		/// the Nazwa of each OpConstKraj.
		/// </summary>
		private Dictionary<string, string> resourcesDictNazwa = new Dictionary<string, string>();
		/// <summary>
		/// Maps each code to its Rodzaj integer. Only 0, 1 and 2 occur in it, and GB is the one
		/// entry whose value is computed from a condition at load time rather than written as a
		/// constant.
		/// </summary>
		private Dictionary<string, int> resourcesDictRodzaj = new Dictionary<string, int>();

        /// <summary>
        /// Read only by LoadCurrentResources, when it picks the GB Rodzaj value. The default is
        /// false, which gives GB the value 2. Because loading never runs a second time after
        /// success, setting this property after any member has triggered the load leaves the
        /// existing GB entry unchanged.
        /// </summary>
        public bool CheckingGBStatusOnToday { get; set; }

		/// <summary>
		/// Parameterless and empty, because all data is built lazily on first use. COM activation
		/// through the ProgId goes through this public parameterless constructor, and creating an
		/// instance does none of the table work.
		/// </summary>
		public OpConstKraje()
		{
		}

		#region IOpConstKraje Members
		/// <summary>
		/// Entry count after the guard has loaded the table. With the codes listed in
		/// LoadCollection, this is 256: keys run from 1 to 256, and the first entry belongs to the
		/// empty code.
		/// </summary>
		public int Count
		{
			get
			{
				if (!collectionLoaded)
					LoadCollection();
				return m_itemsDictionary.Count;
			}
		}
		/// <summary>
		/// Direct dictionary lookup by the number that LoadCollection assigned. Any key outside 1
		/// to 256, including 0 and negative numbers, returns null instead of throwing, because
		/// TryGetValue is used rather than the indexer.
		/// </summary>
		public IOpConstKraj getItemByKey(int _itemKey)
		{
			if (!collectionLoaded)
				LoadCollection();
			// When the key is absent, TryGetValue sets returnValue to null. That means unknown
			// keys end in null on either branch of the following test.
			IOpConstKraj returnValue;
			if (m_itemsDictionary.TryGetValue(_itemKey, out returnValue))
				return returnValue;
			else
				return null;
		}
		/// <summary>
		/// Finds an entry by code through a linear scan of all entries. It returns the first entry
		/// whose Skrot equals the argument under string ==, which is ordinal and case-sensitive, so
		/// "pl" does not find the entry built from "PL". It returns null when nothing matches.
		/// </summary>
		public IOpConstKraj getItemBySkrot(string _skrot)
		{
			if (!collectionLoaded)
				LoadCollection();
			// Enumerates every key/value pair instead of indexing, so the cost grows with the
			// number of entries. Whichever match the enumeration reaches first is returned, and
			// the rest of the scan is skipped.
			foreach (KeyValuePair<int, IOpConstKraj> _kvp in m_itemsDictionary)
				if (_kvp.Value.Skrot == _skrot)
					return _kvp.Value;
			// Null here means no entry matched. Callers must test for it, because no exception
			// signals a missing code.
			return null;
		}
		/// <summary>
		/// Uses the same scan as getItemBySkrot, but compares Nazwa. The English table gives
		/// "GREECE" to both EL and GR, so that name has two candidate entries and only the first
		/// one reached is returned. The values passed to OpConstKraj give XK an empty English name
		/// and the empty code the literal "EMPTY", so a search for "" points at XK, not at entry 1.
		/// </summary>
		public IOpConstKraj getItemByNazwa(string _nazwa)
		{
			if (!collectionLoaded)
				LoadCollection();
			// The comparison is ordinal and case-sensitive, and the stored English names are all
			// uppercase. A mixed-case argument such as "Poland" therefore finds nothing.
			foreach (KeyValuePair<int, IOpConstKraj> _kvp in m_itemsDictionary)
				if (_kvp.Value.Nazwa == _nazwa)
					return _kvp.Value;
			return null;
		}
		/// <summary>
		/// Uses the same scan on NazwaPL. EL and GR both get the GRECJA resource value, so a search
		/// for that value also has two candidates and returns whichever the enumeration reaches
		/// first. The empty code is given an empty NazwaPL, so a search for "" can match it.
		/// </summary>
		public IOpConstKraj getItemByNazwaPL(string _nazwaPL)
		{
			if (!collectionLoaded)
				LoadCollection();
			// The match compares the resource text captured at load time. If the resource
			// properties would return different text later, this search still compares against the
			// values stored during the first load.
			foreach (KeyValuePair<int, IOpConstKraj> _kvp in m_itemsDictionary)
				if (_kvp.Value.NazwaPL == _nazwaPL)
					return _kvp.Value;
			return null;
		}
		#endregion
		/// <summary>
		/// Clears and refills the three code-keyed tables that AddItem reads. Dictionary.Add throws
		/// ArgumentException on a repeated key, so each table is cleared before it is filled and
		/// each code may appear only once per region. The tables are parallel but independent: a
		/// code missing from one of them still loads, and AddItem then leaves that field null or 0.
		/// Resource values and the GB decision are captured at this moment and are not refreshed
		/// afterwards.
		/// </summary>
		private void LoadCurrentResources()
		{
            #region NazwaPL
            // Each value here is read from a ResourceServer.Resources.Kraje property at the moment
            // of the Add. Whatever those properties return then is what the entries keep for their
            // whole life.
            resourcesDictNazwaPL.Clear();
            resourcesDictNazwaPL.Add("AF", ResourceServer.Resources.Kraje.AFGANISTAN);
            resourcesDictNazwaPL.Add("AL", ResourceServer.Resources.Kraje.ALBANIA);
            resourcesDictNazwaPL.Add("DZ", ResourceServer.Resources.Kraje.ALGIERIA);
            resourcesDictNazwaPL.Add("AD", ResourceServer.Resources.Kraje.ANDORA);
            resourcesDictNazwaPL.Add("AO", ResourceServer.Resources.Kraje.ANGOLA);
            resourcesDictNazwaPL.Add("AI", ResourceServer.Resources.Kraje.ANGUILLA);
            resourcesDictNazwaPL.Add("AQ", ResourceServer.Resources.Kraje.ANTARKTYDA);
            resourcesDictNazwaPL.Add("AG", ResourceServer.Resources.Kraje.ANTIGUA_I_BARBUDA);
            resourcesDictNazwaPL.Add("AN", ResourceServer.Resources.Kraje.ANTYLE_NIDERLANDZKIE);
            resourcesDictNazwaPL.Add("SA", ResourceServer.Resources.Kraje.ARABIA_SAUDYJSKA);
            resourcesDictNazwaPL.Add("AR", ResourceServer.Resources.Kraje.ARGENTYNA);
            resourcesDictNazwaPL.Add("AM", ResourceServer.Resources.Kraje.ARMENIA);
            resourcesDictNazwaPL.Add("AW", ResourceServer.Resources.Kraje.ARUBA);
            resourcesDictNazwaPL.Add("AU", ResourceServer.Resources.Kraje.AUSTRALIA);
            resourcesDictNazwaPL.Add("AT", ResourceServer.Resources.Kraje.AUSTRIA);
            // Several resource property names contain non-ASCII letters, which C# accepts in
            // identifiers. The source file has to keep an encoding that preserves them, or these
            // lines stop compiling.
            resourcesDictNazwaPL.Add("AZ", ResourceServer.Resources.Kraje.AZERBEJDŻAN);
            resourcesDictNazwaPL.Add("BS", ResourceServer.Resources.Kraje.BAHAMY);
            resourcesDictNazwaPL.Add("BH", ResourceServer.Resources.Kraje.BAHRAJN);
            resourcesDictNazwaPL.Add("BD", ResourceServer.Resources.Kraje.BANGLADESZ);
            resourcesDictNazwaPL.Add("BB", ResourceServer.Resources.Kraje.BARBADOS);
            resourcesDictNazwaPL.Add("BE", ResourceServer.Resources.Kraje.BELGIA);
            resourcesDictNazwaPL.Add("BZ", ResourceServer.Resources.Kraje.BELIZE);
            resourcesDictNazwaPL.Add("BJ", ResourceServer.Resources.Kraje.BENIN);
            resourcesDictNazwaPL.Add("BM", ResourceServer.Resources.Kraje.BERMUDY);
            resourcesDictNazwaPL.Add("BT", ResourceServer.Resources.Kraje.BHUTAN);
            resourcesDictNazwaPL.Add("BY", ResourceServer.Resources.Kraje.BIAŁORUŚ);
            resourcesDictNazwaPL.Add("BO", ResourceServer.Resources.Kraje.BOLIWIA);
            resourcesDictNazwaPL.Add("BQ", ResourceServer.Resources.Kraje.BONAIRE_SINT_EUSTATIUS_I_SABA);
            resourcesDictNazwaPL.Add("BW", ResourceServer.Resources.Kraje.BOTSWANA);
            resourcesDictNazwaPL.Add("BA", ResourceServer.Resources.Kraje.BOŚNIA_I_HERCEGOWINA);
            resourcesDictNazwaPL.Add("BR", ResourceServer.Resources.Kraje.BRAZYLIA);
            resourcesDictNazwaPL.Add("BN", ResourceServer.Resources.Kraje.BRUNEI_DARUSSALAM);
            resourcesDictNazwaPL.Add("IO", ResourceServer.Resources.Kraje.BRYTYJSKIE_TERYTORIUM_OCEANU_INDYJSKIEGO);
            resourcesDictNazwaPL.Add("BF", ResourceServer.Resources.Kraje.BURKINA_FASO);
            resourcesDictNazwaPL.Add("BI", ResourceServer.Resources.Kraje.BURUNDI);
            resourcesDictNazwaPL.Add("BG", ResourceServer.Resources.Kraje.BUŁGARIA);
            // XC, XI, XK and XL are treated exactly like the other codes. Each appears in all
            // three tables and in LoadCollection, so each becomes an ordinary entry.
            resourcesDictNazwaPL.Add("XC", ResourceServer.Resources.Kraje.CEUTA);
            resourcesDictNazwaPL.Add("CL", ResourceServer.Resources.Kraje.CHILE);
            resourcesDictNazwaPL.Add("CN", ResourceServer.Resources.Kraje.CHINY);
            resourcesDictNazwaPL.Add("HR", ResourceServer.Resources.Kraje.CHORWACJA);
            resourcesDictNazwaPL.Add("CW", ResourceServer.Resources.Kraje.CURACAO);
            resourcesDictNazwaPL.Add("CY", ResourceServer.Resources.Kraje.CYPR);
            resourcesDictNazwaPL.Add("TD", ResourceServer.Resources.Kraje.CZAD);
            resourcesDictNazwaPL.Add("ME", ResourceServer.Resources.Kraje.CZARNOGÓRA);
            resourcesDictNazwaPL.Add("DK", ResourceServer.Resources.Kraje.DANIA);
            resourcesDictNazwaPL.Add("DM", ResourceServer.Resources.Kraje.DOMINIKA);
            resourcesDictNazwaPL.Add("DO", ResourceServer.Resources.Kraje.DOMINIKANA);
            resourcesDictNazwaPL.Add("DJ", ResourceServer.Resources.Kraje.DŻIBUTI);
            resourcesDictNazwaPL.Add("EG", ResourceServer.Resources.Kraje.EGIPT);
            resourcesDictNazwaPL.Add("EC", ResourceServer.Resources.Kraje.EKWADOR);
            resourcesDictNazwaPL.Add("ER", ResourceServer.Resources.Kraje.ERYTREA);
            resourcesDictNazwaPL.Add("EE", ResourceServer.Resources.Kraje.ESTONIA);
            resourcesDictNazwaPL.Add("ET", ResourceServer.Resources.Kraje.ETIOPIA);
            resourcesDictNazwaPL.Add("FK", ResourceServer.Resources.Kraje.FALKLANDY);
            resourcesDictNazwaPL.Add("KN", ResourceServer.Resources.Kraje.FEDERACJA_SAINT_KITTS_I_NEVIS);
            resourcesDictNazwaPL.Add("FJ", ResourceServer.Resources.Kraje.FIDŻI_REPUBLIKA);
            resourcesDictNazwaPL.Add("PH", ResourceServer.Resources.Kraje.FILIPINY);
            resourcesDictNazwaPL.Add("FI", ResourceServer.Resources.Kraje.FINLANDIA);
            resourcesDictNazwaPL.Add("FR", ResourceServer.Resources.Kraje.FRANCJA);
            resourcesDictNazwaPL.Add("TF", ResourceServer.Resources.Kraje.FRANC_TERYT_PŁD);
            resourcesDictNazwaPL.Add("GA", ResourceServer.Resources.Kraje.GABON);
            resourcesDictNazwaPL.Add("GM", ResourceServer.Resources.Kraje.GAMBIA);
            resourcesDictNazwaPL.Add("GH", ResourceServer.Resources.Kraje.GHANA);
            resourcesDictNazwaPL.Add("GI", ResourceServer.Resources.Kraje.GIBRALTAR);
            // EL and GR are separate codes that both receive the GRECJA resource value. In the
            // other two tables both get "GREECE" and Rodzaj 1, so the two entries differ only in
            // code and key.
            resourcesDictNazwaPL.Add("EL", ResourceServer.Resources.Kraje.GRECJA);
            resourcesDictNazwaPL.Add("GR", ResourceServer.Resources.Kraje.GRECJA);
            resourcesDictNazwaPL.Add("GD", ResourceServer.Resources.Kraje.GRENADA);
            resourcesDictNazwaPL.Add("GL", ResourceServer.Resources.Kraje.GRENLANDIA);
            resourcesDictNazwaPL.Add("GE", ResourceServer.Resources.Kraje.GRUZJA);
            resourcesDictNazwaPL.Add("GU", ResourceServer.Resources.Kraje.GUAM);
            resourcesDictNazwaPL.Add("GG", ResourceServer.Resources.Kraje.GUERNSEY);
            resourcesDictNazwaPL.Add("GY", ResourceServer.Resources.Kraje.GUJANA);
            resourcesDictNazwaPL.Add("GF", ResourceServer.Resources.Kraje.GUJANA_FRANCUSKA);
            resourcesDictNazwaPL.Add("GP", ResourceServer.Resources.Kraje.GWADELUPA);
            resourcesDictNazwaPL.Add("GT", ResourceServer.Resources.Kraje.GWATEMALA);
            resourcesDictNazwaPL.Add("GN", ResourceServer.Resources.Kraje.GWINEA);
            resourcesDictNazwaPL.Add("GW", ResourceServer.Resources.Kraje.GWINEA_BISSAU);
            resourcesDictNazwaPL.Add("GQ", ResourceServer.Resources.Kraje.GWINEA_RÓWNIKOWA);
            resourcesDictNazwaPL.Add("HT", ResourceServer.Resources.Kraje.HAITI);
            resourcesDictNazwaPL.Add("HM", ResourceServer.Resources.Kraje.HEARD_I_MCDONALD_WYSPY);
            resourcesDictNazwaPL.Add("ES", ResourceServer.Resources.Kraje.HISZPANIA);
            resourcesDictNazwaPL.Add("NL", ResourceServer.Resources.Kraje.HOLANDIA);
            resourcesDictNazwaPL.Add("HN", ResourceServer.Resources.Kraje.HONDURAS);
            resourcesDictNazwaPL.Add("HK", ResourceServer.Resources.Kraje.HONGKONG);
            resourcesDictNazwaPL.Add("IN", ResourceServer.Resources.Kraje.INDIA);
            resourcesDictNazwaPL.Add("ID", ResourceServer.Resources.Kraje.INDONEZJA);
            resourcesDictNazwaPL.Add("IQ", ResourceServer.Resources.Kraje.IRAK);
            resourcesDictNazwaPL.Add("IR", ResourceServer.Resources.Kraje.IRAN);
            resourcesDictNazwaPL.Add("IE", ResourceServer.Resources.Kraje.IRLANDIA);
            resourcesDictNazwaPL.Add("XI", ResourceServer.Resources.Kraje.IRLANDIA_PÓŁNOCNA);
            resourcesDictNazwaPL.Add("IS", ResourceServer.Resources.Kraje.ISLANDIA);
            resourcesDictNazwaPL.Add("IL", ResourceServer.Resources.Kraje.IZRAEL);
            resourcesDictNazwaPL.Add("JM", ResourceServer.Resources.Kraje.JAMAJKA);
            resourcesDictNazwaPL.Add("JP", ResourceServer.Resources.Kraje.JAPONIA);
            resourcesDictNazwaPL.Add("YE", ResourceServer.Resources.Kraje.JEMEN);
            resourcesDictNazwaPL.Add("JE", ResourceServer.Resources.Kraje.JERSEY);
            resourcesDictNazwaPL.Add("JO", ResourceServer.Resources.Kraje.JORDANIA);
            resourcesDictNazwaPL.Add("YU", ResourceServer.Resources.Kraje.JUGOSŁAWIA);
            resourcesDictNazwaPL.Add("KY", ResourceServer.Resources.Kraje.KAJMANY);
            resourcesDictNazwaPL.Add("KH", ResourceServer.Resources.Kraje.KAMBODŻA);
            resourcesDictNazwaPL.Add("CM", ResourceServer.Resources.Kraje.KAMERUN);
            resourcesDictNazwaPL.Add("CA", ResourceServer.Resources.Kraje.KANADA);
            resourcesDictNazwaPL.Add("QA", ResourceServer.Resources.Kraje.KATAR);
            resourcesDictNazwaPL.Add("KZ", ResourceServer.Resources.Kraje.KAZACHSTAN);
            resourcesDictNazwaPL.Add("KE", ResourceServer.Resources.Kraje.KENIA);
            resourcesDictNazwaPL.Add("KG", ResourceServer.Resources.Kraje.KIRGISTAN);
            resourcesDictNazwaPL.Add("KI", ResourceServer.Resources.Kraje.KIRIBATI);
            resourcesDictNazwaPL.Add("CO", ResourceServer.Resources.Kraje.KOLUMBIA);
            resourcesDictNazwaPL.Add("KM", ResourceServer.Resources.Kraje.KOMORY);
            resourcesDictNazwaPL.Add("CG", ResourceServer.Resources.Kraje.KONGO);
            resourcesDictNazwaPL.Add("CD", ResourceServer.Resources.Kraje.KONGO_D_ZAIR);
            resourcesDictNazwaPL.Add("KP", ResourceServer.Resources.Kraje.KOREAŃSKA_REPUBLIKA_LUDOWO_DEMOKRATYCZNA);
            // XK gets a resource name here but an empty string in the English table. Its Nazwa and
            // NazwaPL can therefore differ in emptiness.
            resourcesDictNazwaPL.Add("XK", ResourceServer.Resources.Kraje.KOSOWO);
            resourcesDictNazwaPL.Add("CR", ResourceServer.Resources.Kraje.KOSTARYKA);
            resourcesDictNazwaPL.Add("CU", ResourceServer.Resources.Kraje.KUBA);
            resourcesDictNazwaPL.Add("KW", ResourceServer.Resources.Kraje.KUWEJT);
            resourcesDictNazwaPL.Add("LA", ResourceServer.Resources.Kraje.LAOS);
            resourcesDictNazwaPL.Add("LS", ResourceServer.Resources.Kraje.LESOTHO);
            resourcesDictNazwaPL.Add("LB", ResourceServer.Resources.Kraje.LIBAN);
            resourcesDictNazwaPL.Add("LR", ResourceServer.Resources.Kraje.LIBERIA);
            resourcesDictNazwaPL.Add("LY", ResourceServer.Resources.Kraje.LIBIA);
            resourcesDictNazwaPL.Add("LI", ResourceServer.Resources.Kraje.LIECHTENSTEIN);
            resourcesDictNazwaPL.Add("LT", ResourceServer.Resources.Kraje.LITWA);
            resourcesDictNazwaPL.Add("LU", ResourceServer.Resources.Kraje.LUKSEMBURG);
            resourcesDictNazwaPL.Add("MK", ResourceServer.Resources.Kraje.MACEDONIA);
            resourcesDictNazwaPL.Add("MG", ResourceServer.Resources.Kraje.MADAGASKAR);
            resourcesDictNazwaPL.Add("YT", ResourceServer.Resources.Kraje.MAJOTTA);
            resourcesDictNazwaPL.Add("MO", ResourceServer.Resources.Kraje.MAKAU);
            resourcesDictNazwaPL.Add("MW", ResourceServer.Resources.Kraje.MALAWI);
            resourcesDictNazwaPL.Add("MV", ResourceServer.Resources.Kraje.MALEDIWY);
            resourcesDictNazwaPL.Add("MY", ResourceServer.Resources.Kraje.MALEZJA);
            resourcesDictNazwaPL.Add("ML", ResourceServer.Resources.Kraje.MALI);
            resourcesDictNazwaPL.Add("MT", ResourceServer.Resources.Kraje.MALTA);
            resourcesDictNazwaPL.Add("MP", ResourceServer.Resources.Kraje.MARIANY_PÓŁNOCNE);
            resourcesDictNazwaPL.Add("MA", ResourceServer.Resources.Kraje.MAROKO);
            resourcesDictNazwaPL.Add("MQ", ResourceServer.Resources.Kraje.MARTYNIKA);
            resourcesDictNazwaPL.Add("MR", ResourceServer.Resources.Kraje.MAURETANIA);
            resourcesDictNazwaPL.Add("MU", ResourceServer.Resources.Kraje.MAURITIUS);
            resourcesDictNazwaPL.Add("MX", ResourceServer.Resources.Kraje.MEKSYK);
            resourcesDictNazwaPL.Add("XL", ResourceServer.Resources.Kraje.MELILLA);
            resourcesDictNazwaPL.Add("FM", ResourceServer.Resources.Kraje.MIKRONEZJA);
            resourcesDictNazwaPL.Add("UM", ResourceServer.Resources.Kraje.MINOR_POWIERNICZE_WYSPY_PACYFIKU_USA);
            resourcesDictNazwaPL.Add("MC", ResourceServer.Resources.Kraje.MONAKO);
            resourcesDictNazwaPL.Add("MN", ResourceServer.Resources.Kraje.MONGOLIA);
            resourcesDictNazwaPL.Add("MS", ResourceServer.Resources.Kraje.MONTSERRAT);
            resourcesDictNazwaPL.Add("MZ", ResourceServer.Resources.Kraje.MOZAMBIK);
            resourcesDictNazwaPL.Add("MD", ResourceServer.Resources.Kraje.MOŁDOWA);
            resourcesDictNazwaPL.Add("MM", ResourceServer.Resources.Kraje.MYANMAR_BURMA);
            resourcesDictNazwaPL.Add("NA", ResourceServer.Resources.Kraje.NAMIBIA);
            resourcesDictNazwaPL.Add("NR", ResourceServer.Resources.Kraje.NAURU);
            resourcesDictNazwaPL.Add("NP", ResourceServer.Resources.Kraje.NEPAL);
            resourcesDictNazwaPL.Add("DE", ResourceServer.Resources.Kraje.NIEMCY);
            resourcesDictNazwaPL.Add("NE", ResourceServer.Resources.Kraje.NIGER);
            resourcesDictNazwaPL.Add("NG", ResourceServer.Resources.Kraje.NIGERIA);
            resourcesDictNazwaPL.Add("NI", ResourceServer.Resources.Kraje.NIKARAGUA);
            resourcesDictNazwaPL.Add("NU", ResourceServer.Resources.Kraje.NIUE);
            resourcesDictNazwaPL.Add("NF", ResourceServer.Resources.Kraje.NORFOLK);
            resourcesDictNazwaPL.Add("NO", ResourceServer.Resources.Kraje.NORWEGIA);
            resourcesDictNazwaPL.Add("NC", ResourceServer.Resources.Kraje.NOWA_KALEDONIA);
            resourcesDictNazwaPL.Add("NZ", ResourceServer.Resources.Kraje.NOWA_ZELANDIA);
            resourcesDictNazwaPL.Add("PS", ResourceServer.Resources.Kraje.OKUPOWANE_TERYTORIUM_PALESTYNY);
            resourcesDictNazwaPL.Add("OM", ResourceServer.Resources.Kraje.OMAN);
            resourcesDictNazwaPL.Add("PK", ResourceServer.Resources.Kraje.PAKISTAN);
            resourcesDictNazwaPL.Add("PW", ResourceServer.Resources.Kraje.PALAU);
            resourcesDictNazwaPL.Add("PA", ResourceServer.Resources.Kraje.PANAMA);
            resourcesDictNazwaPL.Add("PG", ResourceServer.Resources.Kraje.PAPUA_NOWA_GWINEA);
            resourcesDictNazwaPL.Add("PY", ResourceServer.Resources.Kraje.PARAGWAJ);
            resourcesDictNazwaPL.Add("PE", ResourceServer.Resources.Kraje.PERU);
            resourcesDictNazwaPL.Add("PN", ResourceServer.Resources.Kraje.PITCAIRN);
            resourcesDictNazwaPL.Add("PF", ResourceServer.Resources.Kraje.POLINEZJA_FRANC);
            resourcesDictNazwaPL.Add("PL", ResourceServer.Resources.Kraje.POLSKA);
            resourcesDictNazwaPL.Add("PR", ResourceServer.Resources.Kraje.PORTORYKO);
            resourcesDictNazwaPL.Add("PT", ResourceServer.Resources.Kraje.PORTUGALIA);
            resourcesDictNazwaPL.Add("CZ", ResourceServer.Resources.Kraje.REPUBLIKA_CZESKA);
            resourcesDictNazwaPL.Add("KR", ResourceServer.Resources.Kraje.REPUBLIKA_KOREI);
            resourcesDictNazwaPL.Add("ZA", ResourceServer.Resources.Kraje.REP_POŁUD_AFRYKI);
            resourcesDictNazwaPL.Add("CF", ResourceServer.Resources.Kraje.REP_ŚRODKOWOAFRYKAŃSKA);
            resourcesDictNazwaPL.Add("RE", ResourceServer.Resources.Kraje.REUNION);
            resourcesDictNazwaPL.Add("RU", ResourceServer.Resources.Kraje.ROSJA);
            resourcesDictNazwaPL.Add("RW", ResourceServer.Resources.Kraje.RUANDA);
            resourcesDictNazwaPL.Add("RO", ResourceServer.Resources.Kraje.RUMUNIA);
            resourcesDictNazwaPL.Add("EH", ResourceServer.Resources.Kraje.SAHARA_ZACHODNIA);
            resourcesDictNazwaPL.Add("BL", ResourceServer.Resources.Kraje.SAINT_BARTHELEMY);
            resourcesDictNazwaPL.Add("MF", ResourceServer.Resources.Kraje.SAINT_MARTIN);
            resourcesDictNazwaPL.Add("SV", ResourceServer.Resources.Kraje.SALWADOR);
            resourcesDictNazwaPL.Add("WS", ResourceServer.Resources.Kraje.SAMOA_AMERYKAŃSKIE);
            resourcesDictNazwaPL.Add("SM", ResourceServer.Resources.Kraje.SAN_MARINO);
            resourcesDictNazwaPL.Add("SN", ResourceServer.Resources.Kraje.SENEGAL);
            resourcesDictNazwaPL.Add("RS", ResourceServer.Resources.Kraje.SERBIA);
            resourcesDictNazwaPL.Add("SC", ResourceServer.Resources.Kraje.SESZELE);
            resourcesDictNazwaPL.Add("SL", ResourceServer.Resources.Kraje.SIERRA_LEONE);
            resourcesDictNazwaPL.Add("SG", ResourceServer.Resources.Kraje.SINGAPUR);
            resourcesDictNazwaPL.Add("SO", ResourceServer.Resources.Kraje.SOMALIA);
            resourcesDictNazwaPL.Add("GS", ResourceServer.Resources.Kraje.SOUTH_GEORGIA_AND_THE_SOUTH_SANDWICH_ISLANDS);
            resourcesDictNazwaPL.Add("LK", ResourceServer.Resources.Kraje.SRI_LANKA);
            resourcesDictNazwaPL.Add("US", ResourceServer.Resources.Kraje.STANY_ZJEDNOCZONE_AMERYKI);
            resourcesDictNazwaPL.Add("LC", ResourceServer.Resources.Kraje.ST_LUCIA);
            resourcesDictNazwaPL.Add("PM", ResourceServer.Resources.Kraje.ST_PIERRE_I_MIQUELON);
            resourcesDictNazwaPL.Add("VC", ResourceServer.Resources.Kraje.ST_VINCENT_I_GRENADYNY);
            resourcesDictNazwaPL.Add("SZ", ResourceServer.Resources.Kraje.SUAZI);
            resourcesDictNazwaPL.Add("SD", ResourceServer.Resources.Kraje.SUDAN);
            resourcesDictNazwaPL.Add("SS", ResourceServer.Resources.Kraje.SUDAN_POŁUDNIOWY);
            resourcesDictNazwaPL.Add("SR", ResourceServer.Resources.Kraje.SURINAM);
            resourcesDictNazwaPL.Add("SJ", ResourceServer.Resources.Kraje.SVALBARD_I_JAN_MEYEN);
            resourcesDictNazwaPL.Add("SY", ResourceServer.Resources.Kraje.SYRIA);
            resourcesDictNazwaPL.Add("CH", ResourceServer.Resources.Kraje.SZWAJCARIA);
            resourcesDictNazwaPL.Add("SE", ResourceServer.Resources.Kraje.SZWECJA);
            resourcesDictNazwaPL.Add("SK", ResourceServer.Resources.Kraje.SŁOWACJA);
            resourcesDictNazwaPL.Add("SI", ResourceServer.Resources.Kraje.SŁOWENIA);
            resourcesDictNazwaPL.Add("TJ", ResourceServer.Resources.Kraje.TADŻYKISTAN);
            resourcesDictNazwaPL.Add("TH", ResourceServer.Resources.Kraje.TAJLANDIA);
            resourcesDictNazwaPL.Add("TW", ResourceServer.Resources.Kraje.TAJWAN);
            resourcesDictNazwaPL.Add("TZ", ResourceServer.Resources.Kraje.TANZANIA);
            resourcesDictNazwaPL.Add("TG", ResourceServer.Resources.Kraje.TOGO);
            resourcesDictNazwaPL.Add("TK", ResourceServer.Resources.Kraje.TOKELAU);
            resourcesDictNazwaPL.Add("TO", ResourceServer.Resources.Kraje.TONGA);
            resourcesDictNazwaPL.Add("TT", ResourceServer.Resources.Kraje.TRYNIDAD_I_TOBAGO);
            resourcesDictNazwaPL.Add("TN", ResourceServer.Resources.Kraje.TUNEZJA);
            resourcesDictNazwaPL.Add("TR", ResourceServer.Resources.Kraje.TURCJA);
            resourcesDictNazwaPL.Add("TM", ResourceServer.Resources.Kraje.TURKMENISTAN);
            resourcesDictNazwaPL.Add("TC", ResourceServer.Resources.Kraje.TURKS_I_CAICOS);
            resourcesDictNazwaPL.Add("TV", ResourceServer.Resources.Kraje.TUVALU);
            resourcesDictNazwaPL.Add("UG", ResourceServer.Resources.Kraje.UGANDA);
            resourcesDictNazwaPL.Add("UA", ResourceServer.Resources.Kraje.UKRAINA);
            resourcesDictNazwaPL.Add("UY", ResourceServer.Resources.Kraje.URUGWAJ);
            resourcesDictNazwaPL.Add("UZ", ResourceServer.Resources.Kraje.UZBEKISTAN);
            resourcesDictNazwaPL.Add("VU", ResourceServer.Resources.Kraje.VANUATU);
            resourcesDictNazwaPL.Add("WF", ResourceServer.Resources.Kraje.WALIIS_I_FUTUNA);
            resourcesDictNazwaPL.Add("VA", ResourceServer.Resources.Kraje.WATYKAN);
            resourcesDictNazwaPL.Add("VE", ResourceServer.Resources.Kraje.WENEZUELA);
            resourcesDictNazwaPL.Add("GB", ResourceServer.Resources.Kraje.WIELKA_BRYTANIA);
            resourcesDictNazwaPL.Add("VN", ResourceServer.Resources.Kraje.WIETNAM);
            resourcesDictNazwaPL.Add("TL", ResourceServer.Resources.Kraje.WSCHODNI_TIMOR);
            resourcesDictNazwaPL.Add("CI", ResourceServer.Resources.Kraje.WYBRZEŻE_KOŚCI_SŁONIOWEJ);
            resourcesDictNazwaPL.Add("BV", ResourceServer.Resources.Kraje.WYSPA_BOUVETA);
            resourcesDictNazwaPL.Add("CX", ResourceServer.Resources.Kraje.WYSPA_BOŻEGO_NARODZENIA);
            resourcesDictNazwaPL.Add("IM", ResourceServer.Resources.Kraje.WYSPA_MAN);
            resourcesDictNazwaPL.Add("SX", ResourceServer.Resources.Kraje.WYSPA_SINT_MARTEEN_CZĘŚĆ_HOLENDERSKA);
            resourcesDictNazwaPL.Add("AX", ResourceServer.Resources.Kraje.WYSPY_ALANDZKIE);
            resourcesDictNazwaPL.Add("CK", ResourceServer.Resources.Kraje.WYSPY_COOKA);
            resourcesDictNazwaPL.Add("VI", ResourceServer.Resources.Kraje.WYSPY_DZIEWICZE_USA);
            resourcesDictNazwaPL.Add("VG", ResourceServer.Resources.Kraje.WYSPY_DZIEWICZE_W_B);
            resourcesDictNazwaPL.Add("CC", ResourceServer.Resources.Kraje.WYSPY_KOKOSOWE);
            resourcesDictNazwaPL.Add("MH", ResourceServer.Resources.Kraje.WYSPY_MARSHALLA);
            resourcesDictNazwaPL.Add("FO", ResourceServer.Resources.Kraje.WYSPY_OWCZE);
            resourcesDictNazwaPL.Add("SB", ResourceServer.Resources.Kraje.WYSPY_SALOMONA);
            resourcesDictNazwaPL.Add("ST", ResourceServer.Resources.Kraje.WYSPY_ŚW_TOMASZA_I_KSIĄŻĘCA);
            resourcesDictNazwaPL.Add("HU", ResourceServer.Resources.Kraje.WĘGRY);
            resourcesDictNazwaPL.Add("IT", ResourceServer.Resources.Kraje.WŁOCHY);
            resourcesDictNazwaPL.Add("ZM", ResourceServer.Resources.Kraje.ZAMBIA);
            resourcesDictNazwaPL.Add("CV", ResourceServer.Resources.Kraje.ZIELONY_PRZYLĄDEK);
            resourcesDictNazwaPL.Add("ZW", ResourceServer.Resources.Kraje.ZIMBABWE);
            resourcesDictNazwaPL.Add("AE", ResourceServer.Resources.Kraje.ZJEDNOCZONE_EMIRATY_ARABSKIE);
            resourcesDictNazwaPL.Add("LV", ResourceServer.Resources.Kraje.ŁOTWA);
            resourcesDictNazwaPL.Add("SH", ResourceServer.Resources.Kraje.ŚWIĘTA_HELENA);
            // The empty code is a real entry. It gets an empty name here, "EMPTY" in the English
            // table and 0 in the Rodzaj table, and it becomes entry 1 in LoadCollection.
            // Dictionary accepts "" as a key; only a null key would throw.
            resourcesDictNazwaPL.Add("", "");
            #endregion
            #region Nazwa
            // Uppercase English names written as literals, in the same code order as the table
            // above. These are the Nazwa values that getItemByNazwa compares against, so changing
            // the spelling here changes which searches succeed.
            resourcesDictNazwa.Clear();
            resourcesDictNazwa.Add("AF", "AFGHANISTAN");
            resourcesDictNazwa.Add("AL", "ALBANIA");
            resourcesDictNazwa.Add("DZ", "ALGERIA");
            resourcesDictNazwa.Add("AD", "ANDORRA");
            resourcesDictNazwa.Add("AO", "ANGOLA");
            resourcesDictNazwa.Add("AI", "ANGUILLA");
            resourcesDictNazwa.Add("AQ", "ANTARCTICA");
            resourcesDictNazwa.Add("AG", "ANTIGUA AND BARBUDA");
            resourcesDictNazwa.Add("AN", "NETHERLANDS ANTILLES");
            resourcesDictNazwa.Add("SA", "SAUDI ARABIA");
            resourcesDictNazwa.Add("AR", "ARGENTINA");
            resourcesDictNazwa.Add("AM", "ARMENIA");
            resourcesDictNazwa.Add("AW", "ARUBA");
            resourcesDictNazwa.Add("AU", "AUSTRALIA");
            resourcesDictNazwa.Add("AT", "AUSTRIA");
            resourcesDictNazwa.Add("AZ", "AZERBAIJAN");
            resourcesDictNazwa.Add("BS", "BAHAMAS");
            resourcesDictNazwa.Add("BH", "BAHRAIN");
            resourcesDictNazwa.Add("BD", "BANGLADESH");
            resourcesDictNazwa.Add("BB", "BARBADOS");
            resourcesDictNazwa.Add("BE", "BELGIUM");
            resourcesDictNazwa.Add("BZ", "BELIZE");
            resourcesDictNazwa.Add("BJ", "BENIN");
            resourcesDictNazwa.Add("BM", "BERMUDA");
            resourcesDictNazwa.Add("BT", "BHUTAN");
            resourcesDictNazwa.Add("BY", "BELARUS");
            resourcesDictNazwa.Add("BO", "BOLIVIA");
            resourcesDictNazwa.Add("BQ", "BONAIRE SINT EUSTATIUS AND SABA");
            resourcesDictNazwa.Add("BW", "BOTSWANA");
            resourcesDictNazwa.Add("BA", "BOSNIA AND HERZEGOVINA");
            resourcesDictNazwa.Add("BR", "BRAZIL");
            resourcesDictNazwa.Add("BN", "BRUNEI DARUSSALAM");
            resourcesDictNazwa.Add("IO", "BRITISH INDIAN OCEAN TERRITORY");
            resourcesDictNazwa.Add("BF", "BURKINA FASO");
            resourcesDictNazwa.Add("BI", "BURUNDI");
            resourcesDictNazwa.Add("BG", "BULGARIA");
            resourcesDictNazwa.Add("XC", "CEUTA");
            resourcesDictNazwa.Add("CL", "CHILE");
            resourcesDictNazwa.Add("CN", "CHINA");
            resourcesDictNazwa.Add("HR", "CROATIA");
            resourcesDictNazwa.Add("CW", "CURACAO");
            resourcesDictNazwa.Add("CY", "CYPRUS");
            resourcesDictNazwa.Add("TD", "CHAD");
            resourcesDictNazwa.Add("ME", "MONTENEGRO");
            resourcesDictNazwa.Add("DK", "DENMARK");
            resourcesDictNazwa.Add("DM", "DOMINICA");
            resourcesDictNazwa.Add("DO", "DOMINICAN REPUBLIC");
            resourcesDictNazwa.Add("DJ", "DJIBOUTI");
            resourcesDictNazwa.Add("EG", "EGYPT");
            resourcesDictNazwa.Add("EC", "ECUADOR");
            resourcesDictNazwa.Add("ER", "ERITREA");
            resourcesDictNazwa.Add("EE", "ESTONIA");
            resourcesDictNazwa.Add("ET", "ETHIOPIA");
            resourcesDictNazwa.Add("FK", "FALKLAND ISLANDS (MALVINAS)");
            resourcesDictNazwa.Add("KN", "SAINT KITTS AND NEVIS");
            resourcesDictNazwa.Add("FJ", "FIJI");
            resourcesDictNazwa.Add("PH", "PHILIPPINES");
            resourcesDictNazwa.Add("FI", "FINLAND");
            resourcesDictNazwa.Add("FR", "FRANCE");
            resourcesDictNazwa.Add("TF", "FRENCH SOUTHERN TERRITORIES");
            resourcesDictNazwa.Add("GA", "GABON");
            resourcesDictNazwa.Add("GM", "GAMBIA");
            resourcesDictNazwa.Add("GH", "GHANA");
            resourcesDictNazwa.Add("GI", "GIBRALTAR");
            resourcesDictNazwa.Add("EL", "GREECE");
            resourcesDictNazwa.Add("GR", "GREECE");
            resourcesDictNazwa.Add("GD", "GRENADA");
            resourcesDictNazwa.Add("GL", "GREENLAND");
            resourcesDictNazwa.Add("GE", "GEORGIA");
            resourcesDictNazwa.Add("GU", "GUAM");
            resourcesDictNazwa.Add("GG", "GUERNSEY");
            resourcesDictNazwa.Add("GY", "GUYANA");
            resourcesDictNazwa.Add("GF", "FRENCH GUIANA");
            resourcesDictNazwa.Add("GP", "GUADELOUPE");
            resourcesDictNazwa.Add("GT", "GUATEMALA");
            resourcesDictNazwa.Add("GN", "GUINEA");
            resourcesDictNazwa.Add("GW", "GUINEA-BISSAU");
            resourcesDictNazwa.Add("GQ", "EQUATORIAL GUINEA");
            resourcesDictNazwa.Add("HT", "HAITI");
            resourcesDictNazwa.Add("HM", "HEARD ISLAND AND MCDONALD ISLANDS");
            resourcesDictNazwa.Add("ES", "SPAIN");
            resourcesDictNazwa.Add("NL", "NETHERLANDS");
            resourcesDictNazwa.Add("HN", "HONDURAS");
            resourcesDictNazwa.Add("HK", "HONG KONG");
            resourcesDictNazwa.Add("IN", "INDIA");
            resourcesDictNazwa.Add("ID", "INDONESIA");
            resourcesDictNazwa.Add("IQ", "IRAQ");
            resourcesDictNazwa.Add("IR", "IRAN, ISLAMIC REPUBLIC OF");
            resourcesDictNazwa.Add("IE", "IRELAND");
            resourcesDictNazwa.Add("XI", "NORTHERN IRELAND");
            resourcesDictNazwa.Add("IS", "ICELAND");
            resourcesDictNazwa.Add("IL", "ISRAEL");
            resourcesDictNazwa.Add("JM", "JAMAICA");
            resourcesDictNazwa.Add("JP", "JAPAN");
            resourcesDictNazwa.Add("YE", "YEMEN");
            resourcesDictNazwa.Add("JE", "JERSEY");
            resourcesDictNazwa.Add("JO", "JORDAN");
            resourcesDictNazwa.Add("YU", "YUGOSLAVIA");
            resourcesDictNazwa.Add("KY", "CAYMAN ISLANDS");
            resourcesDictNazwa.Add("KH", "CAMBODIA");
            resourcesDictNazwa.Add("CM", "CAMEROON");
            resourcesDictNazwa.Add("CA", "CANADA");
            resourcesDictNazwa.Add("QA", "QATAR");
            resourcesDictNazwa.Add("KZ", "KAZAKSTAN");
            resourcesDictNazwa.Add("KE", "KENYA");
            resourcesDictNazwa.Add("KG", "KYRGYZSTAN");
            resourcesDictNazwa.Add("KI", "KIRIBATI");
            resourcesDictNazwa.Add("CO", "COLOMBIA");
            resourcesDictNazwa.Add("KM", "COMOROS");
            resourcesDictNazwa.Add("CG", "CONGO");
            resourcesDictNazwa.Add("CD", "CONGO, THE DEMOCRATIC REPUBLIC OF THE");
            resourcesDictNazwa.Add("KP", "KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF");
            // XK is the only real code given an empty English name, while the empty code maps to
            // "EMPTY" a few lines below. An English-name search for "" therefore lands on XK.
            resourcesDictNazwa.Add("XK", "");
            resourcesDictNazwa.Add("CR", "COSTA RICA");
            resourcesDictNazwa.Add("CU", "CUBA");
            resourcesDictNazwa.Add("KW", "KUWAIT");
            resourcesDictNazwa.Add("LA", "LAO PEOPLE'S DEMOCRATIC REPUBLIC");
            resourcesDictNazwa.Add("LS", "LESOTHO");
            resourcesDictNazwa.Add("LB", "LEBANON");
            resourcesDictNazwa.Add("LR", "LIBERIA");
            resourcesDictNazwa.Add("LY", "LIBYAN ARAB JAMAHIRIYA");
            resourcesDictNazwa.Add("LI", "LIECHTENSTEIN");
            resourcesDictNazwa.Add("LT", "LITHUANIA");
            resourcesDictNazwa.Add("LU", "LUXEMBOURG");
            resourcesDictNazwa.Add("MK", "MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF");
            resourcesDictNazwa.Add("MG", "MADAGASCAR");
            resourcesDictNazwa.Add("YT", "MAYOTTE");
            resourcesDictNazwa.Add("MO", "MACAU");
            resourcesDictNazwa.Add("MW", "MALAWI");
            resourcesDictNazwa.Add("MV", "MALDIVES");
            resourcesDictNazwa.Add("MY", "MALAYSIA");
            resourcesDictNazwa.Add("ML", "MALI");
            resourcesDictNazwa.Add("MT", "MALTA");
            resourcesDictNazwa.Add("MP", "NORTHERN MARIANA ISLANDS");
            resourcesDictNazwa.Add("MA", "MOROCCO");
            resourcesDictNazwa.Add("MQ", "MARTINIQUE");
            resourcesDictNazwa.Add("MR", "MAURITANIA");
            resourcesDictNazwa.Add("MU", "MAURITIUS");
            resourcesDictNazwa.Add("MX", "MEXICO");
            resourcesDictNazwa.Add("XL", "MELILLA");
            resourcesDictNazwa.Add("FM", "MICRONESIA, FEDERATED STATES OF");
            resourcesDictNazwa.Add("UM", "UNITED STATES MINOR OUTLYING ISLANDS");
            resourcesDictNazwa.Add("MC", "MONACO");
            resourcesDictNazwa.Add("MN", "MONGOLIA");
            resourcesDictNazwa.Add("MS", "MONTSERRAT");
            resourcesDictNazwa.Add("MZ", "MOZAMBIQUE");
            resourcesDictNazwa.Add("MD", "MOLDOVA, REPUBLIC OF");
            resourcesDictNazwa.Add("MM", "MYANMAR");
            resourcesDictNazwa.Add("NA", "NAMIBIA");
            resourcesDictNazwa.Add("NR", "NAURU");
            resourcesDictNazwa.Add("NP", "NEPAL");
            resourcesDictNazwa.Add("DE", "GERMANY");
            resourcesDictNazwa.Add("NE", "NIGER");
            resourcesDictNazwa.Add("NG", "NIGERIA");
            resourcesDictNazwa.Add("NI", "NICARAGUA");
            resourcesDictNazwa.Add("NU", "NIUE");
            resourcesDictNazwa.Add("NF", "NORFOLK ISLAND");
            resourcesDictNazwa.Add("NO", "NORWAY");
            resourcesDictNazwa.Add("NC", "NEW CALEDONIA");
            resourcesDictNazwa.Add("NZ", "NEW ZEALAND");
            resourcesDictNazwa.Add("PS", "PALESTINIAN TERRITORY, OCCUPIED");
            resourcesDictNazwa.Add("OM", "OMAN");
            resourcesDictNazwa.Add("PK", "PAKISTAN");
            resourcesDictNazwa.Add("PW", "PALAU");
            resourcesDictNazwa.Add("PA", "PANAMA");
            resourcesDictNazwa.Add("PG", "PAPUA NEW GUINEA");
            resourcesDictNazwa.Add("PY", "PARAGUAY");
            resourcesDictNazwa.Add("PE", "PERU");
            resourcesDictNazwa.Add("PN", "PITCAIRN");
            resourcesDictNazwa.Add("PF", "FRENCH POLYNESIA");
            resourcesDictNazwa.Add("PL", "POLAND");
            resourcesDictNazwa.Add("PR", "PUERTO RICO");
            resourcesDictNazwa.Add("PT", "PORTUGAL");
            resourcesDictNazwa.Add("CZ", "CZECH REPUBLIC");
            resourcesDictNazwa.Add("KR", "KOREA, REPUBLIC OF");
            resourcesDictNazwa.Add("ZA", "SOUTH AFRICA");
            resourcesDictNazwa.Add("CF", "CENTRAL AFRICAN REPUBLIC");
            resourcesDictNazwa.Add("RE", "REUNION");
            resourcesDictNazwa.Add("RU", "RUSSIAN FEDERATION");
            resourcesDictNazwa.Add("RW", "RWANDA");
            resourcesDictNazwa.Add("RO", "ROMANIA");
            resourcesDictNazwa.Add("EH", "WESTERN SAHARA");
            resourcesDictNazwa.Add("BL", "SAINT BARTHELEMY");
            resourcesDictNazwa.Add("MF", "SAINT MARTIN");
            resourcesDictNazwa.Add("SV", "EL SALVADOR");
            resourcesDictNazwa.Add("WS", "SAMOA");
            resourcesDictNazwa.Add("SM", "SAN MARINO");
            resourcesDictNazwa.Add("SN", "SENEGAL");
            resourcesDictNazwa.Add("RS", "SERBIA");
            resourcesDictNazwa.Add("SC", "SEYCHELLES");
            resourcesDictNazwa.Add("SL", "SIERRA LEONE");
            resourcesDictNazwa.Add("SG", "SINGAPORE");
            resourcesDictNazwa.Add("SO", "SOMALIA");
            resourcesDictNazwa.Add("GS", "SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS");
            resourcesDictNazwa.Add("LK", "SRI LANKA");
            resourcesDictNazwa.Add("US", "UNITED STATES");
            resourcesDictNazwa.Add("LC", "SAINT LUCIA");
            resourcesDictNazwa.Add("PM", "SAINT PIERRE AND MIQUELON");
            resourcesDictNazwa.Add("VC", "SAINT VINCENT AND THE GRENADINES");
            resourcesDictNazwa.Add("SZ", "SWAZILAND");
            resourcesDictNazwa.Add("SD", "SUDAN");
            resourcesDictNazwa.Add("SS", "SOUTH SUDAN");
            resourcesDictNazwa.Add("SR", "SURINAME");
            resourcesDictNazwa.Add("SJ", "SVALBARD AND JAN MAYEN");
            resourcesDictNazwa.Add("SY", "SYRIAN ARAB REPUBLIC");
            resourcesDictNazwa.Add("CH", "SWITZERLAND");
            resourcesDictNazwa.Add("SE", "SWEDEN");
            resourcesDictNazwa.Add("SK", "SLOVAKIA");
            resourcesDictNazwa.Add("SI", "SLOVENIA");
            resourcesDictNazwa.Add("TJ", "TAJIKISTAN");
            resourcesDictNazwa.Add("TH", "THAILAND");
            resourcesDictNazwa.Add("TW", "TAIWAN, PROVINCE OF CHINA");
            resourcesDictNazwa.Add("TZ", "TANZANIA, UNITED REPUBLIC OF");
            resourcesDictNazwa.Add("TG", "TOGO");
            resourcesDictNazwa.Add("TK", "TOKELAU");
            resourcesDictNazwa.Add("TO", "TONGA");
            resourcesDictNazwa.Add("TT", "TRINIDAD AND TOBAGO");
            resourcesDictNazwa.Add("TN", "TUNISIA");
            resourcesDictNazwa.Add("TR", "TURKEY");
            resourcesDictNazwa.Add("TM", "TURKMENISTAN");
            resourcesDictNazwa.Add("TC", "TURKS AND CAICOS ISLANDS");
            resourcesDictNazwa.Add("TV", "TUVALU");
            resourcesDictNazwa.Add("UG", "UGANDA");
            resourcesDictNazwa.Add("UA", "UKRAINE");
            resourcesDictNazwa.Add("UY", "URUGUAY");
            resourcesDictNazwa.Add("UZ", "UZBEKISTAN");
            resourcesDictNazwa.Add("VU", "VANUATU");
            resourcesDictNazwa.Add("WF", "WALLIS AND FUTUNA");
            resourcesDictNazwa.Add("VA", "HOLY SEE (VATICAN CITY STATE)");
            resourcesDictNazwa.Add("VE", "VENEZUELA");
            resourcesDictNazwa.Add("GB", "UNITED KINGDOM");
            resourcesDictNazwa.Add("VN", "VIET NAM");
            resourcesDictNazwa.Add("TL", "EAST TIMOR");
            resourcesDictNazwa.Add("CI", "COTE D'IVOIRE");
            resourcesDictNazwa.Add("BV", "BOUVET ISLAND");
            resourcesDictNazwa.Add("CX", "CHRISTMAS ISLAND");
            resourcesDictNazwa.Add("IM", "ISLE OF MAN");
            resourcesDictNazwa.Add("AX", "ALAND ISLANDS");
            resourcesDictNazwa.Add("CK", "COOK ISLANDS");
            resourcesDictNazwa.Add("VI", "VIRGIN ISLANDS, U.S.");
            resourcesDictNazwa.Add("VG", "VIRGIN ISLANDS, BRITISH");
            resourcesDictNazwa.Add("CC", "COCOS (KEELING) ISLANDS");
            resourcesDictNazwa.Add("MH", "MARSHALL ISLANDS");
            resourcesDictNazwa.Add("FO", "FAROE ISLANDS");
            resourcesDictNazwa.Add("SB", "SOLOMON ISLANDS");
            resourcesDictNazwa.Add("SX", "SINT MARTEEN");
            resourcesDictNazwa.Add("ST", "SAO TOME AND PRINCIPE");
            resourcesDictNazwa.Add("HU", "HUNGARY");
            resourcesDictNazwa.Add("IT", "ITALY");
            resourcesDictNazwa.Add("ZM", "ZAMBIA");
            resourcesDictNazwa.Add("CV", "CAPE VERDE");
            resourcesDictNazwa.Add("ZW", "ZIMBABWE");
            resourcesDictNazwa.Add("AE", "UNITED ARAB EMIRATES");
            resourcesDictNazwa.Add("LV", "LATVIA");
            resourcesDictNazwa.Add("SH", "SAINT HELENA");
            // The empty code maps to the literal "EMPTY", which makes "EMPTY" a name that
            // getItemByNazwa can find, returning entry 1.
            resourcesDictNazwa.Add("", "EMPTY");
            #endregion
            #region Rodzaj
            // Rodzaj holds only three values. 0 goes to PL and to the empty code. 1 goes to a
            // fixed group that includes AT, BE, DE, EL, GR, XI and IT, among others. 2 goes to
            // every other code. GB is the single entry whose value comes from a condition.
            resourcesDictRodzaj.Clear();
            // Order in this table does not matter, because AddItem reads it by code. The order
            // differs slightly from the name tables (for example BQ before BT), and that is
            // harmless.
            resourcesDictRodzaj.Add("AF", 2);
            resourcesDictRodzaj.Add("AL", 2);
            resourcesDictRodzaj.Add("DZ", 2);
            resourcesDictRodzaj.Add("AD", 2);
            resourcesDictRodzaj.Add("AO", 2);
            resourcesDictRodzaj.Add("AI", 2);
            resourcesDictRodzaj.Add("AQ", 2);
            resourcesDictRodzaj.Add("AG", 2);
            resourcesDictRodzaj.Add("AN", 2);
            resourcesDictRodzaj.Add("SA", 2);
            resourcesDictRodzaj.Add("AR", 2);
            resourcesDictRodzaj.Add("AM", 2);
            resourcesDictRodzaj.Add("AW", 2);
            resourcesDictRodzaj.Add("AU", 2);
            resourcesDictRodzaj.Add("AT", 1);
            resourcesDictRodzaj.Add("AZ", 2);
            resourcesDictRodzaj.Add("BS", 2);
            resourcesDictRodzaj.Add("BH", 2);
            resourcesDictRodzaj.Add("BD", 2);
            resourcesDictRodzaj.Add("BB", 2);
            resourcesDictRodzaj.Add("BE", 1);
            resourcesDictRodzaj.Add("BZ", 2);
            resourcesDictRodzaj.Add("BJ", 2);
            resourcesDictRodzaj.Add("BM", 2);
            resourcesDictRodzaj.Add("BQ", 2);
            resourcesDictRodzaj.Add("BT", 2);
            resourcesDictRodzaj.Add("BY", 2);
            resourcesDictRodzaj.Add("BO", 2);
            resourcesDictRodzaj.Add("BW", 2);
            resourcesDictRodzaj.Add("BA", 2);
            resourcesDictRodzaj.Add("BR", 2);
            resourcesDictRodzaj.Add("BN", 2);
            resourcesDictRodzaj.Add("IO", 2);
            resourcesDictRodzaj.Add("BF", 2);
            resourcesDictRodzaj.Add("BI", 2);
            resourcesDictRodzaj.Add("BG", 1);
            resourcesDictRodzaj.Add("XC", 2);
            resourcesDictRodzaj.Add("CL", 2);
            resourcesDictRodzaj.Add("CN", 2);
            resourcesDictRodzaj.Add("HR", 1);
            resourcesDictRodzaj.Add("CW", 2);
            resourcesDictRodzaj.Add("CY", 1);
            resourcesDictRodzaj.Add("TD", 2);
            resourcesDictRodzaj.Add("ME", 2);
            resourcesDictRodzaj.Add("DK", 1);
            resourcesDictRodzaj.Add("DM", 2);
            resourcesDictRodzaj.Add("DO", 2);
            resourcesDictRodzaj.Add("DJ", 2);
            resourcesDictRodzaj.Add("EG", 2);
            resourcesDictRodzaj.Add("EC", 2);
            resourcesDictRodzaj.Add("ER", 2);
            resourcesDictRodzaj.Add("EE", 1);
            resourcesDictRodzaj.Add("ET", 2);
            resourcesDictRodzaj.Add("FK", 2);
            resourcesDictRodzaj.Add("KN", 2);
            resourcesDictRodzaj.Add("FJ", 2);
            resourcesDictRodzaj.Add("PH", 2);
            resourcesDictRodzaj.Add("FI", 1);
            resourcesDictRodzaj.Add("FR", 1);
            resourcesDictRodzaj.Add("TF", 2);
            resourcesDictRodzaj.Add("GA", 2);
            resourcesDictRodzaj.Add("GM", 2);
            resourcesDictRodzaj.Add("GH", 2);
            resourcesDictRodzaj.Add("GI", 2);
            resourcesDictRodzaj.Add("EL", 1);
            resourcesDictRodzaj.Add("GR", 1);
            resourcesDictRodzaj.Add("GD", 2);
            resourcesDictRodzaj.Add("GL", 2);
            resourcesDictRodzaj.Add("GE", 2);
            resourcesDictRodzaj.Add("GU", 2);
            resourcesDictRodzaj.Add("GG", 2);
            resourcesDictRodzaj.Add("GY", 2);
            resourcesDictRodzaj.Add("GF", 2);
            resourcesDictRodzaj.Add("GP", 2);
            resourcesDictRodzaj.Add("GT", 2);
            resourcesDictRodzaj.Add("GN", 2);
            resourcesDictRodzaj.Add("GW", 2);
            resourcesDictRodzaj.Add("GQ", 2);
            resourcesDictRodzaj.Add("HT", 2);
            resourcesDictRodzaj.Add("HM", 2);
            resourcesDictRodzaj.Add("ES", 1);
            resourcesDictRodzaj.Add("NL", 1);
            resourcesDictRodzaj.Add("HN", 2);
            resourcesDictRodzaj.Add("HK", 2);
            resourcesDictRodzaj.Add("IN", 2);
            resourcesDictRodzaj.Add("ID", 2);
            resourcesDictRodzaj.Add("IQ", 2);
            resourcesDictRodzaj.Add("IR", 2);
            resourcesDictRodzaj.Add("IE", 1);
            resourcesDictRodzaj.Add("XI", 1);
            resourcesDictRodzaj.Add("IS", 2);
            resourcesDictRodzaj.Add("IL", 2);
            resourcesDictRodzaj.Add("JM", 2);
            resourcesDictRodzaj.Add("JP", 2);
            resourcesDictRodzaj.Add("YE", 2);
            resourcesDictRodzaj.Add("JE", 2);
            resourcesDictRodzaj.Add("JO", 2);
            resourcesDictRodzaj.Add("YU", 2);
            resourcesDictRodzaj.Add("KY", 2);
            resourcesDictRodzaj.Add("KH", 2);
            resourcesDictRodzaj.Add("CM", 2);
            resourcesDictRodzaj.Add("CA", 2);
            resourcesDictRodzaj.Add("QA", 2);
            resourcesDictRodzaj.Add("KZ", 2);
            resourcesDictRodzaj.Add("KE", 2);
            resourcesDictRodzaj.Add("KG", 2);
            resourcesDictRodzaj.Add("KI", 2);
            resourcesDictRodzaj.Add("CO", 2);
            resourcesDictRodzaj.Add("KM", 2);
            resourcesDictRodzaj.Add("CG", 2);
            resourcesDictRodzaj.Add("CD", 2);
            resourcesDictRodzaj.Add("KP", 2);
            resourcesDictRodzaj.Add("XK", 2);
            resourcesDictRodzaj.Add("CR", 2);
            resourcesDictRodzaj.Add("CU", 2);
            resourcesDictRodzaj.Add("KW", 2);
            resourcesDictRodzaj.Add("LA", 2);
            resourcesDictRodzaj.Add("LS", 2);
            resourcesDictRodzaj.Add("LB", 2);
            resourcesDictRodzaj.Add("LR", 2);
            resourcesDictRodzaj.Add("LY", 2);
            resourcesDictRodzaj.Add("LI", 2);
            resourcesDictRodzaj.Add("LT", 1);
            resourcesDictRodzaj.Add("LU", 1);
            resourcesDictRodzaj.Add("MK", 2);
            resourcesDictRodzaj.Add("MG", 2);
            resourcesDictRodzaj.Add("YT", 2);
            resourcesDictRodzaj.Add("MO", 2);
            resourcesDictRodzaj.Add("MW", 2);
            resourcesDictRodzaj.Add("MV", 2);
            resourcesDictRodzaj.Add("MY", 2);
            resourcesDictRodzaj.Add("ML", 2);
            resourcesDictRodzaj.Add("MT", 1);
            resourcesDictRodzaj.Add("MP", 2);
            resourcesDictRodzaj.Add("MA", 2);
            resourcesDictRodzaj.Add("MQ", 2);
            resourcesDictRodzaj.Add("MR", 2);
            resourcesDictRodzaj.Add("MU", 2);
            resourcesDictRodzaj.Add("MX", 2);
            resourcesDictRodzaj.Add("XL", 2);
            resourcesDictRodzaj.Add("FM", 2);
            resourcesDictRodzaj.Add("UM", 2);
            resourcesDictRodzaj.Add("MC", 2);
            resourcesDictRodzaj.Add("MN", 2);
            resourcesDictRodzaj.Add("MS", 2);
            resourcesDictRodzaj.Add("MZ", 2);
            resourcesDictRodzaj.Add("MD", 2);
            resourcesDictRodzaj.Add("MM", 2);
            resourcesDictRodzaj.Add("NA", 2);
            resourcesDictRodzaj.Add("NR", 2);
            resourcesDictRodzaj.Add("NP", 2);
            resourcesDictRodzaj.Add("DE", 1);
            resourcesDictRodzaj.Add("NE", 2);
            resourcesDictRodzaj.Add("NG", 2);
            resourcesDictRodzaj.Add("NI", 2);
            resourcesDictRodzaj.Add("NU", 2);
            resourcesDictRodzaj.Add("NF", 2);
            resourcesDictRodzaj.Add("NO", 2);
            resourcesDictRodzaj.Add("NC", 2);
            resourcesDictRodzaj.Add("NZ", 2);
            resourcesDictRodzaj.Add("PS", 2);
            resourcesDictRodzaj.Add("OM", 2);
            resourcesDictRodzaj.Add("PK", 2);
            resourcesDictRodzaj.Add("PW", 2);
            resourcesDictRodzaj.Add("PA", 2);
            resourcesDictRodzaj.Add("PG", 2);
            resourcesDictRodzaj.Add("PY", 2);
            resourcesDictRodzaj.Add("PE", 2);
            resourcesDictRodzaj.Add("PN", 2);
            resourcesDictRodzaj.Add("PF", 2);
            // PL is the only real code with 0. AddItem also yields 0 for any code that has no
            // entry in this table, so a code left out here would carry the same Rodzaj as PL and
            // the empty code.
            resourcesDictRodzaj.Add("PL", 0);
            resourcesDictRodzaj.Add("PR", 2);
            resourcesDictRodzaj.Add("PT", 1);
            resourcesDictRodzaj.Add("CZ", 1);
            resourcesDictRodzaj.Add("KR", 2);
            resourcesDictRodzaj.Add("ZA", 2);
            resourcesDictRodzaj.Add("CF", 2);
            resourcesDictRodzaj.Add("RE", 2);
            resourcesDictRodzaj.Add("RU", 2);
            resourcesDictRodzaj.Add("RW", 2);
            resourcesDictRodzaj.Add("RO", 1);
            resourcesDictRodzaj.Add("EH", 2);
            resourcesDictRodzaj.Add("BL", 2);
            resourcesDictRodzaj.Add("MF", 2);
            resourcesDictRodzaj.Add("SV", 2);
            resourcesDictRodzaj.Add("WS", 2);
            resourcesDictRodzaj.Add("SM", 2);
            resourcesDictRodzaj.Add("SN", 2);
            resourcesDictRodzaj.Add("RS", 2);
            resourcesDictRodzaj.Add("SC", 2);
            resourcesDictRodzaj.Add("SL", 2);
            resourcesDictRodzaj.Add("SG", 2);
            resourcesDictRodzaj.Add("SO", 2);
            resourcesDictRodzaj.Add("GS", 2);
            resourcesDictRodzaj.Add("LK", 2);
            resourcesDictRodzaj.Add("US", 2);
            resourcesDictRodzaj.Add("LC", 2);
            resourcesDictRodzaj.Add("PM", 2);
            resourcesDictRodzaj.Add("VC", 2);
            resourcesDictRodzaj.Add("SZ", 2);
            resourcesDictRodzaj.Add("SD", 2);
            resourcesDictRodzaj.Add("SR", 2);
            resourcesDictRodzaj.Add("SJ", 2);
            resourcesDictRodzaj.Add("SY", 2);
            resourcesDictRodzaj.Add("CH", 2);
            resourcesDictRodzaj.Add("SE", 1);
            resourcesDictRodzaj.Add("SK", 1);
            resourcesDictRodzaj.Add("SI", 1);
            resourcesDictRodzaj.Add("TJ", 2);
            resourcesDictRodzaj.Add("TH", 2);
            resourcesDictRodzaj.Add("TW", 2);
            resourcesDictRodzaj.Add("TZ", 2);
            resourcesDictRodzaj.Add("TG", 2);
            resourcesDictRodzaj.Add("TK", 2);
            resourcesDictRodzaj.Add("TO", 2);
            resourcesDictRodzaj.Add("TT", 2);
            resourcesDictRodzaj.Add("TN", 2);
            resourcesDictRodzaj.Add("TR", 2);
            resourcesDictRodzaj.Add("TM", 2);
            resourcesDictRodzaj.Add("TC", 2);
            resourcesDictRodzaj.Add("TV", 2);
            resourcesDictRodzaj.Add("UG", 2);
            resourcesDictRodzaj.Add("UA", 2);
            resourcesDictRodzaj.Add("UY", 2);
            resourcesDictRodzaj.Add("UZ", 2);
            resourcesDictRodzaj.Add("VU", 2);
            resourcesDictRodzaj.Add("WF", 2);
            resourcesDictRodzaj.Add("VA", 2);
            resourcesDictRodzaj.Add("VE", 2);
            // GB is decided when this runs. With CheckingGBStatusOnToday true, the local date from
            // DateTime.Today is compared against 2021: a year below it gives 1, and that year or
            // later gives 2. With the flag false, GB always gets 2. The date is read only here, so
            // an instance that stays loaded keeps the value from its first load.
            if (this.CheckingGBStatusOnToday == true)
                resourcesDictRodzaj.Add("GB", System.DateTime.Today.Year < 2021 ? 1 : 2);
            else
                resourcesDictRodzaj.Add("GB", 2);
            resourcesDictRodzaj.Add("VN", 2);
            resourcesDictRodzaj.Add("TL", 2);
            resourcesDictRodzaj.Add("CI", 2);
            resourcesDictRodzaj.Add("BV", 2);
            resourcesDictRodzaj.Add("CX", 2);
            resourcesDictRodzaj.Add("IM", 2);
            resourcesDictRodzaj.Add("AX", 2);
            resourcesDictRodzaj.Add("CK", 2);
            resourcesDictRodzaj.Add("VI", 2);
            resourcesDictRodzaj.Add("VG", 2);
            resourcesDictRodzaj.Add("CC", 2);
            resourcesDictRodzaj.Add("MH", 2);
            resourcesDictRodzaj.Add("FO", 2);
            resourcesDictRodzaj.Add("SB", 2);
            resourcesDictRodzaj.Add("SS", 2);
            resourcesDictRodzaj.Add("ST", 2);
            resourcesDictRodzaj.Add("SX", 2);
            resourcesDictRodzaj.Add("HU", 1);
            resourcesDictRodzaj.Add("IT", 1);
            resourcesDictRodzaj.Add("ZM", 2);
            resourcesDictRodzaj.Add("CV", 2);
            resourcesDictRodzaj.Add("ZW", 2);
            resourcesDictRodzaj.Add("AE", 2);
            resourcesDictRodzaj.Add("LV", 1);
            resourcesDictRodzaj.Add("SH", 2);
            // The empty code gets Rodzaj 0, the same value as PL. The Rodzaj field alone does not
            // distinguish the two.
            resourcesDictRodzaj.Add("", 0);
            #endregion
        }
		/// <summary>
		/// Creates one OpConstKraj for a code from whatever the three tables hold and stores it
		/// under _key, then returns the next free key. TryGetValue leaves each out variable at its
		/// default when the code is absent, so a missing name becomes null and a missing Rodzaj
		/// becomes 0 instead of raising an error. This must run after LoadCurrentResources; with
		/// empty tables every entry would get null names and 0.
		/// </summary>
		private int AddItem(int _key, string _skrot)
		{
			// The three lookups do not depend on each other. A code found in one table but not
			// another still produces an entry with the fields that were found.
			string _sNazwaPL;
			resourcesDictNazwaPL.TryGetValue(_skrot, out _sNazwaPL);
			string _sNazwa;
			resourcesDictNazwa.TryGetValue(_skrot, out _sNazwa);
			int _iRodzaj;
			resourcesDictRodzaj.TryGetValue(_skrot, out _iRodzaj);

			// Arguments are evaluated left to right. The dictionary key and the OpConstKraj key
			// both get the value before the increment, and then the local copy increases and is
			// returned. For example, AddItem(1, "") stores entry 1 under key 1 and returns 2. Add
			// would throw on a repeated key, but within one load keys only grow and the dictionary
			// is cleared first.
			m_itemsDictionary.Add(_key, new OpConstKraj(_key++, _skrot, _sNazwa, _sNazwaPL, _iRodzaj));
			return _key;
		}
		/// <summary>
		/// Builds the whole collection. It refreshes the lookup tables, empties the entry
		/// dictionary and adds one entry per listed code, feeding the key each AddItem returns into
		/// the next call. Keys are positional, starting at 1 and rising by one per line. Inserting,
		/// removing or reordering a code shifts the key of every entry after it, so only codes
		/// appended at the end leave existing keys unchanged.
		/// </summary>
		private void LoadCollection()
		{
			// The tables must be filled before the first AddItem call, because AddItem only reads
			// them and never fills them itself.
			LoadCurrentResources();
			// Clearing lets a retry after a failed load rebuild from scratch instead of throwing
			// on the first key that is already present.
			m_itemsDictionary.Clear();

			// Numbering starts at 1, so 0 is never a key and getItemByKey(0) returns null.
			int _iIndex = 1;
			// The empty code always gets key 1, ahead of every real code, because it is added
			// first.
			_iIndex = AddItem(_iIndex, "");
			// AF gets key 2. Each following line takes the next number, so an entry's key is its
			// position in this list.
			_iIndex = AddItem(_iIndex, "AF");
			_iIndex = AddItem(_iIndex, "AL");
			_iIndex = AddItem(_iIndex, "DZ");
			_iIndex = AddItem(_iIndex, "AD");
			_iIndex = AddItem(_iIndex, "AO");
			_iIndex = AddItem(_iIndex, "AI");
			_iIndex = AddItem(_iIndex, "AQ");
			_iIndex = AddItem(_iIndex, "AG");
			_iIndex = AddItem(_iIndex, "AN");
			_iIndex = AddItem(_iIndex, "SA");
			_iIndex = AddItem(_iIndex, "AR");
			_iIndex = AddItem(_iIndex, "AM");
			_iIndex = AddItem(_iIndex, "AW");
			_iIndex = AddItem(_iIndex, "AU");
			_iIndex = AddItem(_iIndex, "AT");
			_iIndex = AddItem(_iIndex, "AZ");
			_iIndex = AddItem(_iIndex, "BS");
			_iIndex = AddItem(_iIndex, "BH");
			_iIndex = AddItem(_iIndex, "BD");
			_iIndex = AddItem(_iIndex, "BB");
			_iIndex = AddItem(_iIndex, "BE");
			_iIndex = AddItem(_iIndex, "BZ");
			_iIndex = AddItem(_iIndex, "BJ");
			_iIndex = AddItem(_iIndex, "BM");
			_iIndex = AddItem(_iIndex, "BT");
			_iIndex = AddItem(_iIndex, "BY");
			_iIndex = AddItem(_iIndex, "BO");
			_iIndex = AddItem(_iIndex, "BQ");
			_iIndex = AddItem(_iIndex, "BW");
			_iIndex = AddItem(_iIndex, "BA");
			_iIndex = AddItem(_iIndex, "BR");
			_iIndex = AddItem(_iIndex, "BN");
			_iIndex = AddItem(_iIndex, "IO");
			_iIndex = AddItem(_iIndex, "BF");
			_iIndex = AddItem(_iIndex, "BI");
			_iIndex = AddItem(_iIndex, "BG");
			_iIndex = AddItem(_iIndex, "XC");
			_iIndex = AddItem(_iIndex, "CL");
			_iIndex = AddItem(_iIndex, "CN");
			// CW is added before HR here, although the tables list HR first. Only this list
			// decides keys, so CW gets 41 and HR gets 42.
			_iIndex = AddItem(_iIndex, "CW");
			_iIndex = AddItem(_iIndex, "HR");
			_iIndex = AddItem(_iIndex, "CY");
			_iIndex = AddItem(_iIndex, "TD");
			_iIndex = AddItem(_iIndex, "ME");
			_iIndex = AddItem(_iIndex, "DK");
			_iIndex = AddItem(_iIndex, "DM");
			_iIndex = AddItem(_iIndex, "DO");
			_iIndex = AddItem(_iIndex, "DJ");
			_iIndex = AddItem(_iIndex, "EG");
			_iIndex = AddItem(_iIndex, "EC");
			_iIndex = AddItem(_iIndex, "ER");
			_iIndex = AddItem(_iIndex, "EE");
			_iIndex = AddItem(_iIndex, "ET");
			_iIndex = AddItem(_iIndex, "FK");
			_iIndex = AddItem(_iIndex, "KN");
			_iIndex = AddItem(_iIndex, "FJ");
			_iIndex = AddItem(_iIndex, "PH");
			_iIndex = AddItem(_iIndex, "FI");
			_iIndex = AddItem(_iIndex, "FR");
			_iIndex = AddItem(_iIndex, "TF");
			_iIndex = AddItem(_iIndex, "GA");
			_iIndex = AddItem(_iIndex, "GM");
			_iIndex = AddItem(_iIndex, "GH");
			_iIndex = AddItem(_iIndex, "GI");
			// EL and GR get the consecutive keys 66 and 67. In every field except code and key the
			// two entries are identical.
			_iIndex = AddItem(_iIndex, "EL");
			_iIndex = AddItem(_iIndex, "GR");
			_iIndex = AddItem(_iIndex, "GD");
			_iIndex = AddItem(_iIndex, "GL");
			_iIndex = AddItem(_iIndex, "GE");
			_iIndex = AddItem(_iIndex, "GU");
			_iIndex = AddItem(_iIndex, "GG");
			_iIndex = AddItem(_iIndex, "GY");
			_iIndex = AddItem(_iIndex, "GF");
			_iIndex = AddItem(_iIndex, "GP");
			_iIndex = AddItem(_iIndex, "GT");
			_iIndex = AddItem(_iIndex, "GN");
			_iIndex = AddItem(_iIndex, "GW");
			_iIndex = AddItem(_iIndex, "GQ");
			_iIndex = AddItem(_iIndex, "HT");
			_iIndex = AddItem(_iIndex, "HM");
			_iIndex = AddItem(_iIndex, "ES");
			_iIndex = AddItem(_iIndex, "NL");
			_iIndex = AddItem(_iIndex, "HN");
			_iIndex = AddItem(_iIndex, "HK");
			_iIndex = AddItem(_iIndex, "IN");
			_iIndex = AddItem(_iIndex, "ID");
			_iIndex = AddItem(_iIndex, "IQ");
			_iIndex = AddItem(_iIndex, "IR");
			_iIndex = AddItem(_iIndex, "IE");
			_iIndex = AddItem(_iIndex, "XI");
			_iIndex = AddItem(_iIndex, "IS");
			_iIndex = AddItem(_iIndex, "IL");
			_iIndex = AddItem(_iIndex, "JM");
			_iIndex = AddItem(_iIndex, "JP");
			_iIndex = AddItem(_iIndex, "YE");
			_iIndex = AddItem(_iIndex, "JE");
			_iIndex = AddItem(_iIndex, "JO");
			_iIndex = AddItem(_iIndex, "YU");
			_iIndex = AddItem(_iIndex, "KY");
			_iIndex = AddItem(_iIndex, "KH");
			_iIndex = AddItem(_iIndex, "CM");
			_iIndex = AddItem(_iIndex, "CA");
			_iIndex = AddItem(_iIndex, "QA");
			_iIndex = AddItem(_iIndex, "KZ");
			_iIndex = AddItem(_iIndex, "KE");
			_iIndex = AddItem(_iIndex, "KG");
			_iIndex = AddItem(_iIndex, "KI");
			_iIndex = AddItem(_iIndex, "CO");
			_iIndex = AddItem(_iIndex, "KM");
			_iIndex = AddItem(_iIndex, "CG");
			_iIndex = AddItem(_iIndex, "CD");
			_iIndex = AddItem(_iIndex, "KP");
			_iIndex = AddItem(_iIndex, "XK");
			_iIndex = AddItem(_iIndex, "CR");
			_iIndex = AddItem(_iIndex, "CU");
			_iIndex = AddItem(_iIndex, "KW");
			_iIndex = AddItem(_iIndex, "LA");
			_iIndex = AddItem(_iIndex, "LS");
			_iIndex = AddItem(_iIndex, "LB");
			_iIndex = AddItem(_iIndex, "LR");
			_iIndex = AddItem(_iIndex, "LY");
			_iIndex = AddItem(_iIndex, "LI");
			_iIndex = AddItem(_iIndex, "LT");
			_iIndex = AddItem(_iIndex, "LU");
			_iIndex = AddItem(_iIndex, "MK");
			_iIndex = AddItem(_iIndex, "MG");
			_iIndex = AddItem(_iIndex, "YT");
			_iIndex = AddItem(_iIndex, "MO");
			_iIndex = AddItem(_iIndex, "MW");
			_iIndex = AddItem(_iIndex, "MV");
			_iIndex = AddItem(_iIndex, "MY");
			_iIndex = AddItem(_iIndex, "ML");
			_iIndex = AddItem(_iIndex, "MT");
			_iIndex = AddItem(_iIndex, "MP");
			_iIndex = AddItem(_iIndex, "MA");
			_iIndex = AddItem(_iIndex, "MQ");
			_iIndex = AddItem(_iIndex, "MR");
			_iIndex = AddItem(_iIndex, "MU");
			_iIndex = AddItem(_iIndex, "MX");
			_iIndex = AddItem(_iIndex, "XL");
			_iIndex = AddItem(_iIndex, "FM");
			_iIndex = AddItem(_iIndex, "UM");
			_iIndex = AddItem(_iIndex, "MC");
			_iIndex = AddItem(_iIndex, "MN");
			_iIndex = AddItem(_iIndex, "MS");
			_iIndex = AddItem(_iIndex, "MZ");
			_iIndex = AddItem(_iIndex, "MD");
			_iIndex = AddItem(_iIndex, "MM");
			_iIndex = AddItem(_iIndex, "NA");
			_iIndex = AddItem(_iIndex, "NR");
			_iIndex = AddItem(_iIndex, "NP");
			_iIndex = AddItem(_iIndex, "DE");
			_iIndex = AddItem(_iIndex, "NE");
			_iIndex = AddItem(_iIndex, "NG");
			_iIndex = AddItem(_iIndex, "NI");
			_iIndex = AddItem(_iIndex, "NU");
			_iIndex = AddItem(_iIndex, "NF");
			_iIndex = AddItem(_iIndex, "NO");
			_iIndex = AddItem(_iIndex, "NC");
			_iIndex = AddItem(_iIndex, "NZ");
			_iIndex = AddItem(_iIndex, "PS");
			_iIndex = AddItem(_iIndex, "OM");
			_iIndex = AddItem(_iIndex, "PK");
			_iIndex = AddItem(_iIndex, "PW");
			_iIndex = AddItem(_iIndex, "PA");
			_iIndex = AddItem(_iIndex, "PG");
			_iIndex = AddItem(_iIndex, "PY");
			_iIndex = AddItem(_iIndex, "PE");
			_iIndex = AddItem(_iIndex, "PN");
			_iIndex = AddItem(_iIndex, "PF");
			// PL is entry 172. It and the empty code are the only entries with Rodzaj 0.
			_iIndex = AddItem(_iIndex, "PL");
			_iIndex = AddItem(_iIndex, "PR");
			_iIndex = AddItem(_iIndex, "PT");
			_iIndex = AddItem(_iIndex, "CZ");
			_iIndex = AddItem(_iIndex, "KR");
			_iIndex = AddItem(_iIndex, "ZA");
			_iIndex = AddItem(_iIndex, "CF");
			_iIndex = AddItem(_iIndex, "RE");
			_iIndex = AddItem(_iIndex, "RU");
			_iIndex = AddItem(_iIndex, "RW");
			_iIndex = AddItem(_iIndex, "RO");
			_iIndex = AddItem(_iIndex, "EH");
			_iIndex = AddItem(_iIndex, "BL");
			_iIndex = AddItem(_iIndex, "MF");
			_iIndex = AddItem(_iIndex, "SV");
			_iIndex = AddItem(_iIndex, "WS");
			_iIndex = AddItem(_iIndex, "SM");
			_iIndex = AddItem(_iIndex, "SN");
			_iIndex = AddItem(_iIndex, "RS");
			_iIndex = AddItem(_iIndex, "SC");
			_iIndex = AddItem(_iIndex, "SL");
			_iIndex = AddItem(_iIndex, "SG");
			_iIndex = AddItem(_iIndex, "SO");
			_iIndex = AddItem(_iIndex, "GS");
			_iIndex = AddItem(_iIndex, "LK");
			_iIndex = AddItem(_iIndex, "US");
			_iIndex = AddItem(_iIndex, "LC");
			_iIndex = AddItem(_iIndex, "PM");
			_iIndex = AddItem(_iIndex, "VC");
			_iIndex = AddItem(_iIndex, "SZ");
			_iIndex = AddItem(_iIndex, "SD");
			_iIndex = AddItem(_iIndex, "SR");
			_iIndex = AddItem(_iIndex, "SJ");
			// SS and SX come right after SJ here rather than where they sit in the name tables.
			// That gives them keys 205 and 206 and moves SY to 207.
			_iIndex = AddItem(_iIndex, "SS");
			_iIndex = AddItem(_iIndex, "SX");
			_iIndex = AddItem(_iIndex, "SY");
			_iIndex = AddItem(_iIndex, "CH");
			_iIndex = AddItem(_iIndex, "SE");
			_iIndex = AddItem(_iIndex, "SK");
			_iIndex = AddItem(_iIndex, "SI");
			_iIndex = AddItem(_iIndex, "TJ");
			_iIndex = AddItem(_iIndex, "TH");
			_iIndex = AddItem(_iIndex, "TW");
			_iIndex = AddItem(_iIndex, "TZ");
			_iIndex = AddItem(_iIndex, "TG");
			_iIndex = AddItem(_iIndex, "TK");
			_iIndex = AddItem(_iIndex, "TO");
			_iIndex = AddItem(_iIndex, "TT");
			_iIndex = AddItem(_iIndex, "TN");
			_iIndex = AddItem(_iIndex, "TR");
			_iIndex = AddItem(_iIndex, "TM");
			_iIndex = AddItem(_iIndex, "TC");
			_iIndex = AddItem(_iIndex, "TV");
			_iIndex = AddItem(_iIndex, "UG");
			_iIndex = AddItem(_iIndex, "UA");
			_iIndex = AddItem(_iIndex, "UY");
			_iIndex = AddItem(_iIndex, "UZ");
			_iIndex = AddItem(_iIndex, "VU");
			_iIndex = AddItem(_iIndex, "WF");
			_iIndex = AddItem(_iIndex, "VA");
			_iIndex = AddItem(_iIndex, "VE");
			// GB is entry 233. Its Rodzaj was fixed by LoadCurrentResources before this call,
			// based on CheckingGBStatusOnToday at that moment.
			_iIndex = AddItem(_iIndex, "GB");
			_iIndex = AddItem(_iIndex, "VN");
			_iIndex = AddItem(_iIndex, "TL");
			_iIndex = AddItem(_iIndex, "CI");
			_iIndex = AddItem(_iIndex, "BV");
			_iIndex = AddItem(_iIndex, "CX");
			_iIndex = AddItem(_iIndex, "IM");
			_iIndex = AddItem(_iIndex, "AX");
			_iIndex = AddItem(_iIndex, "CK");
			_iIndex = AddItem(_iIndex, "VI");
			_iIndex = AddItem(_iIndex, "VG");
			_iIndex = AddItem(_iIndex, "CC");
			_iIndex = AddItem(_iIndex, "MH");
			_iIndex = AddItem(_iIndex, "FO");
			_iIndex = AddItem(_iIndex, "SB");
			_iIndex = AddItem(_iIndex, "ST");
			_iIndex = AddItem(_iIndex, "HU");
			_iIndex = AddItem(_iIndex, "IT");
			_iIndex = AddItem(_iIndex, "ZM");
			_iIndex = AddItem(_iIndex, "CV");
			_iIndex = AddItem(_iIndex, "ZW");
			_iIndex = AddItem(_iIndex, "AE");
			_iIndex = AddItem(_iIndex, "LV");
			// SH is the last code, so it gets key 256 and Count becomes 256. The 257 that AddItem
			// returns is not used.
			_iIndex = AddItem(_iIndex, "SH");

			// Marked loaded only after every AddItem has succeeded. An exception from a resource
			// property or from a repeated Add leaves the flag false, so the next access tries the
			// whole load again.
			collectionLoaded = true;
		}
	}
}
