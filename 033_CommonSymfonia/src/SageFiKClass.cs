/*
 * Connects to an accounting program's SQL Server company database and caches its dictionaries for
 * the rest of the application. Company lists come from the per-user ini file under
 * ApplicationData, optionally merged with databases found on the configured server. Zaloguj
 * resolves a catalog to a SERVER/DATABASE pair, builds a connection string, hands it to DbCore and
 * then fills years, contractors, VAT rates, registers, accounts, document definitions, currencies,
 * exchange rates, account masks and JPK codes in a set order. Later lookups such as
 * GetDocumentById, GetKurs and GetMaskaKonta read those cached lists, so they depend on a
 * successful login. Wyloguj and Dispose drop some of the cached lists, and many interface members
 * return empty results or throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Common.Enums;
using Common.FK.Items;
using Common.Functions;
using Common.Sage.DB;
using Common.Sage.DB.Model;
using Common.Settings;
using Common.Symfonia.Classes;
using Telrivan.API.Items;
using Meltalix.Business.ExternalApi;
using Meltalix.Business.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;

namespace Common.Symfonia
{
	/// <summary>
	/// Implements IProgramFKClass on top of ProgramFkBase; the base members LOGIN, USER, SERVER,
	/// PASS, WIN_AUTH, KodyJpkVat, Error and ContextApp are set or read here.
	/// </summary>
	public class SageFiKClass : ProgramFkBase, IProgramFKClass, IDisposable
	{
		/// <summary>
		/// Settings are loaded once here, and app_data is built from the ApplicationData folder;
		/// the company map starts empty and is filled on the first GetFirmyAll call.
		/// </summary>
		public SageFiKClass()
		{
			this.setttings = SageSetting.Load();
			this.firmy_path = new Dictionary<string, Dictionary<string, string>>();
			this.app_data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sage", "Config", "Sage50.ini");
		}

		public FirmaDane Firma { get; set; }

		public List<StawkaVat> NazwyStawekVat { get; protected set; }

		public List<DaneClass> Lata { get; protected set; }

		public string RokObrachunkowy { get; set; }

		public List<IKontrahentItem> KontrahenciList { get; set; }

		public List<string> Tresci { get; protected set; }

		public Dictionary<string, List<string>> TresciTyp { get; protected set; }

		public List<Rejestr> RejestryZakupu { get; protected set; }

		public List<Rejestr> RejestrySprzedaz { get; protected set; }

		public List<string> RejestryZakup
		{
			get
			{
				// RejestryZakupu is set by GetRejestry during login and must be set before this is
				// read, because Select is called on it directly.
				return RejestryZakupu.Select((Rejestr x) => x.Nazwa).ToList<string>();
			}
		}

		public List<string> RejestrySprzedazy
		{
			get
			{
				return RejestrySprzedaz.Select((Rejestr x) => x.Nazwa).ToList<string>();
			}
		}

		public List<string> DefDokZakupu { get; protected set; }

		public List<string> DefDokSprzedazy { get; protected set; }

		public List<DaneClass> ABCList { get; protected set; }

		public List<KontoKsiegowe> Konta { get; protected set; }

		public int IdRokObrachunkowy { get; set; }

		public List<RachunekBnkItem> RachunkiBankowe
		{
			get
			{
				// A new empty list is returned on every read; no bank accounts are loaded for this
				// program.
				return new List<RachunekBnkItem>();
			}
		}

		public int RokObrachunkowyInt
		{
			get
			{
				// With no year selected this falls back to the current calendar year; otherwise
				// RokObrachunkowy must hold a numeric string, and a non-numeric catalog name makes
				// Convert.ToInt32 throw.
				if (string.IsNullOrEmpty(this.RokObrachunkowy))
				{
					return DateTime.Now.Year;
				}
				return Convert.ToInt32(this.RokObrachunkowy);
			}
		}

		public List<string> Operatorzy
		{
			get
			{
				// The users table is queried on every read through GetUsers, so DbCore must
				// already have been set up by Zaloguj.
				return this.GetUsers();
			}
		}

		public string LoginFirmaPath { get; protected set; } = string.Empty;

		public Dictionary<string, DokDane> DictDefDocument { get; protected set; } = new Dictionary<string, DokDane>();

		public List<string> ListaWalut { get; set; } = new List<string>();

		public string ConnectionString { get; protected set; } = string.Empty;

		public virtual ProgramFKTyp TypProgramu
		{
			get
			{
				return ProgramFKTyp.Sage50;
			}
		}

		/// <summary>
		/// Builds company data from the first company record plus the first address and phone rows
		/// with the same ContactGuid. The dodatkowe flag is not read, and all declaration flags are
		/// fixed values. If no address or phone row matches, FirstOrDefault returns null and
		/// reading its properties throws.
		/// </summary>
		public virtual FirmaDane GetFirmaDane(bool dodatkowe)
		{
			STCompanyData cd = DbCore.GetFirst<STCompanyData>();
			// When Vies is set the EU NIP is used instead of the local one; dashes are removed and
			// the result trimmed, so "123-456-78-90" becomes "1234567890".
			OfficeAddresses officeAddresses = DbCore.GetList<OfficeAddresses>().FirstOrDefault((OfficeAddresses x) => x.ContactGuid == cd.ContactGuid);
			STTeleContacts teleContacts = DbCore.GetList<STTeleContacts>().FirstOrDefault((STTeleContacts x) => x.ContactGuid == cd.ContactGuid);
			return new FirmaDane
			{
				Nazwa1 = cd.ShortName,
				NazwaProgramFK = base.LOGIN,
				Active = true,
				RodzajKsiegowosci = 0,
				BiezacyOkresObrach = this.RokObrachunkowyInt,
				NIP = (cd.Vies ? cd.NIP_UE : cd.NIP).Replace("-", string.Empty).Trim(),
				REGON = cd.REGON,
				OsobaFizyczna = false,
				KodPocztowy = officeAddresses.PostCode,
				Miejscowosc = officeAddresses.Place,
				NrDomu = officeAddresses.HouseNo,
				NrLokalu = officeAddresses.ApartmentNo,
				Poczta = officeAddresses.PostOffice,
				Ulica = officeAddresses.Street,
				Kraj = officeAddresses.Country,
				Powiat = officeAddresses.District,
				Gmina = officeAddresses.Commune,
				Wojewodztwo = officeAddresses.Province,
				Telefon = teleContacts.Telephone1,
				Email = teleContacts.Email1,
				VAT7 = true,
				Vat9M = false,
				UrzadCelnyAKCWW = string.Empty,
				AKCWW = false,
				PIT4 = false,
				UrzadSkarbowyPIT8A = string.Empty,
				CIT2 = false,
				PIT8A = false,
				VATUE = false,
				PIT5 = false,
				PIT5L = false,
				DRA = false,
				TypDokumentuDlaDeklaracji = string.Empty,
				FormaPlatnosciDlaDeklaracji = string.Empty,
				IzbaCelnaAKCWW = string.Empty,
				UrzadSkarbowyVAT7 = string.Empty,
				UrzadSkarbowy = string.Empty,
				Wlasciciele = new List<Wspolnik>()
			};
		}

		/// <summary>
		/// Clears only the contents list, purchase registers, ABC list, years and login path, and
		/// resets currencies to an empty list. Sales registers, accounts, contractors and rate
		/// tables stay as they are until the next login replaces them.
		/// </summary>
		public virtual void Wyloguj()
		{
			try
			{
				this.Tresci = null;
				this.RejestryZakupu = null;
				this.ABCList = null;
				this.Lata = null;
				this.LoginFirmaPath = string.Empty;
				this.ListaWalut = new List<string>();
			}
			catch
			{
			}
		}

		/// <summary>
		/// When winAuth is true the user and password are left out and integrated security is used.
		/// An empty catalog, as GetFirmyDB passes, leaves InitialCatalog empty, so the login's
		/// default database is used. MultipleActiveResultSets is switched on, allowing several
		/// active result sets on one connection.
		/// </summary>
		private string GetConnectionString(string server, string catalog, string userID, string pass, bool winAuth)
		{
			SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder
			{
				DataSource = server,
				InitialCatalog = catalog
			};
			if (!winAuth)
			{
				sqlConnectionStringBuilder.UserID = userID;
				sqlConnectionStringBuilder.Password = pass;
			}
			sqlConnectionStringBuilder.MultipleActiveResultSets = true;
			sqlConnectionStringBuilder.IntegratedSecurity = winAuth;
			return sqlConnectionStringBuilder.ConnectionString;
		}

		/// <summary>
		/// The server argument is overwritten from the company map, and userID is only stored in
		/// USER; the SQL credentials always come from settings. Loader order matters: GetLata sets
		/// IdRokObrachunkowy, which GetDefDokument filters on; GetRejestry supplies the register
		/// ids GetDefDokument uses; GetKontrahenci must run before GetKontaKsiegowe, which expands
		/// contractor accounts. Any exception ends in false with its message in err.
		/// </summary>
		public virtual bool Zaloguj(string server, string catalog, string userID, string pass, bool winAuth, object dodatkowe, out string err)
		{
			try
			{
				if (string.IsNullOrEmpty(catalog))
				{
					err = MainLang.NoSelectCompany;
					return false;
				}
				Dictionary<string, string> connetionData = this.GetConnetionData(catalog);
				if (connetionData == null)
				{
					err = MainLang.NoDbConfig;
					return false;
				}
				// TryGetValue sets server to null when SERVER is missing; the Equals call below
				// then throws, and the catch reports the message.
				connetionData.TryGetValue("SERVER", out server);
				string text;
				connetionData.TryGetValue("DATABASE", out text);
				// The catalog's server is accepted only if it equals the configured server
				// exactly, or after backslashes are trimmed from both ends, so a trailing
				// backslash on the stored name is ignored.
				if (!server.Equals(this.setttings.Server) && !server.Trim(new char[] { '\\' }).Equals(this.setttings.Server))
				{
					err = string.Format(MainLang.ProgramNoConfigSerwer, server);
					return false;
				}
				// The settings password is passed through Decrypt before it goes into the
				// connection string.
				this.ConnectionString = this.GetConnectionString(server, text, this.setttings.UserID, this.setttings.Password.Decrypt(), this.setttings.WinAuth);
				// Later DbCore calls in this class take no connection string, so they run against
				// the factory created here for this company.
				DbCore.CreateFactory(this.ConnectionString, false, false);
				err = string.Empty;
				base.LOGIN = catalog;
				base.USER = userID;
				this.GetLata();
				this.GetKontrahenci();
				this.GetStawkiVat();
				this.GetTresci();
				this.GetRejestry();
				this.GetABCList();
				this.GetKontaKsiegowe();
				this.GetDefDokument();
				this.GetWaluty();
				this.GetKursy();
				this.GetAllMaskiKont();
				this.GetKodyJpkVat();
				this.Firma = this.GetFirmaDane(false);
				// OnLogin runs only after every cache and Firma have been filled.
				base.OnLogin();
				return true;
			}
			catch (Exception ex)
			{
				err = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// For a catalog already in firmy_path, the stored pair is returned. For any other catalog,
		/// settings are reloaded and a pair is built that treats the catalog as a database on the
		/// configured server; this pair is not added to the map.
		/// </summary>
		private Dictionary<string, string> GetConnetionData(string catalog)
		{
			Dictionary<string, string> result;
			if (!this.firmy_path.TryGetValue(catalog, out result))
			{
				this.setttings = SageSetting.Load();
				result = new Dictionary<string, string>
				{
					{
						"SERVER",
						this.setttings.Server
					},
					{
						"DATABASE",
						catalog
					}
				};
			}
			return result;
		}

		/// <summary>
		/// Reuses the base SERVER, PASS and WIN_AUTH fields and the current USER. LOGIN is set
		/// before Zaloguj, which sets it again on success. Any failure returns false, and the error
		/// text is discarded.
		/// </summary>
		public virtual bool ZmienFirme(string firma, bool with_params)
		{
			try
			{
				string empty = string.Empty;
				base.LOGIN = firma;
				return this.Zaloguj(base.SERVER, firma, base.USER, base.PASS, base.WIN_AUTH, null, out empty);
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// firmy_path is filled on first use. Any failure while loading is replaced by a
		/// NoCompanyInSage exception. An empty map is not thrown as an error; it is stored in
		/// base.Error and returned as an empty list.
		/// </summary>
		protected override List<string> GetFirmyAll()
		{
			HashSet<string> hashSet;
			try
			{
				if (this.firmy_path == null || this.firmy_path.Count == 0)
				{
					this.LoadFirmyPath();
				}
				hashSet = new HashSet<string>(this.firmy_path.Keys);
			}
			catch
			{
				throw new Exception(MainLang.NoCompanyInSage);
			}
			if (this.firmy_path.Count == 0)
			{
				base.Error = new Exception(MainLang.NoCompanyInSage);
			}
			return hashSet.ToList<string>();
		}

		/// <summary>
		/// Lists the databases on the configured server once and stores them in companyCS. Each
		/// pair's Value becomes the key, and its Key becomes DATABASE next to the configured
		/// SERVER. Later calls return the stored keys without querying again, and a repeated Value
		/// makes Add throw.
		/// </summary>
		private List<string> GetFirmyDB()
		{
			if (this.companyCS.Count == 0)
			{
				this.setttings = SageSetting.Load();
				string connectionString = this.GetConnectionString(this.setttings.Server, "", this.setttings.UserID, this.setttings.Password.Decrypt(), this.setttings.WinAuth);
				foreach (KeyValuePair<string, string> keyValuePair in DbCore.GetDatabaseSage(connectionString))
				{
					Dictionary<string, string> dictionary = new Dictionary<string, string>
					{
						{
							"SERVER",
							this.setttings.Server
						},
						{
							"DATABASE",
							keyValuePair.Key
						}
					};
					this.companyCS.Add(keyValuePair.Value, dictionary);
				}
			}
			return this.companyCS.Keys.ToList<string>();
		}

		/// <summary>
		/// Every key under "Lista firm" is looked up under the same key in "Katalogi firm". The
		/// value there is a semicolon-separated list of KEY=VALUE pairs:
		/// "SERVER=HOST;DATABASE=FIRMA" gives two entries. Only companies on the configured server
		/// go into firmy_path, keyed by database name.
		/// </summary>
		private void LoadFirmyPath()
		{
			HashSet<string> hashSet = new HashSet<string>();
			Ini.Net.IniFile iniFile = new Ini.Net.IniFile(this.app_data);
			foreach (KeyValuePair<string, string> keyValuePair in iniFile.ReadSection("Lista firm"))
			{
				string connectionString = iniFile.ReadString("Katalogi firm", keyValuePair.Key);
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				string[] parts = connectionString.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < parts.Length; i++)
				{
					// Parts without '=' are dropped, and a value containing '=' is cut at its
					// second '='. A key repeated within one entry makes the Add below throw.
					string[] keyValue = parts[i].Split(new char[] { '=' });
					if (keyValue.Length >= 2)
					{
						dictionary.Add(keyValue[0], keyValue[1]);
					}
				}
				string server = null;
				string database = null;
				dictionary.TryGetValue("SERVER", out server);
				dictionary.TryGetValue("DATABASE", out database);
				// Settings are reloaded for every ini entry, so each comparison uses the current
				// stored server.
				this.setttings = SageSetting.Load();
				// Throws when SERVER is absent (server is null), unless the configured server is
				// null too. Entries for other servers are skipped.
				if (this.setttings.Server.Equals(server) || this.setttings.Server.Equals(server.Trim(new char[] { '\\' })))
				{
					// server_database pairs recorded in hashSet stop the same database on the same
					// server being added twice, whether it comes from the ini file or from the
					// server listing.
					string key = string.Format("{0}_{1}", server, database);
					if (!hashSet.Contains(key))
					{
						this.firmy_path.Add(database, dictionary);
						hashSet.Add(key);
					}
				}
			}
			// When GetCompanyWhithServer is set, databases found on the server are merged in after
			// the ini entries. A pair already read from the ini file is skipped by the shared
			// hashSet.
			if (this.setttings.GetCompanyWhithServer)
			{
				this.GetFirmyDB();
				foreach (KeyValuePair<string, Dictionary<string, string>> company in this.companyCS)
				{
					string server = null;
					string database = null;
					company.Value.TryGetValue("SERVER", out server);
					company.Value.TryGetValue("DATABASE", out database);
					string key = string.Format("{0}_{1}", server, database);
					if (!hashSet.Contains(key))
					{
						this.firmy_path.Add(database, company.Value);
						hashSet.Add(key);
					}
				}
			}
		}

		/// <summary>
		/// This is a fixed rate list, not read from the database. Positive IDs equal the
		/// percentage, and negative IDs mark the rates without a percentage. Four entries share
		/// Wartosc 0, so a search by value returns whichever of them comes first in this order.
		/// </summary>
		private void GetStawkiVat()
		{
			this.NazwyStawekVat = new List<StawkaVat>
			{
				new StawkaVat
				{
					ID = 23,
					Nazwa = "23 %",
					Wartosc = 23m
				},
				new StawkaVat
				{
					ID = 8,
					Nazwa = "8 %",
					Wartosc = 8m
				},
				new StawkaVat
				{
					ID = -1,
					Nazwa = "ZW",
					Wartosc = 0m
				},
				new StawkaVat
				{
					ID = -2,
					Nazwa = "NP",
					Wartosc = 0m
				},
				new StawkaVat
				{
					ID = 5,
					Nazwa = "5 %",
					Wartosc = 5m
				},
				new StawkaVat
				{
					ID = 0,
					Nazwa = "0 %",
					Wartosc = 0m
				},
				new StawkaVat
				{
					ID = -4,
					Nazwa = "Oblicz %",
					Wartosc = 0m
				}
			};
		}

		/// <summary>
		/// Rebuilds the list from all contractors, joining each one to its first address row by
		/// ContactGuid. Contractors without an address row are left out, and the address search is
		/// linear for each contractor.
		/// </summary>
		public virtual void GetKontrahenci()
		{
			this.KontrahenciList = new List<IKontrahentItem>();
			List<Kontrahent> kontrahenci = DbCore.GetList<Kontrahent>();
			List<OfficeAddresses> adresy = DbCore.GetList<OfficeAddresses>();
			foreach (Kontrahent contraktor in kontrahenci)
			{
				OfficeAddresses officeAddresses = adresy.FirstOrDefault((OfficeAddresses x) => x.ContactGuid == contraktor.ContactGuid);
				if (officeAddresses != null)
				{
					KontrahentItem item = new KontrahentItem
					{
						ID = contraktor.Id,
						Nazwa = contraktor.Name,
						Akronim = contraktor.Shortcut,
						NIP = contraktor.NIP,
						KodPocztowy = officeAddresses.PostCode,
						Miejscowosc = officeAddresses.Place,
						NrDomu = officeAddresses.HouseNo,
						NrLokalu = officeAddresses.ApartmentNo,
						Ulica = officeAddresses.Street
					};
					this.KontrahenciList.Add(item);
				}
			}
		}

		/// <summary>
		/// Reloads contractors first, then compares NIPs with dashes removed on both sides, so
		/// "123-45" matches "12345". The match is cast to KontrahentItem, and the result is null
		/// when nothing matches.
		/// </summary>
		public KontrahentItem GetKontrahentByNip(string nip)
		{
			this.GetKontrahenci();
			return (KontrahentItem)this.KontrahenciList.FirstOrDefault((IKontrahentItem a) => a.NIP.Replace("-", "").Equals(nip.Replace("-", "")));
		}

		/// <summary>
		/// Uses the cached list without reloading it; the match on Akronim is exact and
		/// case-sensitive.
		/// </summary>
		public KontrahentItem GetKontrahentByKod(string kod)
		{
			return (KontrahentItem)this.KontrahenciList.FirstOrDefault((IKontrahentItem a) => a.Akronim.Equals(kod));
		}

		/// <summary>
		/// Groups each content text under its Skrot, keeping database order within a group. A
		/// failure partway keeps the groups read so far.
		/// </summary>
		private void GetTresci()
		{
			this.TresciTyp = new Dictionary<string, List<string>>();
			try
			{
				foreach (TrescDok trescDok in DbCore.GetList<TrescDok>())
				{
					List<string> list;
					if (!this.TresciTyp.TryGetValue(trescDok.Skrot, out list))
					{
						list = new List<string>();
						this.TresciTyp.Add(trescDok.Skrot, list);
					}
					list.Add(trescDok.Tresc);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Zs 1 marks a purchase register and Zs 2 a sales register; other values are ignored. Both
		/// lists end sorted by name. If a failure happens partway, the lists keep what was read,
		/// unsorted.
		/// </summary>
		private void GetRejestry()
		{
			this.RejestryZakupu = new List<Rejestr>();
			this.RejestrySprzedaz = new List<Rejestr>();
			try
			{
				foreach (DefRej defRej in DbCore.GetList<DefRej>())
				{
					int id = defRej.Id;
					int defStawka = (int)defRej.DefStawka;
					int defAbc = defRej.DefAbc;
					Rejestr item = new Rejestr(id, defRej.Nazwa, defStawka, defAbc);
					if (defRej.Zs == 1)
					{
						this.RejestryZakupu.Add(item);
					}
					else if (defRej.Zs == 2)
					{
						this.RejestrySprzedaz.Add(item);
					}
				}
				this.RejestryZakupu = this.RejestryZakupu.OrderBy((Rejestr q) => q.Nazwa).ToList<Rejestr>();
				this.RejestrySprzedaz = this.RejestrySprzedaz.OrderBy((Rejestr q) => q.Nazwa).ToList<Rejestr>();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads only the definitions of the selected year, IdRokObrachunkowy from GetLata. A
		/// definition counts as purchase when its register is a purchase register or its Zs is 1,
		/// and as sales when its register is a sales register or Zs is 2; it can be both.
		/// Definitions with an empty Skrot skip the rest of the loop body. Each kept definition
		/// goes into DictDefDocument by Skrot, so Skrot values must be unique, because Add throws
		/// on a repeat.
		/// </summary>
		private void GetDefDokument()
		{
			List<int> listS = RejestrySprzedaz.Select(x => x.ID).ToList<int>();
			List<int> listZ = RejestryZakupu.Select(x => x.ID).ToList<int>();
			List<DefDok> listaListS = new List<DefDok>();
			List<DefDok> listaListZ = new List<DefDok>();
			this.DictDefDocument = new Dictionary<string, DokDane>();
			try
			{
				foreach (DefDok defDok in DbCore.GetList<DefDok>().Where((DefDok x) => x.RokId == this.IdRokObrachunkowy))
				{
					int rejestr = defDok.Rejestr;
					if (listZ.Contains(rejestr) || defDok.Zs == 1)
					{
						string skrot = defDok.Skrot;
						if (string.IsNullOrEmpty(skrot))
						{
							continue;
						}
						listaListZ.Add(defDok);
					}
					if (listS.Contains(rejestr) || defDok.Zs == 2)
					{
						string skrot = defDok.Skrot;
						if (string.IsNullOrEmpty(skrot))
						{
							continue;
						}
						listaListS.Add(defDok);
					}
					this.DictDefDocument.Add(defDok.Skrot, new DokDane(defDok.Skrot, defDok.Wzor, defDok.Rejestr));
				}
				// Both lists are ordered by definition Id, not by name.
				this.DefDokSprzedazy = listaListS.OrderBy((DefDok x) => x.Id).Select((DefDok x) => x.Skrot).ToList<string>();
				this.DefDokZakupu = listaListZ.OrderBy((DefDok x) => x.Id).Select((DefDok x) => x.Skrot).ToList<string>();
				// If FVZ is missing, it is added with Wzor 2 and register 0; FVS is handled the
				// same way below with Wzor 3. Both are added to DictDefDocument, so
				// GetDocumentById-style lookups by these shortcuts still find an entry.
				if (this.DefDokZakupu.Count == 0 || !this.DefDokZakupu.Contains("FVZ"))
				{
					this.DefDokZakupu.Add("FVZ");
					this.DictDefDocument.Add("FVZ", new DokDane("FVZ", 2, 0));
				}
				if (this.DefDokSprzedazy.Count == 0 || !this.DefDokSprzedazy.Contains("FVS"))
				{
					this.DefDokSprzedazy.Add("FVS");
					this.DictDefDocument.Add("FVS", new DokDane("FVS", 3, 0));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// PLN is always first, followed by the codes from the currencies table, so a PLN row there
		/// appears twice.
		/// </summary>
		private void GetWaluty()
		{
			this.ListaWalut = new List<string> { "PLN" };
			try
			{
				List<Waluty> list = DbCore.GetList<Waluty>();
				this.ListaWalut.AddRange(list.Select((Waluty x) => x.Skrot).ToList<string>());
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds one rate table per date holding every rate row of that date, plus an index from
		/// rate row Id to its date, which GetDateTabeli reads. A repeated Id throws in Add, and the
		/// catch stops loading the remaining rows.
		/// </summary>
		private void GetKursy()
		{
			this.SlownikTabelKursu = new Dictionary<DateTime, TabelaKursuWalut>();
			this.SlownikTabelKursuData = new Dictionary<int, DateTime>();
			try
			{
				foreach (Kursy kursy in DbCore.GetList<Kursy>())
				{
					TabelaKursuWalut tabelaKursuWalut;
					if (!this.SlownikTabelKursu.TryGetValue(kursy.Data, out tabelaKursuWalut))
					{
						tabelaKursuWalut = new TabelaKursuWalut
						{
							Data = kursy.Data
						};
						this.SlownikTabelKursu.Add(kursy.Data, tabelaKursuWalut);
					}
					tabelaKursuWalut.AddKurs(kursy.Id, kursy.Waluta, kursy.Zakup, kursy.Sprz);
					this.SlownikTabelKursuData.Add(kursy.Id, kursy.Data);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns MinValue when no id is given or the id is unknown; GetDocumentById passes the
		/// document's Tabela here.
		/// </summary>
		public DateTime GetDateTabeli(int? tabelaId)
		{
			DateTime result;
			if (tabelaId != null && this.SlownikTabelKursuData.TryGetValue(tabelaId.Value, out result))
			{
				return result;
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// Steps back one day at a time from data until a table for that date gives a nonzero rate
		/// for the currency. data is passed by ref and ends at the date the rate came from. For
		/// example, a request for a Monday with the last table on Friday tries Monday, Sunday,
		/// Saturday and then finds Friday. If nothing is found within a year, 0 is returned.
		/// </summary>
		public virtual decimal GetKurs(string waluta, ref DateTime data, out int? tableId)
		{
			decimal num = 0m;
			tableId = null;
			DateTime dateTime = data.AddYears(-1);
			while (num == 0m)
			{
				TabelaKursuWalut tabelaKursuWalut;
				this.SlownikTabelKursu.TryGetValue(data, out tabelaKursuWalut);
				if (tabelaKursuWalut != null)
				{
					try
					{
						int idTabeli;
						num = tabelaKursuWalut.GetKurs(waluta, out idTabeli);
						tableId = new int?(idTabeli);
					}
					catch
					{
						data = data.AddDays(-1.0);
					}
				}
				else
				{
					data = data.AddDays(-1.0);
				}
				// Stops once data is earlier than one year before the requested date; the date
				// exactly one year back is still tried.
				if (dateTime > data)
				{
					break;
				}
			}
			return num;
		}

		/// <summary>
		/// Loads every fiscal year into Lata, with RokId as Wartosc and Katalog as Nazwa, and
		/// selects the year whose range contains today. If no year does, the last year is selected
		/// and the exception thrown next is caught at once, so login continues. An empty year table
		/// makes Last throw, which is also caught, leaving no year selected.
		/// </summary>
		private void GetLata()
		{
			this.Lata = new List<DaneClass>();
			try
			{
				this.rokList = DbCore.GetList<Rok>();
				foreach (Rok rok in this.rokList)
				{
					DaneClass item = new DaneClass
					{
						Wartosc = rok.RokId,
						Nazwa = rok.Katalog
					};
					this.Lata.Add(item);
				}
				Rok rok2 = this.rokList.FirstOrDefault((Rok w) => w.Poczatek <= DateTime.Today && w.Koniec >= DateTime.Today);
				if (rok2 != null)
				{
					this.RokObrachunkowy = rok2.Katalog;
					this.IdRokObrachunkowy = rok2.RokId;
				}
				else
				{
					this.RokObrachunkowy = this.rokList.Last<Rok>().Katalog;
					this.IdRokObrachunkowy = this.rokList.Last<Rok>().RokId;
					throw new Exception(string.Format(MainLang.ProgramFkNoYear, DateTime.Today.Year));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Selects the year whose Poczatek to Koniec range contains the date, inclusive at both
		/// ends. If none does, it throws and the previous selection stays. Data loaded for the
		/// year, such as DictDefDocument, is not reloaded here.
		/// </summary>
		public void SetRokObrachunkowy(DateTime okres)
		{
			Rok rok = this.rokList.FirstOrDefault((Rok w) => w.Poczatek <= okres && w.Koniec >= okres);
			if (rok == null)
			{
				throw new Exception(string.Format(MainLang.ProgramFkNoYear, okres.Year));
			}
			this.RokObrachunkowy = rok.Katalog;
			this.IdRokObrachunkowy = rok.RokId;
		}

		/// <summary>
		/// The codes are powers of two (1, 2, 4, 8) for A to D, and 0 means none.
		/// </summary>
		private void GetABCList()
		{
			this.ABCList = new List<DaneClass>
			{
				new DaneClass
				{
					Wartosc = 0,
					Nazwa = ".puste"
				},
				new DaneClass
				{
					Wartosc = 1,
					Nazwa = "A"
				},
				new DaneClass
				{
					Wartosc = 2,
					Nazwa = "B"
				},
				new DaneClass
				{
					Wartosc = 4,
					Nazwa = "C"
				},
				new DaneClass
				{
					Wartosc = 8,
					Nazwa = "D"
				}
			};
		}

		/// <summary>
		/// Adds one entry per chart-of-accounts row; leaf rows with Analit &gt; 0 get Rozrachunkowe
		/// 1. When the row's last level has the contractor element kind, it also adds one entry per
		/// cached contractor, with the contractor ID at that level and Rozrachunkowe 1. It then
		/// adds a placeholder "x" entry with -1 there and Rozrachunkowe 2. For example, a last
		/// level of 3 puts the contractor ID in Wart3 and copies Wart1, Wart2, Wart4 and Wart5 from
		/// the row.
		/// </summary>
		public virtual void GetKontaKsiegowe()
		{
			this.Konta = new List<KontoKsiegowe>();
			try
			{
				List<PlanKont> list = DbCore.GetList<PlanKont>();
				int kontrahentElemKind = DbCore.GetKontrahentElemKind();
				foreach (PlanKont planKont in list)
				{
					KontoKsiegowe kontoKsiegowe = new KontoKsiegowe
					{
						ID = planKont.Id,
						Skrot = planKont.Skrot,
						Nazwa = planKont.Nazwa,
						Konto = planKont.Syntet,
						Wart1 = planKont.Wart1,
						Wart2 = planKont.Wart2,
						Wart3 = planKont.Wart3,
						Wart4 = planKont.Wart4,
						Wart5 = planKont.Wart5,
						Listek = planKont.Listek,
						Rozrachunkowe = (planKont.Listek && planKont.Analit > 0) ? 1 : 0
					};
					this.Konta.Add(kontoKsiegowe);
					int poziomKontrahenta = planKont.LastPoziom();
					if (planKont.TypPoziomu(planKont.LastPoziom()) == kontrahentElemKind)
					{
						foreach (IKontrahentItem kontrahentItem in this.KontrahenciList)
						{
							KontoKsiegowe kontoKsiegowe2 = new KontoKsiegowe
							{
								ID = planKont.Id,
								Skrot = kontrahentItem.Akronim,
								Nazwa = kontrahentItem.Nazwa,
								Konto = planKont.Syntet,
								Wart1 = ((poziomKontrahenta == 1) ? kontrahentItem.ID : planKont.Wart1),
								Wart2 = ((poziomKontrahenta == 2) ? kontrahentItem.ID : planKont.Wart2),
								Wart3 = ((poziomKontrahenta == 3) ? kontrahentItem.ID : planKont.Wart3),
								Wart4 = ((poziomKontrahenta == 4) ? kontrahentItem.ID : planKont.Wart4),
								Wart5 = ((poziomKontrahenta == 5) ? kontrahentItem.ID : planKont.Wart5),
								Listek = planKont.Listek,
								Rozrachunkowe = 1
							};
							this.Konta.Add(kontoKsiegowe2);
						}
						KontoKsiegowe kontoKsiegowe3 = new KontoKsiegowe
						{
							ID = planKont.Id,
							Skrot = "x",
							Nazwa = "x",
							Konto = planKont.Syntet,
							Wart1 = ((poziomKontrahenta == 1) ? -1 : planKont.Wart1),
							Wart2 = ((poziomKontrahenta == 2) ? -1 : planKont.Wart2),
							Wart3 = ((poziomKontrahenta == 3) ? -1 : planKont.Wart3),
							Wart4 = ((poziomKontrahenta == 4) ? -1 : planKont.Wart4),
							Wart5 = ((poziomKontrahenta == 5) ? -1 : planKont.Wart5),
							Listek = planKont.Listek,
							Rozrachunkowe = 2
						};
						this.Konta.Add(kontoKsiegowe3);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The section name has "Konta" removed and is trimmed. Its last four characters become the
		/// year key, and the rest becomes the type. For example, "Konta Sprzedaz1234" gives year
		/// "1234" and type "Sprzedaz". The year key must equal the Katalog stored in
		/// RokObrachunkowy for GetMaskaKonta to find it, and a section shorter than four characters
		/// makes Substring throw.
		/// </summary>
		private void GetAllMaskiKont()
		{
			IList<IniFile> iniFile = DbCore.GetIniFile("Konta");
			if (iniFile == null)
			{
				return;
			}
			foreach (IniFile iniFile2 in iniFile)
			{
				string nazwaSekcji = iniFile2.Sekcja.Replace("Konta", "").Trim();
				string rok = nazwaSekcji.Substring(nazwaSekcji.Length - 4);
				Dictionary<string, MaskaKonta> dictionary;
				if (!this.maskiKont.TryGetValue(rok, out dictionary))
				{
					dictionary = new Dictionary<string, MaskaKonta>();
					this.maskiKont.Add(rok, dictionary);
				}
				string typ = nazwaSekcji.Replace(rok, "");
				MaskaKonta maskaKonta;
				if (!dictionary.TryGetValue(typ, out maskaKonta))
				{
					maskaKonta = new MaskaKonta
					{
						Default = false
					};
					dictionary.Add(typ, maskaKonta);
				}
				string konto = iniFile2.Napis;
				// Only these keys are used, and an empty value never overwrites an account already
				// set. Both VAT keys write the same KontoVat, so whichever comes later wins.
				switch (iniFile2.Klucz)
				{
				case "kontrahenta":
					if (!string.IsNullOrEmpty(konto))
					{
						maskaKonta.kontoKontrahent = konto;
					}
					break;
				case "kwoty netto":
					if (!string.IsNullOrEmpty(konto))
					{
						maskaKonta.KontoNetto = konto;
					}
					break;
				case "kwoty VAT należny":
				case "kwoty VAT naliczony":
					if (!string.IsNullOrEmpty(konto))
					{
						maskaKonta.KontoVat = konto;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Looks up the selected year string first, then the type. It returns null when either is
		/// missing and throws when no year is selected. A new MaskaKonta is returned, so changes to
		/// it do not reach the cached mask, and its Default keeps the type's default value.
		/// </summary>
		public MaskaKonta GetMaskaKonta(string typ)
		{
			if (this.maskiKont == null)
			{
				return null;
			}
			if (string.IsNullOrEmpty(this.RokObrachunkowy))
			{
				throw new Exception(MainLang.NoFiscalYearSelect);
			}
			Dictionary<string, MaskaKonta> dictionary;
			MaskaKonta maskaKonta;
			if (!this.maskiKont.TryGetValue(this.RokObrachunkowy, out dictionary))
			{
				return null;
			}
			if(!dictionary.TryGetValue(typ, out maskaKonta))
			{
				return null;
			}
			return new MaskaKonta
			{
				kontoKontrahent = maskaKonta.kontoKontrahent,
				KontoNetto = maskaKonta.KontoNetto,
				KontoVat = maskaKonta.KontoVat
			};
		}

		/// <summary>
		/// Returns the login names of users not marked Hidden, read from the current company
		/// database.
		/// </summary>
		private List<string> GetUsers()
		{
			return (from x in DbCore.GetList<STUsers>()
				where !x.Hidden
				select x.LoginName).ToList<string>();
		}

		/// <summary>
		/// Connects at server level with an empty catalog and lets DbCore find the users for the
		/// given company.
		/// </summary>
		public List<string> GetUsers(string company)
		{
			return DbCore.GetUsers(this.GetConnectionString(this.setttings.Server, "", this.setttings.UserID, this.setttings.Password.Decrypt(), this.setttings.WinAuth), company);
		}

		/// <summary>
		/// The next number is the highest Numer of that type in the selected year plus one, or 1
		/// when there are none; existing numbers 1, 2 and 5 give 6.
		/// </summary>
		public virtual int GetNumerDokumentu(string typ)
		{
			List<Dokumenty> list = DbCore.GetDoc(this.IdRokObrachunkowy, typ);
			return ((list == null || list.Count<Dokumenty>() == 0) ? 0 : list.Max((Dokumenty x) => x.Numer)) + 1;
		}

		/// <summary>
		/// Parses the value's text through DecimalTryParse; a null v makes ToString throw.
		/// </summary>
		public decimal String2Decimal(object v)
		{
			decimal num;
			Converters.DecimalTryParse(v.ToString(), out num);
			return num;
		}

		/// <summary>
		/// Reads the user name from the "Firma" section of the ini file, or returns empty when the
		/// file does not exist.
		/// </summary>
		public virtual string GetLastUser()
		{
			if (!File.Exists(this.app_data))
			{
				return string.Empty;
			}
			return new Ini.Net.IniFile(this.app_data).ReadString("Firma", "Użytkownik");
		}

		/// <summary>
		/// Builds the VAT lines for one document in one year. Each amount uses its foreign-currency
		/// value when nonzero and the base value otherwise: BruttoWaluta 0 with Brutto 123 gives
		/// KwotaBrutto 123. A row without Okres makes .Value throw.
		/// </summary>
		private List<PozycjaVatFiK> GetPozycjeFromDok(int id_dok, int rok_id)
		{
			List<PozycjaVatFiK> list = new List<PozycjaVatFiK>();
			IEnumerable<RejVat> rejVats = from x in DbCore.GetList<RejVat>()
				where x.RokDok == rok_id && x.DId == id_dok
				select x;
			List<Rejestr> rejestryZakupu = this.RejestryZakupu;
			foreach (RejVat rejVat in rejVats)
			{
				if (Convert.ToInt32(rejVat.DId) == id_dok && Convert.ToInt32(rejVat.RokDok) == rok_id)
				{
					decimal bruttoWaluta = this.String2Decimal(rejVat.BruttoWaluta);
					decimal nettoWaluta = this.String2Decimal(rejVat.NettoWaluta);
					decimal vatWaluta = this.String2Decimal(rejVat.VatWaluta);
					decimal brutto = this.String2Decimal(rejVat.Brutto);
					decimal netto = this.String2Decimal(rejVat.Netto);
					decimal vat = this.String2Decimal(rejVat.Vat);
					PozycjaVatFiK pozycja = new PozycjaVatFiK(this.NazwyStawekVat, Convert.ToInt32(rejVat.Def), rejestryZakupu)
					{
						Okres = rejVat.Okres.Value,
						ABCD = rejVat.Typabc,
						KwotaBrutto = (bruttoWaluta == 0m) ? brutto : bruttoWaluta,
						KwotaNetto = ((nettoWaluta == 0m) ? netto : nettoWaluta),
						KwotaVat = ((vatWaluta == 0m) ? vat : vatWaluta),
						IdStawka = Convert.ToInt32(rejVat.Stawka),
						UE = Convert.ToBoolean(rejVat.Ue),
						Usluga = Convert.ToBoolean(rejVat.Usluga),
						JpkVat = rejVat.AtrJpkV7
					};
					list.Add(pozycja);
				}
			}
			return list;
		}

		/// <summary>
		/// id must be numeric, or Convert.ToInt32 throws; the year is passed on as text.
		/// </summary>
		public virtual List<KontoItem> GetKontaDocumentById(string id, string rok_obrach)
		{
			return this.GetKontaFromdok(Convert.ToInt32(id), rok_obrach);
		}

		/// <summary>
		/// Groups postings by Pozycja into one KontoItem each. An account starting with "221-" is
		/// VAT; otherwise side 0 is Netto and any other side is Brutto. The foreign amount Wkwota
		/// is used unless it is zero. For example, side 0 on "221-1" stays Vat, side 0 on "401"
		/// becomes Netto, and side 1 on "202" is Brutto.
		/// </summary>
		private List<KontoItem> GetKontaFromdok(int id_dok, string rok)
		{
			Dictionary<int, KontoItem> dictionaryDok = new Dictionary<int, KontoItem>();
			List<Zapisy> kontaByDoc = DbCore.GetKontaByDoc(id_dok, rok);
			for (int i = 0; i < kontaByDoc.Count; i++)
			{
				Zapisy zapisy = kontaByDoc[i];
				KontoItem kontoItem;
				if (!dictionaryDok.TryGetValue(zapisy.Pozycja, out kontoItem))
				{
					kontoItem = new KontoItem();
					dictionaryDok.Add(zapisy.Pozycja, kontoItem);
				}
				StronaKonta strona;
				// Strona is parsed from its numeric text, and Enum.TryParse accepts a number even
				// when no StronaKonta member has that value.
				Enum.TryParse<StronaKonta>(zapisy.Strona.ToString(), out strona);
				KontoItemType kontaType = KontoItemType.Brutto;
				if (zapisy.Konto.StartsWith("221-"))
				{
					kontaType = KontoItemType.Vat;
				}
				if (zapisy.Strona == 0 && kontaType != KontoItemType.Vat)
				{
					kontaType = KontoItemType.Netto;
				}
				kontoItem.AddElements(zapisy.Konto, (zapisy.Wkwota == 0m) ? zapisy.Kwota : zapisy.Wkwota, strona, kontaType);
			}
			return dictionaryDok.Values.ToList<KontoItem>();
		}

		/// <summary>
		/// kntId must hold a boxed int; any other type makes the cast throw.
		/// </summary>
		public bool DocumentExist(string nrDok, object kntId)
		{
			return this.DocumentExist(nrDok, (int)kntId);
		}

		/// <summary>
		/// Scans every document across all years. It returns true when a document name contains nr,
		/// ignoring case, and the contractor id matches. The match is partial, so "12" is found in
		/// "FV/12/01".
		/// </summary>
		public virtual bool DocumentExist(string nr, int kontrahentId)
		{
			foreach (Dokumenty dokumenty in DbCore.GetList<Dokumenty>())
			{
				string text = dokumenty.Nazwa ?? "";
				int kontrahent = dokumenty.Kontrahent;
				if (text.IndexOf(nr, StringComparison.InvariantCultureIgnoreCase) > -1 && kontrahent == kontrahentId)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only drops references to some cached lists; nothing else is closed or released by this
		/// method.
		/// </summary>
		public virtual void Dispose()
		{
			this.NazwyStawekVat = null;
			this.Tresci = null;
			this.RejestryZakupu = null;
			this.ABCList = null;
			this.Konta = null;
			this.DefDokSprzedazy = null;
			this.DefDokZakupu = null;
		}

		/// <summary>
		/// p[0] is the fiscal year name matched against Lata, so p needs at least one element. An
		/// empty year name or a non-numeric id returns an empty item, and an unknown year throws.
		/// </summary>
		public virtual object GetDocumentById(string id, params string[] p)
		{
			string text = p[0];
			RejestrVatSymfoniaItem rejestrVatSymfoniaItem = new RejestrVatSymfoniaItem();

			if (string.IsNullOrEmpty(text))
			{
				return rejestrVatSymfoniaItem;
			}
			int id_dok;
			if (!int.TryParse(id, out id_dok))
			{
				return rejestrVatSymfoniaItem;
			}
			DaneClass daneClass = this.Lata.FirstOrDefault((DaneClass r) => r.Nazwa == text);
			if (daneClass == null)
			{
				throw new Exception(string.Format(MainLang.create_year_fiscal_fk, text));
			}
			int wartosc = daneClass.Wartosc;
			Dokumenty dokById = DbCore.GetDocById(id_dok, wartosc);
			if (dokById != null)
			{
				rejestrVatSymfoniaItem.NumerDokumentu = dokById.Nazwa;
				rejestrVatSymfoniaItem.RejestrSkrot = dokById.Skrot;
				DateTime datadok = dokById.Datadok;
				rejestrVatSymfoniaItem.DataDokumentu = datadok;
				rejestrVatSymfoniaItem.Tresc = dokById.Tresc;
				rejestrVatSymfoniaItem.DataWprowadzenia = dokById.Datawpr;
				rejestrVatSymfoniaItem.NrEwidencji = dokById.Numer;
				rejestrVatSymfoniaItem.DataOperacjiGosp = dokById.DataOper;
				rejestrVatSymfoniaItem.DataWplywu = dokById.Datawpl;
				rejestrVatSymfoniaItem.Waluta = dokById.Waluta;
				rejestrVatSymfoniaItem.Kurs = dokById.Kurs;
				rejestrVatSymfoniaItem.TabelaKursu = dokById.Tabela;
				rejestrVatSymfoniaItem.DataKursu = this.GetDateTabeli(rejestrVatSymfoniaItem.TabelaKursu);
				int num = dokById.Kontrahent;
				// Podmiot is null when the document's contractor is not in the cached list.
				rejestrVatSymfoniaItem.Podmiot = (KontrahentItem)this.KontrahenciList.FirstOrDefault((IKontrahentItem q) => q.ID == num);
				rejestrVatSymfoniaItem.Pozycje = this.GetPozycjeFromDok(Convert.ToInt32(id), wartosc);
				rejestrVatSymfoniaItem.KodyJpkVat = new List<Meltalix.Data.Items.KodJPKVatItem>();
				// AtrJpkV7 holds comma-separated codes; empty parts are skipped, and each code is
				// resolved through GetKodJpkPanelOnline from the base class.
				foreach (string kod in dokById.AtrJpkV7.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
				{
					rejestrVatSymfoniaItem.KodyJpkVat.Add(this.GetKodJpkPanelOnline(kod));
				}
			}
			// This runs even when no document was found, and it searches settlements in the
			// currently selected year rather than the year from p[0]. Without a due date, the
			// document date is used instead.
			DateTime terminPlatnosci = this.GetTerminPlatnosci(id_dok);
			rejestrVatSymfoniaItem.TerminPlatnosci = ((terminPlatnosci != DateTime.MinValue) ? terminPlatnosci : rejestrVatSymfoniaItem.DataDokumentu);
			return rejestrVatSymfoniaItem;
		}

		/// <summary>
		/// The first settlement row of the document that has a due date wins; MinValue is returned
		/// when none does or reading fails.
		/// </summary>
		private DateTime GetTerminPlatnosci(int dokId)
		{
			IEnumerable<rozrachunki> enumerable = from x in DbCore.GetList<rozrachunki>()
				where x.dokRok == this.IdRokObrachunkowy && x.dokId == new int?(dokId)
				select x;
			try
			{
				foreach (rozrachunki rozrachunki in enumerable)
				{
					if (rozrachunki.termin != null)
					{
						return rozrachunki.termin.Value;
					}
				}
			}
			catch
			{
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// Sends the Nip and name of each selected-year document dated from the first to the last
		/// day of the previous calendar month through ContextApp.SendWzorceSoap. Errors are
		/// swallowed, including when RokObrachunkowy is not in Lata.
		/// </summary>
		protected override void SendWzorce()
		{
			try
			{
				int rok_id = this.Lata.FirstOrDefault((DaneClass r) => r.Nazwa == this.RokObrachunkowy).Wartosc;
				IEnumerable<Dokumenty> enumerable = from x in DbCore.GetList<Dokumenty>()
					where x.RokId == rok_id
					select x;
				new SOAPSlownik();
				foreach (Dokumenty dok in enumerable)
				{
					DateTime dokumenty = DateTime.Today.AddMonths(-1);
					if (dok.Datadok >= CustomDateTime.FirstMonthDay(dokumenty) && dok.Datadok <= CustomDateTime.LastMonthDay(dokumenty))
					{
						base.ContextApp.SendWzorceSoap(dok.Nip, dok.Nazwa);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns a new empty item; no preliminary data is read for this program, and the stubs
		/// below behave the same way.
		/// </summary>
		public PreliminarzItem GetPrzeliminarzItemById(string id)
		{
			return new PreliminarzItem();
		}

		public List<WydrukDaneClass> GetWydruki(string type, WydrukTyp wydrukTyp)
		{
			return new List<WydrukDaneClass>();
		}

		/// <summary>
		/// Uses the same dash-insensitive NIP match as GetKontrahentByNip after reloading
		/// contractors; ItemId is set only when a match is found.
		/// </summary>
		public ExistResult KontrahentExistByNip(string nip)
		{
			this.GetKontrahenci();
			IKontrahentItem kontrahentItem = this.KontrahenciList.Where((IKontrahentItem a) => a.NIP.Replace("-", "").Equals(nip.Replace("-", ""))).FirstOrDefault<IKontrahentItem>();
			if (kontrahentItem == null)
			{
				return new ExistResult(false);
			}
			return new ExistResult(true)
			{
				ItemId = kontrahentItem.ID
			};
		}

		public T GetRVatByID<T>(string id) where T : class
		{
			return new RejestrVatItem() as T;
		}

		public ClientDataModel LoadSynchroData(string klient_id)
		{
			return new ClientDataModel();
		}

		public FaktyraMainApiModel LoadSynchroInvoices(string klient_id)
		{
			return new FaktyraMainApiModel();
		}

		public List<BankItem> GetBankiList()
		{
			return new List<BankItem>();
		}

		/// <summary>
		/// Company names are used unchanged as database names.
		/// </summary>
		public string GetSqlNameByFirmName(string firma)
		{
			return firma;
		}

		/// <summary>
		/// Maps symbols to the fixed rate list by value or name: A is 23, B is 8, C is 5, D is the
		/// first entry with value 0, O and N go to NP, and G goes to ZW. Any other symbol throws.
		/// </summary>
		public StawkaVat StawkaVatBySymbol(StawkaVatSymbol v)
		{
			switch (v)
			{
			case StawkaVatSymbol.A:
				return this.NazwyStawekVat.FirstOrDefault((StawkaVat q) => q.Wartosc == 23m);
			case StawkaVatSymbol.B:
				return this.NazwyStawekVat.FirstOrDefault((StawkaVat q) => q.Wartosc == 8m);
			case StawkaVatSymbol.C:
				return this.NazwyStawekVat.FirstOrDefault((StawkaVat q) => q.Wartosc == 5m);
			case StawkaVatSymbol.D:
				return this.NazwyStawekVat.FirstOrDefault((StawkaVat q) => q.Wartosc == 0m);
			case StawkaVatSymbol.O:
			case StawkaVatSymbol.N:
				return this.NazwyStawekVat.FirstOrDefault((StawkaVat q) => q.Nazwa.Equals("NP"));
			case StawkaVatSymbol.G:
				return this.NazwyStawekVat.FirstOrDefault((StawkaVat q) => q.Nazwa.Equals("ZW"));
			default:
				throw new Exception(string.Format(MainLang.no_rate_vat, v.ToString()));
			}
		}

		public bool KontrahentKodExist(string kod)
		{
			return false;
		}

		public bool KontrahentExistByPESEL(string pesel)
		{
			return false;
		}

		/// <summary>
		/// Returns codes of the given kind whose type matches the register or is Wszystkie; other
		/// register types get an empty list. GetKodyJpkVat marks every code Wszystkie, so purchase
		/// and sales registers receive the same codes.
		/// </summary>
		public List<Meltalix.Data.Items.KodJPKVatItem> GetKodyJpkByType(JpkKodRodzaj rodzaj, TypRejestru typ)
		{
			switch (typ)
			{
			case TypRejestru.Zakup:
				return base.KodyJpkVat.Where((Meltalix.Data.Items.KodJPKVatItem a) => a.Rodzaj == rodzaj && (a.Typ == JpkKodTyp.Zakup || a.Typ == JpkKodTyp.Wszystkie)).ToList<Meltalix.Data.Items.KodJPKVatItem>();
			case TypRejestru.Sprzedaz:
				return base.KodyJpkVat.Where((Meltalix.Data.Items.KodJPKVatItem a) => a.Rodzaj == rodzaj && (a.Typ == JpkKodTyp.Sprzedaz || a.Typ == JpkKodTyp.Wszystkie)).ToList<Meltalix.Data.Items.KodJPKVatItem>();
			default:
				return new List<Meltalix.Data.Items.KodJPKVatItem>();
			}
		}

		/// <summary>
		/// Replaces base.KodyJpkVat with the commodity group codes followed by the document
		/// attribute codes, each read from its named element group.
		/// </summary>
		public void GetKodyJpkVat()
		{
			base.KodyJpkVat = new List<Meltalix.Data.Items.KodJPKVatItem>();
			foreach (STElements stelements in DbCore.GetJpkVat("JPK_V7 Grupy towarowe"))
			{
				Meltalix.Data.Items.KodJPKVatItem kodJPKVatItem = new Meltalix.Data.Items.KodJPKVatItem
				{
					Id = stelements.ElementId,
					Nazwa = stelements.Title,
					Kod = stelements.Shortcut,
					Rodzaj = JpkKodRodzaj.KodTowarowy,
					Typ = JpkKodTyp.Wszystkie
				};
				base.KodyJpkVat.Add(kodJPKVatItem);
			}
			foreach (STElements stelements2 in DbCore.GetJpkVat("JPK_V7 Atrybuty dokumentu"))
			{
				Meltalix.Data.Items.KodJPKVatItem kodJPKVatItem2 = new Meltalix.Data.Items.KodJPKVatItem
				{
					Id = stelements2.ElementId,
					Nazwa = stelements2.Title,
					Kod = stelements2.Shortcut,
					Rodzaj = JpkKodRodzaj.TypDokumentu,
					Typ = JpkKodTyp.Wszystkie
				};
				base.KodyJpkVat.Add(kodJPKVatItem2);
			}
		}

		/// <summary>
		/// Not supported here, and the same holds for GetListyPlac, GetKontrahentById and the
		/// three-argument Zaloguj.
		/// </summary>
		public List<ZapisKBItem> GetZapisyKBNierozl(string rachunek, TypRejestru typRejestru)
		{
			throw new NotSupportedException();
		}

		public List<IListaPlacItem> GetListyPlac(int rok, int miesiac, string firma)
		{
			throw new NotSupportedException();
		}

		public T GetKontrahentById<T>(object id) where T : class
		{
			throw new NotSupportedException();
		}

		public string GetDatabaseName(string firma)
		{
			return string.Empty;
		}

		/// <summary>
		/// Always reports true without any lookup.
		/// </summary>
		public bool PreliminarzItemExist(string id)
		{
			return true;
		}

		public List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
		{
			return new List<RejestrVatItem>();
		}

		public List<PreliminarzItem> LoadPrzeliminarzData(DokumentTyp t)
		{
			return new List<PreliminarzItem>();
		}

		public NotaOdsetkItem GetNotaOdsetkowa(object id)
		{
			return new NotaOdsetkItem();
		}

		public bool Zaloguj(string user, string pass, IModuleClass modules)
		{
			throw new NotSupportedException();
		}

		public int GetIloscDokByOkres(TypRejestru typRejestru, DateTime okres)
		{
			return 0;
		}

		/// <summary>
		/// Maps a database name to its SERVER/DATABASE pair; LoadFirmyPath fills it and
		/// GetConnetionData reads it.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, string>> firmy_path;

		private readonly string app_data = string.Empty;

		/// <summary>
		/// Keyed by the exact DateTime from the rate rows, so GetKurs finds a table only when the
		/// requested value matches a stored Data exactly.
		/// </summary>
		protected Dictionary<DateTime, TabelaKursuWalut> SlownikTabelKursu = new Dictionary<DateTime, TabelaKursuWalut>();

		protected Dictionary<int, DateTime> SlownikTabelKursuData = new Dictionary<int, DateTime>();

		/// <summary>
		/// Server database listing from GetFirmyDB; entries are only ever added, so the first
		/// listing stays for the life of the object.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, string>> companyCS = new Dictionary<string, Dictionary<string, string>>();

		/// <summary>
		/// Reloaded in several methods, so each of them uses the current stored server and
		/// credentials.
		/// </summary>
		private SageSetting setttings;

		/// <summary>
		/// Filled by GetLata; SetRokObrachunkowy searches it, so it stays empty before login.
		/// </summary>
		private List<Rok> rokList = new List<Rok>();

		/// <summary>
		/// Maps a year string to a mask type and then to its mask; entries are only ever added or
		/// updated.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, MaskaKonta>> maskiKont = new Dictionary<string, Dictionary<string, MaskaKonta>>();
	}
}
