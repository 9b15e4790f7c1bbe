/*
 * Wraps the accounting program's COM API and its SQL databases behind the IProgramFKClass
 * contract. It handles logging in, switching company, caching dictionary lists, and answering
 * lookups about contractors, VAT registers, bank records, prints and payroll. A Zaloguj overload
 * locks the application, opens a session through CreateSession, reads company data and, on the
 * full path, runs LoadParameters to fill the cached lists. Most other members read those caches or
 * query through Sesja, so they need a login first. Raw SQL goes through GetOptimaValue (the
 * company database through the session) or GetConfigValue (a configuration connection); both
 * return null for a failure and for an empty result alike. Wyloguj and ClearObjects reset the
 * caches.
 */
using ADODB;
using MelnoRio;
using CDNDeklaracje;
using CDNHeal;
using CDNHeal2;
using CDNHlmn;
using CDNKONFIGLib;
using CDNKPRR;
using CDNPrac;
using CDNRVAT;
using Common.Enums;
using Common.FK.Items;
using Common.Functions;
using Common.Functions.Validators;
using Common.OptimaConst;
using Common.Optima.Classes;
using Common.UI;
using Telrivan.API.Items;
using Microsoft.Win32;
using Meltalix.Business;
using Meltalix.Business.Items;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;
using OP_KASBOLib;
using Optima.Common;
using Optima.Common.Helpers;
using Optima.Common.Logic;
using Optima.Common.Logic.DynamicParametersLanguage;
using Optima.Common.Logic.Wydruki;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Common.Optima
{
	public partial class OptimaClass : ProgramFkBase, IDisposable, IProgramFKClass
	{
		/// <summary>
		/// Session that nearly every lookup uses, through CreateObject or its Connection. It is set
		/// by CreateSession and nulled by ClearObjects, so any lookup made after logout or before
		/// login ends in the catch of that lookup.
		/// </summary>
		public AdoSession Sesja { get; private set; }

		/// <summary>
		/// Module flags used to build the positional login arguments. They may be replaced by the
		/// caller's object on login, or created on demand by GetDefaultKbModule, ZmienFirme or
		/// Zaloguj2.
		/// </summary>
		public ModuleClass Moduly { get; private set; }

		/// <summary>
		/// Company details read by GetFirmaDane at login or company change. GetNotaOdsetkowa,
		/// LoadSynchroData and FakturaSprzExist dereference it, so they need a completed company
		/// login.
		/// </summary>
		public FirmaDane Firma { get; set; }

		/// <summary>
		/// Static, so the logged-in state is shared by every instance of this class in the process,
		/// not kept per object. Each login path sets it to true, and Wyloguj and ClearObjects reset
		/// it.
		/// </summary>
		public static bool IsLogged { get; set; }

		/// <summary>
		/// Rebuilt by SetModules from the current Moduly flags each time a login starts.
		/// </summary>
		private readonly ModuleCollection modulesCollection;

		/// <summary>
		/// COM application object created in the constructor. LockApp, Login, Login2Firm, UnlockApp
		/// and the licence checks all go through it.
		/// </summary>
		public IApplication OptimaApp { get; private set; }

		/// <summary>
		/// Result of the last Login or LoginOpe call. CreateSession and CreateAdoSession open
		/// sessions from it, and GetDatabaseName treats null as "not logged in".
		/// </summary>
		public ILogin Login { get; private set; }

		/// <summary>
		/// Names of purchase registers filled by GetNazwyRejestrow: groups with Typ 1 and Flaga
		/// below 1.
		/// </summary>
		public List<string> RejestryZakup { get; private set; }

		/// <summary>
		/// Names of sales registers filled by GetNazwyRejestrow: groups with Typ 2 and Flaga equal
		/// to 0.
		/// </summary>
		public List<string> RejestrySprzedazy { get; private set; }

		public List<DaneClass> KolumnyKPRZakup { get; private set; }

		public List<DaneClass> KolumnyKPRSprzedaz { get;  private set; }

		public List<DaneClass> OdliczeniaVAT { get; private set; }

		public List<DaneClass> RodzajZakup { get; private set; }

		public List<DaneClass> RodzajSprzedaz { get; private set; }

		/// <summary>
		/// Rates from the CfgStawki collection whose KodKraju is "PL", with the numeric value
		/// parsed from the rate text. StawkaVatBySymbol searches this list.
		/// </summary>
		public List<Meltalix.Data.Items.StawkaVat> NazwyStawekVat { get; private set; }

		public List<RachunekBnkItem> RachunkiBankowe { get; private set; }

		public List<Meltalix.Data.Items.KategoriaKodOpisClass> KategorieListZakup { get; private set; }

		public List<Meltalix.Data.Items.KategoriaKodOpisClass> KategorieListSprzedaz { get; private set; }

		public List<AttributeOptimaClass> AtrybutyDoc { get; private set; }

		public List<AttributeOptimaClass> AtrybutyJpkVAT { get; private set; }

		public List<AttributeOptimaClass> AtrybutyJpkFA { get; private set; }

		/// <summary>
		/// Builds a new list on every read, purchase categories first and then sales ones.
		/// List.AddRange throws ArgumentNullException when either source is null, so both lists
		/// must have been loaded by GetKategorie.
		/// </summary>
		public List<Meltalix.Data.Items.KategoriaKodOpisClass> KategorieAll
		{
			get
			{
				List<Meltalix.Data.Items.KategoriaKodOpisClass> list = new List<Meltalix.Data.Items.KategoriaKodOpisClass>();
				list.AddRange(KategorieListZakup);
				list.AddRange(KategorieListSprzedaz);
				return list;
			}
		}

		/// <summary>
		/// Company name used at login. GetFirmaDane passes it to GetDatabaseName, so it must be
		/// assigned before that call.
		/// </summary>
		public string NazwaFirmy { get; private set; } = string.Empty;


		public List<DaneClass> Waluty { get; private set; }

		/// <summary>
		/// Currency marked CzySystemowa == 1 in the last GetWaluty run. It stays null when no
		/// active currency carries that mark.
		/// </summary>
		public DaneClass WalutaDomyslna { get; private set; }

		public List<DaneClass> StatusyKontrahenta { get; private set; }

		public List<DaneClass> StatusyDostawcy { get; private set; }

		public List<DaneClass> StatusyOdbiorcy { get; private set; }

		public List<DaneClass> StrukturyVAT { get; private set; }

		/// <summary>
		/// Runs a fresh query against the configuration connection on every read; nothing is
		/// cached.
		/// </summary>
		public List<string> Operatorzy
		{
			get
			{
				return GetOperatorzy();
			}
		}

		/// <summary>
		/// Active contractors with a non-empty name, filled by GetKontrahenci. LoadSynchroData
		/// casts each entry to KontrahentItem.
		/// </summary>
		public List<IKontrahentItem> KontrahenciList { get; set; }

		public List<KontoClassM> KontaList { get; set; }

		/// <summary>
		/// Calls GetTowaryUslugi on every read; nothing is cached here.
		/// </summary>
		public override List<DaneIdKodClass> TowaryUslugi
		{
			get
			{
				return GetTowaryUslugi();
			}

		}

		public ProgramFKTyp TypProgramu { get { return ProgramFKTyp.Optima; } }

		/// <summary>
		/// Only the module collection and the COM application are created here. No login or session
		/// exists until a Zaloguj overload runs.
		/// </summary>
		public OptimaClass()
		{
			modulesCollection = new ModuleCollection();
			OptimaApp = new ApplicationClass();
		}

		/// <summary>
		/// Reads the Version value under HKLM\SOFTWARE\CDN\Version. When the key itself is absent,
		/// "1" is returned instead.
		/// </summary>
		public static string GetOptimaVersion()
		{
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CDN\\Version");
			if (registryKey == null)
			{
				return "1";
			}
			return registryKey.GetValue("Version").ToString();
		}

		/// <summary>
		/// Stores the new session in Sesja. Every login path calls this right after Login succeeds,
		/// and before GetFirmaDane, which needs Sesja.
		/// </summary>
		public void CreateSession()
		{
			Sesja = Login.CreateSession();
		}

		/// <summary>
		/// Opens an extra session without replacing Sesja. GetStawkiVat uses this so its collection
		/// does not come from the shared session.
		/// </summary>
		public AdoSession CreateAdoSession()
		{
			return Login.CreateSession();
		}

		/// <summary>
		/// Only drops the COM references. It does not call UnlockApp or reset the caches the way
		/// Wyloguj does.
		/// </summary>
		public void Dispose()
		{
			Login = null;
			OptimaApp = null;
		}

		/// <summary>
		/// Lists companies whose Baz_Nieaktywna is 0 from the configuration connection, which needs
		/// no company session. When the query fails or returns no rows, the list is empty.
		/// </summary>
		protected override List<string> GetFirmyAll()
		{
			List<string> result = new List<string>();
			Recordset recordset = GetConfigValue("SELECT Baz_Nazwa FROM CDN.Bazy where Baz_Nieaktywna = 0", false);
			if (recordset == null)
			{
				return new List<string>();
			}
			// RecordCount is reliable here because ExecuteOptimaQuery opens a static cursor; each
			// pass reads the current row and then moves forward.
			for (int i = 0; i < recordset.RecordCount; i++)
			{
				result.Add(recordset.Fields["Baz_Nazwa"].Value.ToString());
				recordset.MoveNext();
			}
			return result;
		}

		/// <summary>
		/// Active operator codes, sorted ascending by code, read from the configuration connection.
		/// When there are no rows or the query fails, an empty list comes back.
		/// </summary>
		private List<string> GetOperatorzy()
		{
			List<string> list = new List<string>();
			string text = "select Ope_Kod as Akronim from CDN.Operatorzy where Ope_Nieaktywny=0 order by ope_kod ASC";
			Recordset configValue = GetConfigValue(text, false);
			if (configValue == null)
			{
				return new List<string>();
			}
			for (int i = 0; i < configValue.RecordCount; i++)
			{
				list.Add(configValue.Fields["Akronim"].Value.ToString());
				configValue.MoveNext();
			}
			return list;
		}

		/// <summary>
		/// Asks the COM application for the SQL database behind a company name. It returns an empty
		/// string when no login exists or when the indexer throws, for example for an unknown
		/// company.
		/// </summary>
		public string GetDatabaseName(string firma)
		{
			if (Login == null)
			{
				return string.Empty;
			}
			try
			{
				return OptimaApp[firma].Database;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Ensures Moduly exists and, if no KB module flag is set yet, turns one on from licence
		/// state. It checks licence 44 first and sets ModulKB when the state is 0 or 1. Only if
		/// that fails does it check licence 42 for ModulKBP. If both checks fail, the flags are
		/// left as they were.
		/// </summary>
		public void GetDefaultKbModule()
		{
			if (Moduly == null)
			{
				Moduly = new ModuleClass(this);
			}
			if (Moduly.IsAnyKBModule())
			{
				return;
			}
			var stan = OptimaApp.HASPGetLicenceStateInfo(44);
			if (stan == 1 || stan == 0)
			{
				Moduly.ModulKB = true;
				return;
			}
			stan = OptimaApp.HASPGetLicenceStateInfo(42);
			if (stan == 1 || stan == 0)
			{
				Moduly.ModulKBP = true;
			}
		}

		/// <summary>
		/// Full login to one company. The order of steps matters: module flags, logout of any
		/// earlier session, company check, lock, login, session, company data, then the cached
		/// lists. Any exception is caught: Error and err get the message and the method returns
		/// false. A COMException message also carries the text from ToOptimaMessageId.
		/// </summary>
		public bool Zaloguj(string server, string firma, string user, string pass, bool winAuth, object dodatkowe, out string err)
		{
			// A null dodatkowe casts to null without error; GetDefaultKbModule then creates a
			// fresh ModuleClass.
			Moduly = (ModuleClass)dodatkowe;
			GetDefaultKbModule();
			bool flag;
			try
			{
				base.Error = null;
				// A previous login would still hold the application lock and the caches, so it is
				// ended first through Wyloguj.
				if (IsLogged)
				{
					Wyloguj();
				}
				// Compares without regard to case, so "abc" matches a database listed as "ABC". An
				// unknown company stops here, before the application is locked.
				if (FirmyAll.Count((string x) => x.ToUpper() == firma.ToUpper()) == 0)
				{
					throw new Exception(string.Format(MainLang.company_no_db, firma));
				}
				SetModules();
				// The 18 positional flags passed to Login. Only the slots filled from Moduly vary;
				// the zeros stay fixed. Reordering this array changes which module each flag
				// reaches.
				object[] param = new object[]
				{
						Moduly.ModulKPInt,
						Moduly.ModulKHInt,
					Moduly.ModulKHPInt,
						0,
						0,
						0,
					Moduly.ModulKadryInt,
					Moduly.ModulKadryPlusInt,
						0,
						0,
						0,
						0,
						0,
						0,
					Moduly.ModulKBInt,
					Moduly.ModulKBPInt,
						0,
						0
				};
				// The lock result is assigned to Login but overwritten on the next line; what
				// matters is that LockApp runs before Login.
				Login = OptimaApp.LockApp(256, 5000, null, null);
				Login = OptimaApp.Login(user, pass, firma, param[0], param[1], param[2], param[3], param[4], param[5], param[6], param[7], param[8], param[9], param[10], param[11], param[12], param[13], param[14], param[15], param[16], param[17]);
				// Set before CreateSession and GetFirmaDane because GetFirmaDane reads NazwaFirmy
				// to resolve the SQL database name.
				NazwaFirmy = firma;
				CreateSession();
				// Owners are not loaded on this path (dodatkowe false), so Firma.Wlasciciele stays
				// an empty list.
				Firma = GetFirmaDane(false);
				LoadParameters();
				// IsLogged becomes true only after the caches have loaded. An exception in
				// LoadParameters leaves it false, and the method then returns false.
				flag = (IsLogged = true);
				USER = user;
				PASS = pass;
				LOGIN_FIRM = firma;
				Meltalix.Business.ContextApp.LastLoginUser = user;
				Meltalix.Business.ContextApp.LastLoginPassword = pass;
				err = string.Empty;
				WzorceFvat();
			}
			catch (COMException ex)
			{
				// The inner exception's message is preferred when present, because it usually
				// holds the more specific text. The COM error code is turned into a readable id on
				// a second line.
				if (ex.InnerException != null)
				{
					base.Error = new Exception(MainLang.error + ": " + ex.InnerException.Message + "\n" + ToOptimaMessageId(ex.ErrorCode));
				}
				else
				{
					base.Error = new Exception(MainLang.error + ": " + ex.Message + "\n" + ToOptimaMessageId(ex.ErrorCode));
				}
				flag = false;
				err = ex.Message;
			}
			catch (Exception ex2)
			{
				base.Error = ex2;
				flag = false;
				err = ex2.Message;
			}
			return flag;
		}

		/// <summary>
		/// Shorter company login with no try/catch, so COM errors reach the caller. It always
		/// enables ModulKB and skips the company-list check, LoadParameters and WzorceFvat, so the
		/// cached lists stay as they were.
		/// </summary>
		public override void Zaloguj2(string user, string pass, string firma)
		{
			Moduly = new ModuleClass(this);
			Moduly.ModulKB = true;
			SetModules();
			if (IsLogged)
			{
				Wyloguj();
			}
			object[] param = new object[]
				{
						Moduly.ModulKPInt,
						Moduly.ModulKHInt,
					Moduly.ModulKHPInt,
						0,
						0,
						0,
					Moduly.ModulKadryInt,
					Moduly.ModulKadryPlusInt,
						0,
						0,
						0,
						0,
						0,
						0,
					Moduly.ModulKBInt,
					Moduly.ModulKBPInt,
						0,
						0
				};
			Login = OptimaApp.LockApp(256, 5000, null, null);
			Login = OptimaApp.Login(user, pass, firma, param[0], param[1], param[2], param[3], param[4], param[5], param[6], param[7], param[8], param[9], param[10], param[11], param[12], param[13], param[14], param[15], param[16], param[17]);
			NazwaFirmy = firma;
			CreateSession();
			Firma = GetFirmaDane(false);
			IsLogged = true;
			USER = user;
			PASS = pass;
			LOGIN_FIRM = firma;
		}

		/// <summary>
		/// Clears the collection and adds one Module entry for each flag set on Moduly, in a fixed
		/// order. With no flags set, the collection stays empty.
		/// </summary>
		private void SetModules()
		{
			modulesCollection.Clear();
			if (Moduly.ModulKadry)
			{
				modulesCollection.Add(Module.KadryPlace);
			}
			if (Moduly.ModulKadryPlus)
			{
				modulesCollection.Add(Module.KadryPlacePlus);
			}
			if (Moduly.ModulKP)
			{
				modulesCollection.Add(Module.KPirCda);
			}
			if (Moduly.ModulKB)
			{
				modulesCollection.Add(Module.KasaBank);
			}
			if (Moduly.ModulKBP)
			{
				modulesCollection.Add(Module.KasaBankPlus);
			}
			if (Moduly.ModulKH)
			{
				modulesCollection.Add(Module.KHCda);
			}
			if (Moduly.ModulKHP)
			{
				modulesCollection.Add(Module.KHPlusCda);
			}
		}

		/// <summary>
		/// Fills the cached dictionaries after a company session exists. Static lists come from
		/// Dictionaries.InitParams, then each Get* call reads the company database. GetKontrahenci
		/// runs before GetKategorie here, but it loads the categories itself when they are null,
		/// which is their state after ClearObjects.
		/// </summary>
		private void LoadParameters()
		{
			Dictionaries dictionaries = new Dictionaries();
			dictionaries.InitParams();
			KolumnyKPRZakup = dictionaries.KolumnyKPRZakup;
			KolumnyKPRSprzedaz = dictionaries.KolumnyKPRSprzedaz;
			OdliczeniaVAT = dictionaries.OdliczeniaVAT;
			RodzajSprzedaz = dictionaries.RodzajSprzedaz;
			RodzajZakup = dictionaries.RodzajZakup;
			StatusyDostawcy = dictionaries.StatusyDostawcy;
			StatusyKontrahenta = dictionaries.StatusyKontrahenta;
			StatusyOdbiorcy = dictionaries.StatusyOdbiorcy;
			StrukturyVAT = dictionaries.StrukturyVAT;
			GetKontrahenci();
			GetNazwyRejestrow();
			GetStawkiVat();
			GetFormyPlatnosci();
			GetKategorie(true);
			GetWaluty();
			GetAtrybutyDoc();
			GetKodyJpkVat();
			GetRejestryBankowe();
		}

		/// <summary>
		/// Operator-only login through LoginOpe, with no company. It builds the same 18-flag array
		/// as the company login. NazwaFirmy, Firma and LOGIN_FIRM are not set, so company-bound
		/// members need a later ZmienFirme. Errors are stored in Error and the method returns
		/// false.
		/// </summary>
		public bool Zaloguj(string user, string pass, IModuleClass modules)
		{
			bool result;
			try
			{
				// A null argument keeps the current Moduly instead of replacing it; the null check
				// after GetDefaultKbModule only applies when none existed.
				if (modules != null)
				{
					Moduly = (ModuleClass)modules;
				}
				GetDefaultKbModule();
				if (Moduly == null)
				{
					Moduly = new ModuleClass(this);
				}
				SetModules();
				base.Error = null;
				if (IsLogged)
				{
					Wyloguj();
				}
				object[] param = new object[]
				{
						Moduly.ModulKPInt,
						Moduly.ModulKHInt,
						Moduly.ModulKHPInt,
						0,
						0,
						0,
						Moduly.ModulKadryInt,
						Moduly.ModulKadryPlusInt,
						0,
						0,
						0,
						0,
						0,
						0,
						Moduly.ModulKBInt,
						Moduly.ModulKBPInt,
						0,
						0
				};
				Login = OptimaApp.LockApp(256, 5000, null, null);
				Login = OptimaApp.LoginOpe(user, pass, param[0], param[1], param[2], param[3], param[4], param[5], param[6], param[7], param[8], param[9], param[10], param[11], param[12], param[13], param[14], param[15], param[16], param[17]);
				CreateSession();
				result = true;
				USER = user;
				PASS = pass;
				Meltalix.Business.ContextApp.LastLoginUser = user;
				Meltalix.Business.ContextApp.LastLoginPassword = pass;
				IsLogged = true;
			}
			catch (COMException ex)
			{
				if (ex.InnerException != null)
				{
					base.Error = new Exception(MainLang.error + ": " + ex.InnerException.Message + "\n" + ToOptimaMessageId(ex.ErrorCode));
				}
				else
				{
					base.Error = new Exception(MainLang.error + ": " + ex.Message + "\n" + ToOptimaMessageId(ex.ErrorCode));
				}
				result = false;
			}
			catch (Exception ex2)
			{
				base.Error = ex2;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Moves an existing login to another company. It validates the name against FirmyAll,
		/// drops every cache, calls Login2Firm with only the company name, opens a new session and
		/// rereads the company data, including owners. Any failure is stored in Error and returns
		/// false, with the caches already cleared.
		/// </summary>
		public bool ZmienFirme(string firma, bool with_params)
		{
			try
			{
				base.Error = null;
				if (FirmyAll.Count((string x) => x.ToUpper() == firma.ToUpper()) == 0)
				{
					throw new Exception(string.Format(MainLang.company_no_db, firma));
				}
				if (Moduly == null)
				{
					Moduly = new ModuleClass(this);
				}
				// ClearObjects also nulls Sesja and sets IsLogged false. That state stays if
				// Login2Firm throws, until another login succeeds.
				ClearObjects();
				OptimaApp.Login2Firm(firma, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
				CreateSession();
				NazwaFirmy = firma;
				Firma = GetFirmaDane(true);
				LOGIN_FIRM = firma;
				// Without with_params, the cached lists remain null after the ClearObjects call
				// above until LoadParameters runs.
				if (with_params)
				{
					LoadParameters();
					GetKontrahenci();
				}
				IsLogged = true;
				return true;
			}
			catch (Exception ex)
			{
				base.Error = ex;
				return false;
			}
		}

		/// <summary>
		/// Reads each company setting through the CDNKonfig.Konfiguracja object on the current
		/// session. Missing keys become empty strings, zero or false through the helper converters.
		/// Tax office and payment-form settings hold ids that are resolved to codes and names.
		/// Owners are queried only when dodatkowe is true.
		/// </summary>
		public FirmaDane GetFirmaDane(bool dodatkowe)
		{
			IKonfiguracja knf = (IKonfiguracja)Sesja.Login.CreateObject("CDNKonfig.Konfiguracja");
			FirmaDane f = new FirmaDane
			{
				Nazwa1 = GetOptimaConfigValue(knf, "F_PieczatkaNazwa_1"),
				Nazwa2 = GetOptimaConfigValue(knf, "F_PieczatkaNazwa_2"),
				Nazwa3 = GetOptimaConfigValue(knf, "F_PieczatkaNazwa_3"),
				NazwaProgramFK = NazwaFirmy,
				Active = true,
				SqlDatabaseName = GetDatabaseName(NazwaFirmy),
				RodzajKsiegowosci = (RodzajKsiegowosci)ValueToInt(GetOptimaConfigValue(knf, "RodzajKsiegowosci")),
				BiezacyOkresObrach = ValueToInt(GetOptimaConfigValue(knf, "BiezOkresObr")),
				NIP = GetOptimaConfigValue(knf, "FirmaNIP").Replace("-", "").Replace("PL", "").Trim(),
				Krs = GetOptimaConfigValue(knf, "F_PieczatkaNrKRS").Trim(),
				SadKrs = GetOptimaConfigValue(knf, "F_PieczatkaSad").Trim(),
				KodPocztowy = GetOptimaConfigValue(knf, "F_PieczatkaKodP"),
				Miejscowosc = GetOptimaConfigValue(knf, "F_PieczatkaMiejscowosc"),
				NrDomu = GetOptimaConfigValue(knf, "F_PieczatkaNrDomu"),
				NrLokalu = GetOptimaConfigValue(knf, "F_PieczatkaNrLokalu"),
				Poczta = GetOptimaConfigValue(knf, "F_PieczatkaPoczta"),
				REGON = GetOptimaConfigValue(knf, "FirmaRegon"),
				Ulica = GetOptimaConfigValue(knf, "F_PieczatkaUlica"),
				Kraj = GetOptimaConfigValue(knf, "F_PieczatkaKraj"),
				Powiat = GetOptimaConfigValue(knf, "F_PieczatkaPowiat"),
				Gmina = GetOptimaConfigValue(knf, "F_PieczatkaGmina"),
				Wojewodztwo = GetOptimaConfigValue(knf, "F_PieczatkaWojewodztwo"),
				Telefon = GetOptimaConfigValue(knf, "F_PieczatkaTelefon"),
				Email = GetOptimaConfigValue(knf, "F_PieczatkaEmail"),
				Vat9M = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaVAT9M"))
			};
			// The setting holds an office id. GetUrzad turns it into an object whose Kod is kept;
			// an empty or unknown id gives an empty code.
			Urzad urzad = GetUrzad(GetOptimaConfigValue(knf, "FirmaUrzadCelnyAKCWW"));
			if (urzad != null)
			{
				f.UrzadCelnyAKCWW = urzad.Kod;
			}
			else
			{
				f.UrzadCelnyAKCWW = string.Empty;
			}
			f.AKCWW = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaAKCWW"));
			Urzad urzad2 = GetUrzad(GetOptimaConfigValue(knf, "FirmaUrzadSkarbowyVAT7"));
			if (urzad2 != null)
			{
				f.UrzadSkarbowyVAT7 = urzad2.Kod;
			}
			else
			{
				f.UrzadSkarbowyVAT7 = string.Empty;
			}
			f.PIT4 = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaPIT4"));
			Urzad urzad3 = GetUrzad(GetOptimaConfigValue(knf, "FirmaUrzadSkarbowyPIT8A"));
			if (urzad3 != null)
			{
				f.UrzadSkarbowyPIT8A = urzad3.Kod;
			}
			else
			{
				f.UrzadSkarbowyPIT8A = string.Empty;
			}
			f.CIT2 = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaCIT2"));
			Urzad urzad4 = GetUrzad(GetOptimaConfigValue(knf, "FirmaUrzadSkarbowy"));
			if (urzad4 != null)
			{
				f.UrzadSkarbowy = urzad4.Kod;
			}
			else
			{
				f.UrzadSkarbowy = string.Empty;
			}
			f.PIT8A = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaPIT8A"));
			f.VAT7 = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaVAT7"));
			f.VATUE = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaVATUE"));
			f.PIT5 = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaPIT5"));
			f.PIT5L = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaPIT5L"));
			f.DRA = ValueToBool(GetOptimaConfigValue(knf, "PodatnikSkladaDRA"));
			f.TypDokumentuDlaDeklaracji = GetOptimaConfigValue(knf, "TypDokumentuDlaDeklaracji");
			// When no payment form matches the id, FormaPlatnosciDlaDeklaracji is left at its
			// default instead of being set to an empty string.
			FormaPlatnosci formaPlatnosci = GetFormaPlatnosciByID(GetOptimaConfigValue(knf, "FormaPlatnosciDlaDeklaracji"));
			if (formaPlatnosci != null)
			{
				f.FormaPlatnosciDlaDeklaracji = formaPlatnosci.Nazwa;
			}
			f.IzbaCelnaAKCWW = GetOptimaConfigValue(knf, "FirmaIzbaCelnaAKCWW");
			string val = GetOptimaConfigValue(knf, "FirmaOsobaFizyczna");
			f.OsobaFizyczna = ValueToBool(val);
			f.Wlasciciele = new List<Wspolnik>();
			if (dodatkowe)
			{
				f.Wlasciciele = GetWlasciciele();
			}
			return f;
		}

		/// <summary>
		/// Any exception from get_Value, such as for an unknown key, yields an empty string, so
		/// callers never see a configuration error.
		/// </summary>
		private string GetOptimaConfigValue(IKonfiguracja knf, string name)
		{
			try
			{
				return knf.get_Value(name);
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// A non-numeric value gives false, and any non-zero integer gives true. For example, "1"
		/// and "2" give true, while "0", "" and "tak" give false.
		/// </summary>
		private bool ValueToBool(string val)
		{
			int num = 0;
			if (!int.TryParse(val, out num))
			{
				return false;
			}
			return Convert.ToBoolean(num);
		}

		/// <summary>
		/// Falls back to 0 when the text is not an integer, because TryParse leaves result at 0.
		/// </summary>
		private int ValueToInt(string val)
		{
			int result = 0;
			int.TryParse(val, out result);
			return result;
		}

		/// <summary>
		/// Builds one Wspolnik for each PRI_Kod whose PRI_Typ is 2. Each owner is loaded as a
		/// Pracownik and read from the history entry matched by the Pre_dataDo filter. A failure on
		/// one owner shows an error box and the loop moves to the next row, so the list can be
		/// shorter than the row count.
		/// </summary>
		public List<Wspolnik> GetWlasciciele()
		{
			string query = "SELECT PRI_Kod FROM cdn.Pracidx WHERE PRI_Typ = 2";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return new List<Wspolnik>();
			}
			List<Wspolnik> result = new List<Wspolnik>();
			for (int i = 0; i < optimaValue.RecordCount; i++)
			{
				try
				{
					IPracownik iPracownik = (IPracownik)(Pracownik)Sesja.CreateObject("CDN.Pracownicy", "PRA_Kod='" + optimaValue.Fields[0].Value.ToString() + "'");
					// If no history entry matches the filter, the casts or member reads that
					// follow throw into the per-row catch.
					IHistoria iHistoria = (IHistoria)((Historia)iPracownik.Historia["Pre_dataDo = '2999-12-31'"]);
					IAdres adres = (IAdres)iHistoria.Adres;
					Wspolnik wspolnik = new Wspolnik
					{
						Nazwisko = iHistoria.Nazwisko,
						Imie = iHistoria.Imie1,
						Imie2 = iHistoria.Imie2,
						ImieMatki = iHistoria.ImieMatki,
						ImieOjca = iHistoria.ImieOjca,
						NazwiskoRodoweMatki = iHistoria.NazwRodoweM,
						IdDokumentu = iHistoria.DowOsobisty,
						KontoBankowe = iHistoria.RachunekNr,
						MiejsceUrodzenia = iHistoria.MiejsceUr,
						Narodowosc = iHistoria.Obywatelstwo,
						Nip = iHistoria.NipE,
						PESEL = iHistoria.Pesel,
						PlatnikID = string.Empty,
						RodzajDokumentu = "Dowód osobisty",
						TypPitu = 0,
						KodUS = string.Empty,
						TypZus = 0,
						ZusID = 0,
						KontoZus = string.Empty,
						ZusPreferenceEnd = DateTime.MinValue,
						Ulica = adres.Ulica,
						NrDomu = adres.NrDomu,
						NrLokalu = adres.NrLokalu,
						Miasto = adres.Miasto,
						KodPocztowy = adres.KodPocztowyZKreska,
						Gmina = adres.Gmina,
						Powiat = adres.Powiat,
						Poczta = adres.Poczta,
						Wojewodztwo = adres.Wojewodztwo,
						Notatki = string.Empty,
						Aktywny = true
					};
					result.Add(wspolnik);
				}
				catch (Exception ex)
				{
					CommonDialogs.MessageBoxError(ex);
				}
				optimaValue.MoveNext();
			}
			return result;
		}

		/// <summary>
		/// Turns a COM error code into a readable id by adding 2147155968 and casting the sum to
		/// OptimaMessageId. For example, ErrorCode -2147133958 gives 22010, which maps to
		/// MainLang.license_no. A sum of zero or below gives an empty string. For a number the enum
		/// does not name, ToString returns the digits.
		/// </summary>
		public static string ToOptimaMessageId(int errorCode)
		{
			long num = errorCode + 2147155968L;
			if (num <= 0L)
			{
				return string.Empty;
			}
			string text;
			try
			{
				OptimaMessageId? optimaMessageId = (OptimaMessageId?)(int)num;
				OptimaMessageId? optimaMessageId2 = optimaMessageId;
				OptimaMessageId valueOrDefault = optimaMessageId2.GetValueOrDefault();
				text = ((!optimaMessageId2.HasValue || (int)valueOrDefault != 22010) ? optimaMessageId.ToString() : MainLang.license_no);
			}
			catch (InvalidCastException)
			{
				text = string.Empty;
			}
			return text;
		}

		/// <summary>
		/// Releases the session reference, unlocks the application when one exists and drops every
		/// cache. Because IsLogged is static, this marks all instances as logged out.
		/// </summary>
		public void Wyloguj()
		{
			Login = null;
			if (OptimaApp != null)
			{
				OptimaApp.UnlockApp();
			}
			ClearObjects();
			IsLogged = false;
		}

		/// <summary>
		/// Nulls every cached list, Firma and Sesja, so any member that iterates a cache needs the
		/// matching Get* or LoadParameters call again.
		/// </summary>
		private void ClearObjects()
		{
			RejestryZakup = null;
			RejestrySprzedazy = null;
			base.FormyPlatnosci = null;
			NazwyStawekVat = null;
			KontrahenciList = null;
			Firma = null;
			Sesja = null;
			IsLogged = false;
			KolumnyKPRZakup = null;
			KolumnyKPRSprzedaz = null;
			OdliczeniaVAT = null;
			RodzajZakup = null;
			RodzajSprzedaz = null;
			Waluty = null;
			WalutaDomyslna = null;
			StatusyKontrahenta = null;
			KategorieListZakup = null;
			KategorieListSprzedaz = null;
			StatusyDostawcy = null;
			StatusyOdbiorcy = null;
			AtrybutyDoc = null;
			AtrybutyJpkFA = null;
			AtrybutyJpkVAT = null;
			KodyJpkVat = null;
			RachunkiBankowe = null;
		}

		/// <summary>
		/// Splits the CDN.CfgGrupy collection into purchase and sales register names. A group
		/// matching neither rule is skipped.
		/// </summary>
		public void GetNazwyRejestrow()
		{
			ICollection collection = (ICollection)Sesja.CreateObject("CDN.CfgGrupy", null);
			RejestryZakup = new List<string>();
			RejestrySprzedazy = new List<string>();
			foreach (ICfgGrupa item in collection)
			{
				if (item.Typ == 1 && item.Flaga < 1)
				{
					RejestryZakup.Add(item.Nazwa);
				}
				else if (item.Typ == 2 && item.Flaga == 0)
				{
					RejestrySprzedazy.Add(item.Nazwa);
				}
			}
		}

		/// <summary>
		/// Only rates with KodKraju "PL" are kept. A rate text that Converters.DecimalTryParse
		/// rejects throws with that text, which stops the whole load; rates added earlier stay in
		/// the list.
		/// </summary>
		public void GetStawkiVat()
		{
			NazwyStawekVat = new List<Meltalix.Data.Items.StawkaVat>();
			ICollection collection = (ICollection)CreateAdoSession().CreateObject("CDN.CfgStawki", null);
			if (collection == null)
			{
				return;
			}
			decimal result = default(decimal);
			foreach (CfgStawka item in collection)
			{
				if (item.KodKraju == "PL")
				{
					if (Converters.DecimalTryParse(item.Stawka, ref result))
					{
						NazwyStawekVat.Add(new Meltalix.Data.Items.StawkaVat
						{
							ID = item.ID,
							Nazwa = item.Symbol,
							Wartosc = result
						});
						continue;
					}
					throw new Exception(string.Format(MainLang.error_convert_to_decimal, item.Stawka));
				}
			}
		}

		/// <summary>
		/// Stores only the names of the payment forms, in collection order.
		/// </summary>
		public void GetFormyPlatnosci()
		{
			ICollection collection = (ICollection)Sesja.CreateObject("CDN.FormyPlatnosci", null);
			base.FormyPlatnosci = new List<string>();
			foreach (FormaPlatnosci item in collection)
			{
				FormyPlatnosci.Add(item.Nazwa);
			}
		}

		/// <summary>
		/// Reads active contractors with one query. Each contractor's JPK codes are fetched with a
		/// separate query per row, and sales and purchase categories are looked up by the ids in
		/// columns 7 and 8. Rows with an empty name are dropped.
		/// </summary>
		public void GetKontrahenci()
		{
			KontrahenciList = new List<IKontrahentItem>();
			// Categories must be loaded first because GetKategoria below searches
			// KategorieListSprzedaz and KategorieListZakup.
			if (KategorieListZakup == null || KategorieListSprzedaz == null)
			{
				GetKategorie(true);
			}
			string query = "select Knt_Nip, Knt_Nazwa1, Knt_Kod, Knt_Pesel, Knt_KntId, Knt_Email,Knt_TelefonSms,Knt_KatID, Knt_KatZakID from CDN.Kontrahenci where Knt_Nieaktywny=0";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return;
			}
			DataTable dataTable = new DataTable();
			// Copies the ADODB recordset into a DataTable so that the rows can be mapped with
			// LINQ (field by field: Mono has no OleDb to do it).
			OptimaExt.Fill(dataTable, optimaValue);

			// The column indexes follow the SELECT order: 0 NIP, 1 name, 2 code, 3 PESEL, 4 id, 5
			// email, 6 phone, 7 sales category id, 8 purchase category id.
			List<KontrahentItem> list = (from rw in dataTable.AsEnumerable()
										 select new KontrahentItem
										 {
											 NIP = rw[0].ToString(),
											 Nazwa = rw[1].ToString(),
											 Akronim = rw[2].ToString(),
											 PESEL = rw[3].ToString(),
											 Email = rw[5].ToString(),
											 Telefon = rw[6].ToString(),
											 ID = Convert.ToInt32(rw[4]),
											 KodyJPKVat = GetKntKodyJpk(rw[4].GetInt()),
											 KategoriaSprzedazy = GetKategoria(KategorieListSprzedaz, rw[7]),
											 KategoriaZakupu = GetKategoria(KategorieListZakup, rw[8])
										 }).ToList();
			KontrahenciList = (from a in list
							   where !string.IsNullOrEmpty(a.Nazwa)
							   select a).ToList<IKontrahentItem>();
		}

		/// <summary>
		/// Turns a raw category id cell into the cached category with that ID. A null cell, or a
		/// DBNull cell whose text is empty and fails to parse, gives null. An id that is not in the
		/// list also gives null.
		/// </summary>
		private Meltalix.Data.Items.KategoriaKodOpisClass GetKategoria(List<Meltalix.Data.Items.KategoriaKodOpisClass> list, object row)
		{
			if (row == null)
			{
				return null;
			}
			int kat;
			if (int.TryParse(row.ToString(), out kat))
			{
				return list.FirstOrDefault(a => a.ID == kat);
			}
			return null;
		}

		/// <summary>
		/// Reads every row of CDN.Konta, with no filter, into KontaList. No rows or a failed query
		/// leaves the list empty.
		/// </summary>
		public void GetKonta()
		{
			KontaList = new List<KontoClassM>();
			string query = "select Acc_AccId ,Acc_Numer, Acc_Nazwa from CDN.Konta";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return;
			}
			for (int i = 0; i < optimaValue.RecordCount; i++)
			{
				KontoClassM kontoClassM = new KontoClassM
				{
					ID = Convert.ToInt32(optimaValue.Fields[0].Value),
					Numer = optimaValue.Fields[1].Value.ToString(),
					Nazwa = optimaValue.Fields[2].Value.ToString()
				};
				KontaList.Add(kontoClassM);
				optimaValue.MoveNext();
			}
		}

		/// <summary>
		/// Caches all JPK codes in KodyJpkVat; no rows leaves the list empty.
		/// </summary>
		public void GetKodyJpkVat()
		{
			KodyJpkVat = new List<Meltalix.Data.Items.KodJPKVatItem>();
			string query = "select KV7_KV7ID,KV7_Kod,KV7_Opis,KV7_Rodzaj,KV7_Typ,KV7_ZjeID from [CDN].[KodyJPKV7]";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return;
			}
			for (int i = 0; i < optimaValue.RecordCount; i++)
			{
				KodyJpkVat.Add(GetOneKodJpk(optimaValue));
				optimaValue.MoveNext();
			}
		}

		/// <summary>
		/// Codes linked to one contractor through DokKodyJPKV7, where DKV7_ParentID equals the
		/// contractor id.
		/// </summary>
		public List<Meltalix.Data.Items.KodJPKVatItem> GetKntKodyJpk(int knt_id)
		{
			List<Meltalix.Data.Items.KodJPKVatItem> list = new List<Meltalix.Data.Items.KodJPKVatItem>();
			string query = string.Format("SELECT DKV7_DKV7ID,KV7_KV7ID,KV7_Kod,KV7_Opis,KV7_Rodzaj,KV7_Typ,KV7_ZjeID FROM [CDN].[DokKodyJPKV7] t1 INNER JOIN  [CDN].[KodyJPKV7] t2 ON t1.DKV7_KV7ID = t2.KV7_KV7ID where DKV7_ParentID={0};", knt_id);
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return list;
			}
			for (int i = 0; i < optimaValue.RecordCount; i++)
			{
				list.Add(GetOneKodJpk(optimaValue));
				optimaValue.MoveNext();
			}
			return list;
		}

		/// <summary>
		/// Reads fields by name, so every query passed in must select the KV7_KV7ID, KV7_Kod,
		/// KV7_Opis, KV7_Rodzaj, KV7_Typ and KV7_ZjeID columns. A null ZjeID becomes an empty
		/// string.
		/// </summary>
		private Meltalix.Data.Items.KodJPKVatItem GetOneKodJpk(Recordset rs)
		{
			return new Meltalix.Data.Items.KodJPKVatItem
			{
				Id = Convert.ToInt32(rs.Fields["KV7_KV7ID"].Value.ToString()),
				Kod = rs.Fields["KV7_Kod"].Value.ToString(),
				Nazwa = rs.Fields["KV7_Opis"].Value.ToString(),
				Rodzaj = (JpkKodRodzaj)Convert.ToInt32(rs.Fields["KV7_Rodzaj"].Value.ToString()),
				Typ = (JpkKodTyp)Convert.ToInt32(rs.Fields["KV7_Typ"].Value.ToString()),
				ZjeId = rs.Fields["KV7_ZjeID"].Value.ToString()
			};
		}

		/// <summary>
		/// Returns a code that combines the kind of identifier and whether a contractor was found.
		/// A valid PESEL gives 4 when found and 1 when not. A valid NIP gives 3 or 0. Any other
		/// text is searched as a NIP and gives 5 or 2. A not-found result ends in the catch, which
		/// returns the code preset for that branch.
		/// </summary>
		public int KontrahentExist(string nip_pesel)
		{
			int result = 2;
			try
			{
				if (PeselValidator.ValidatePesel(nip_pesel))
				{
					result = 1;
					if (Sesja.CreateObject("CDN.Kontrahenci", "Knt_Pesel='" + EscapeSql(nip_pesel) + "'") == null)
					{
						throw new Exception();
					}
					return 4;
				}
				if (NipValidator.IsValidNIP(nip_pesel))
				{
					result = 0;
					if (Sesja.CreateObject("CDN.Kontrahenci", "Knt_Nip='" + EscapeSql(nip_pesel) + "'") == null)
					{
						throw new Exception();
					}
					return 3;
				}
				result = 2;
				if (Sesja.CreateObject("CDN.Kontrahenci", "Knt_Nip='" + EscapeSql(nip_pesel) + "'") == null)
				{
					throw new Exception();
				}
				return 5;
			}
			catch
			{
				return result;
			}
		}

		public ExistResult KontrahentExistByNip(string nip)
		{
			try
			{
				IKontrahent iKontrahent = (IKontrahent)Sesja.CreateObject("CDN.Kontrahenci", "Knt_Nip='" + EscapeSql(nip) + "'");
				if (iKontrahent != null)
				{
					return new ExistResult(true)
					{
						ItemId = iKontrahent.ID
					};
				}
				throw new Exception();
			}
			catch
			{
				return new ExistResult(false);
			}
		}

		public bool KontrahentExistByPESEL(string pesel)
		{
			try
			{
				IKontrahent iKontrahent = (IKontrahent)Sesja.CreateObject("CDN.Kontrahenci", "Knt_Pesel='" + EscapeSql(pesel) + "'");
				if (iKontrahent != null)
				{
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Truncates the code to its first 20 characters before the lookup, so longer inputs match
		/// on their prefix.
		/// </summary>
		public bool KontrahentKodExist(string kod)
		{
			try
			{
				if (kod.Length > 20)
				{
					kod = kod.Substring(0, 20);
				}
				IKontrahent iKontrahent = (IKontrahent)Sesja.CreateObject("CDN.Kontrahenci", "Knt_Kod='" + EscapeSql(kod) + "'");
				if (iKontrahent != null)
				{
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Looks up an active contractor by NIP. An empty NIP or a failed lookup throws a localized
		/// error when with_error is true and returns null when it is false.
		/// </summary>
		public IKontrahent GetKontrahent(string nip, bool with_error = true)
		{
			try
			{
				if (string.IsNullOrEmpty(nip))
				{
					throw new Exception();
				}
				return (IKontrahent)Sesja.CreateObject("CDN.Kontrahenci", "Knt_Nip='" + EscapeSql(nip) + "' and Knt_Nieaktywny='0'");
			}
			catch
			{
				if (with_error)
				{
					throw new Exception(MainLang.customer_no_database_fk);
				}
				return null;
			}
		}

		public IKontrahent GetKontrahentByPESEL(string pesel, bool with_error = true)
		{
			try
			{
				if (string.IsNullOrEmpty(pesel))
				{
					throw new Exception();
				}
				return (IKontrahent)Sesja.CreateObject("CDN.Kontrahenci", "Knt_Pesel='" + EscapeSql(pesel) + "' and Knt_Nieaktywny='0'");
			}
			catch
			{
				if (with_error)
				{
					throw new Exception(MainLang.customer_no_database_fk);
				}
				return null;
			}
		}

		/// <summary>
		/// Rejects ids below 1 and non-numeric ids; every failure, including these, becomes the
		/// same localized exception. If the contractor does not implement T, the as cast yields
		/// null.
		/// </summary>
		public T GetKontrahentById<T>(object id) where T : class
		{
			try
			{
				if (Convert.ToInt32(id) < 1)
				{
					throw new Exception();
				}
				return (T)(((IKontrahent)Sesja.CreateObject("CDN.Kontrahenci", $"Knt_KntId='{id}' and Knt_Nieaktywny='0'")) as T);
			}
			catch (Exception)
			{
				throw new Exception(MainLang.customer_no_database_fk);
			}
		}

		/// <summary>
		/// Truncates to 20 characters, doubles quotes, finds the first matching id and loads it
		/// through GetKontrahentById. Every failure returns null.
		/// </summary>
		public IKontrahent GetKontrahentByAkronim(string akronim)
		{
			try
			{
				if (akronim.Length > 20)
				{
					akronim = akronim.Substring(0, 20);
				}
				akronim = akronim.Replace("'", "''");
				string query = "SELECT Knt_KntId from CDN.Kontrahenci where Knt_Kod='" + akronim + "'";
				Recordset optimaValue = GetOptimaValue(query);
				if (optimaValue == null)
				{
					throw new Exception("Brak kontrahenta");
				}
				optimaValue.MoveFirst();
				string id = optimaValue.Fields[0].Value.ToString();
				return GetKontrahentById<IKontrahent>(id);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Searches payment schemes by the account number as given, or by its normalized form. For
		/// example, "12 3456-78" is also tried as "12345678". The first row supplies NIP, code and
		/// id. No match or any error is rethrown as one localized message naming the account.
		/// </summary>
		public string GetKontrahentNipByBank(string kontoBankowe, out string akronim, out int id)
		{
			try
			{
				string text = kontoBankowe;
				if (!string.IsNullOrEmpty(kontoBankowe))
				{
					text = kontoBankowe.Replace(" ", "").Replace("-", "");
				}
				string query = "SELECT Knt_Nip, Knt_Kod, Knt_KntId FROM [CDN].SchematPlatnosci LEFT JOIN[CDN].Kontrahenci ON SPL_PodmiotID = Knt_KntId WHERE SPL_RachunekNr LIKE'" + EscapeSql(kontoBankowe) + "'  OR SPL_RachunekNr0 LIKE '" + EscapeSql(text) + "'";
				Recordset optimaValue = GetOptimaValue(query);
				if (optimaValue == null)
				{
					throw new Exception(string.Format(MainLang.customer_no_database_fk_by_kont, kontoBankowe));
				}
				optimaValue.MoveFirst();
				string result = optimaValue.Fields[0].Value.ToString();
				akronim = optimaValue.Fields[1].Value.ToString();
				int.TryParse(optimaValue.Fields[2].Value.ToString(), out id);
				return result;
			}
			catch
			{
				throw new Exception(string.Format(MainLang.customer_no_database_fk_by_kont, kontoBankowe));
			}
		}

		public IKategoria GetKategoria(string kod)
		{
			try
			{
				return (IKategoria)Sesja.CreateObject("CDN.Kategorie", "Kat_KodSzczegol='" + EscapeSql(kod) + "'");
			}
			catch
			{
				return null;
			}
		}

		public IKategoria GetKategoriaByID(int id)
		{
			try
			{
				return (IKategoria)Sesja.CreateObject("CDN.Kategorie", "Kat_KatID='" + id.ToString() + "'");
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Same lookup as the overload above, run on the session the caller passes in, so objects
		/// can belong to a session other than Sesja.
		/// </summary>
		public IKategoria GetKategoriaByID(int id, AdoSession sesja)
		{
			try
			{
				return (IKategoria)sesja.CreateObject("CDN.Kategorie", "Kat_KatID='" + id.ToString() + "'");
			}
			catch
			{
				return null;
			}
		}

		public bool RejestrExist(string numer)
		{
			try
			{
				IVAT iVAT = (IVAT)Sesja.CreateObject("CDN.RejestryVAT", "VaN_Dokument='" + EscapeSql(numer) + "'");
				if (iVAT != null)
				{
					return true;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Counts VatNag rows with the document number and the NIP, with dashes removed on both
		/// sides. For example, "123 456-78" is sent as "12345678". A zero count, no result or an
		/// error gives false.
		/// </summary>
		public bool DocumetnExist(string numer, string nip)
		{
			try
			{
				if (!string.IsNullOrEmpty(nip))
				{
					nip = nip.Replace(" ", "").Replace("-", "");
				}
				string query = string.Format("select count(*) from [CDN].[VatNag] where VaN_Dokument='{0}' and REPLACE(VaN_KntNipE,'-','')='{1}'", EscapeSql(numer), EscapeSql(nip));
				Recordset optimaValue = GetOptimaValue(query);
				optimaValue.MoveFirst();
				return Convert.ToInt32(optimaValue.Fields[0].Value) > 0;
			}
			catch
			{
				return false;
			}
		}

		public CfgStawka GetStawkaVat(int id)
		{
			try
			{
				return (CfgStawka)Sesja.CreateObject("CDN.CfgStawki", "Kon_KonID='" + id.ToString() + "'");
			}
			catch
			{
				return null;
			}
		}

		public IVAT GetRejestrVat(int id_dok)
		{
			try
			{
				return (IVAT)Sesja.CreateObject("CDN.RejestryVAT", "VaN_VaNID='" + id_dok.ToString() + "'");
			}
			catch
			{
				return null;
			}
		}

		public IVAT GetRejestrVat(AdoSession session, int id_dok)
		{
			try
			{
				return (IVAT)session.CreateObject("CDN.RejestryVAT", "VaN_VaNID='" + id_dok.ToString() + "'");
			}
			catch
			{
				return null;
			}
		}

		public IVAT GetRejestrVatByKPiR(int id_kpir)
		{
			try
			{
				return (IVAT)Sesja.CreateObject("CDN.RejestryVAT", "VaN_KpRID='" + id_kpir.ToString() + "'");
			}
			catch
			{
				return null;
			}
		}

		public IVAT GetRejestrVatByDok(string numer)
		{
			try
			{
				return (IVAT)Sesja.CreateObject("CDN.RejestryVAT", "VaN_Dokument='" + EscapeSql(numer) + "'");
			}
			catch
			{
				return null;
			}
		}

		public IVAT GetRejestrVatByID(string id, AdoSession session)
		{
			try
			{
				return (IVAT)session.CreateObject("CDN.RejestryVAT", "VaN_VaNID='" + EscapeSql(id) + "'");
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Runs a read-only query on the company database through the session connection. It
		/// returns null when the query throws or when it returns no rows, so callers cannot tell
		/// the two apart.
		/// </summary>
		public Recordset GetOptimaValue(string query)
		{
			try
			{
				Connection connection = Sesja.Connection;
				return ExecuteOptimaQuery(query, connection);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// A static, read-only cursor is used so RecordCount is known and the row loops can rely on
		/// it. An empty result is returned as null, never as an empty recordset.
		/// </summary>
		private static Recordset ExecuteOptimaQuery(string query, Connection cn)
		{
			Recordset recordset = new Recordset();
			recordset.Open(query, cn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockReadOnly, 1);
			if (recordset.RecordCount > 0)
			{
				return recordset;
			}
			return null;
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal. For example, "a'b"
		/// becomes "a''b". Null stays null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Chooses the connection: isSession true uses the session's ConfigConnection, and false
		/// uses the application's Configuration connection, which works before any company session
		/// exists. Both failures and empty results give null.
		/// </summary>
		public Recordset GetConfigValue(string query, bool isSession)
		{
			try
			{
				Connection connection = isSession ? Sesja.ConfigConnection : OptimaApp.Configuration.Connection;
				return ExecuteOptimaQuery(query, connection);
			}
			catch (COMException)
			{
				return null;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public IZapisKPR GetZapisKPR(string id, AdoSession session)
		{
			try
			{
				return (IZapisKPR)session.CreateObject("CDN.ZapisyKPR", "KPR_KPRID='" + EscapeSql(id) + "'");
			}
			catch
			{
				return null;
			}
		}

		public FormaPlatnosci GetFormaPlatnosci(string nazwa)
		{
			try
			{
				return (FormaPlatnosci)Sesja.CreateObject("CDN.FormyPlatnosci", "FPl_Nazwa='" + EscapeSql(nazwa) + "'");
			}
			catch
			{
				return null;
			}
		}

		public FormaPlatnosci GetFormaPlatnosci(string nazwa, AdoSession sesja)
		{
			try
			{
				return (FormaPlatnosci)sesja.CreateObject("CDN.FormyPlatnosci", "FPl_Nazwa='" + EscapeSql(nazwa) + "'");
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Exports the print straight to the named file in MLP format. Any exception goes into
		/// error and the method returns false.
		/// </summary>
		public bool WykonajWydruk(Wydruk w, string file_name, ref string error)
		{
			try
			{
				w.EksportujDoPliku(UrzadzenieWydrukuFormatEksportu.MLP, file_name);
				return true;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Runs the print into an MLP export file in the temporary directory. The final path is
		/// read from the print's CDN_PLIKDOCELOWY dynamic variable. If that variable is absent, the
		/// method fails with a localized error and an empty file path.
		/// </summary>
		public bool WykonajWydruk(Wydruk w, string nazwa, IDictionary<string, DynamicVariable> _zmienneDynamiczne, out string file, ref string error)
		{
			try
			{
				UrzadzenieWydrukuParametry parametry = new UrzadzenieWydrukuParametry(new UrzadzenieWydrukuParametryPlikuEksp
				{
					Format = UrzadzenieWydrukuFormatEksportu.MLP,
					TypKatalogu = UrzadzenieWydrukuTypKataloguEksp.Temp,
					NazwaPliku = nazwa
				});
				UrzadzenieWydruku urzadzenie = new UrzadzenieWydruku(UrzadzenieWydrukuTyp.PlikEksportowy, parametry);
				w.Wykonaj(urzadzenie, _zmienneDynamiczne);
				if (w.ZmienneDynamiczneWydruku.ContainsKey("CDN_PLIKDOCELOWY"))
				{
					file = w.ZmienneDynamiczneWydruku["CDN_PLIKDOCELOWY"].Value.ToString();
				}
				else
				{
					file = string.Empty;
					error = MainLang.error_file_tmp;
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				error = ex.Message;
				file = string.Empty;
				return false;
			}
		}

		public Urzad GetUrzad(string id_urzad)
		{
			try
			{
				return (Urzad)Sesja.CreateObject("CDN.Urzedy", "Urz_UrzId='" + EscapeSql(id_urzad) + "'");
			}
			catch
			{
				return null;
			}
		}

		public FormaPlatnosci GetFormaPlatnosciByID(string id_platn)
		{
			try
			{
				return (FormaPlatnosci)Sesja.CreateObject("CDN.FormyPlatnosci", "FPl_FPlId='" + EscapeSql(id_platn) + "'");
			}
			catch
			{
				return null;
			}
		}

		public IDeklaracja2 GetDeklaracja(string id_dek)
		{
			try
			{
				return (IDeklaracja2)Sesja.CreateObject("CDNDeklaracje.Deklaracje", "DkN_DkNID='" + EscapeSql(id_dek) + "'");
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Never returns null: when no entry has that value, a new empty DaneClass is returned
		/// instead.
		/// </summary>
		public DaneClass GetItemDaneClass(List<DaneClass> list, int w)
		{
			DaneClass daneClass = list.FirstOrDefault(q => q.Wartosc == w);
			if (daneClass == null)
			{
				daneClass = new DaneClass();
			}
			return daneClass;
		}

		public DaneClass GetItemDaneClass(List<DaneClass> list, string n)
		{
			DaneClass daneClass = list.FirstOrDefault(q => q.Nazwa == n);
			if (daneClass == null)
			{
				daneClass = new DaneClass();
			}
			return daneClass;
		}

		/// <summary>
		/// Keeps only currencies with Nieaktualizowana equal to 0. The one marked CzySystemowa == 1
		/// becomes WalutaDomyslna; if several are marked, the last one wins.
		/// </summary>
		private void GetWaluty()
		{
			Waluty = new List<DaneClass>();
			CDNHeal.Waluty waluty = (CDNHeal.Waluty)Sesja.CreateObject("CDN.Waluty");
			if (waluty == null)
			{
				return;
			}
			foreach (IWaluta item in (IAdoCollection)waluty)
			{
				if (item.Nieaktualizowana == 0)
				{
					DaneClass daneClass = new DaneClass(item.Symbol, item.ID);
					Waluty.Add(daneClass);
					if (item.CzySystemowa == 1)
					{
						WalutaDomyslna = daneClass;
					}
				}
			}
		}

		public CDNHeal.Waluta GetWalutaByID(int id)
		{
			try
			{
				return (CDNHeal.Waluta)Sesja.CreateObject("CDN.Waluty", "WNa_WNaID='" + id.ToString() + "'");
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// A missing definition file shows an information box and returns null. Otherwise the
		/// definition is imported into a new DLL-type Wydruk.
		/// </summary>
		public Wydruk CreateWydruk(string file)
		{
			if (!File.Exists(file))
			{
				CommonDialogs.MessageBoxInfo(string.Format(MainLang.print_localization_no, file));
				return null;
			}
			Wydruk wydruk = new Wydruk();
			wydruk.Rodzaj = RodzajWydruku.DLL;
			wydruk.ImportujDefinicjeZPliku(file);
			return wydruk;
		}

		/// <summary>
		/// Reads every bank name row and trims each text field. No rows leaves the list empty.
		/// </summary>
		public List<BankItem> GetBankiList()
		{
			List<BankItem> list = new List<BankItem>();
			string query = "select BNa_BNaId, BNa_Nazwa2, BNa_Akronim, BNa_Miasto, BNa_Numer from CDN.BnkNazwy";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return list;
			}
			for (int i = 0; i < optimaValue.RecordCount; i++)
			{
				int id = Convert.ToInt32(optimaValue.Fields[0].Value);
				string nazwa = optimaValue.Fields[1].Value.ToString().Trim();
				string akronim = optimaValue.Fields[2].Value.ToString().Trim();
				string miasto = optimaValue.Fields[3].Value.ToString().Trim();
				string nrRozliczeniowy = optimaValue.Fields[4].Value.ToString().Trim();
				list.Add(new BankItem
				{
					ID = id,
					Nazwa = nazwa,
					Akronim = akronim,
					Miasto = miasto,
					NrRozliczeniowy = nrRozliczeniowy
				});
				optimaValue.MoveNext();
			}
			return list;
		}

		public IDokumentHaMag GetFaktura(int id)
		{
			try
			{
				return (IDokumentHaMag)Sesja.CreateObject("CDN.DokumentyHaMag", $"TrN_TrNID='{id}'");
			}
			catch
			{
				return null;
			}
		}
        public object GetDocumentById(string id, params string[] p)
        {
            return null;
        }

		/// <summary>
		/// Finds an active contractor by code and a category by detailed code, then sets the
		/// purchase category when typ is Zakup and the sales category for any other value, and
		/// saves the session. Any failure, including a missing contractor, returns false.
		/// </summary>
		public bool AddKategoriaToKnt(string knt_akronim, string kat_kod, TypRejestru typ)
		{
			try
			{
				IKontrahent iKontrahent = (IKontrahent)Sesja.CreateObject("CDN.Kontrahenci", "Knt_Kod='" + EscapeSql(knt_akronim) + "' and Knt_Nieaktywny='0'");
				CDNHeal.Kategoria kategoria = (CDNHeal.Kategoria)Sesja.CreateObject("CDN.Kategorie", "Kat_KodSzczegol='" + EscapeSql(kat_kod) + "'");
				if (typ == TypRejestru.Zakup)
				{
					iKontrahent.KategoriaZak = kategoria;
				}
				else
				{
					iKontrahent.Kategoria = kategoria;
				}
				Sesja.Save();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Maps the document type to a BZd_DokumentTyp value: sales invoice 1, interest note 11,
		/// any other type 1. Each matching event id is loaded through GetPrzeliminarzItemById; null
		/// results are skipped and the list is sorted newest first.
		/// </summary>
		public List<PreliminarzItem> LoadPrzeliminarzData(DokumentTyp t)
		{
			int typ = 1;
			switch (t)
			{
				case DokumentTyp.FakturaSprzedazy:
					typ = 1;
					break;
				case DokumentTyp.NotaOdsetkowa:
					typ = 11;
					break;
			}
			List<PreliminarzItem> list = new List<PreliminarzItem>();
			string query = $"select BZd_BZdID from [CDN].[BnkZdarzenia] where BZd_Rozliczono = 1 and BZd_DokumentTyp = {typ} and BZd_Kierunek=1";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return list;
			}
			for (int i = 0; i < optimaValue.RecordCount; i++)
			{
				string id = optimaValue.Fields[0].Value.ToString();
				PreliminarzItem preliminarzItemById = GetPrzeliminarzItemById(id);
				if (preliminarzItemById != null)
				{
					list.Add(preliminarzItemById);
				}
				optimaValue.MoveNext();
			}
			return (from w in list
					orderby w.DataWystawienia descending
					select w).ToList<PreliminarzItem>();
		}

		/// <summary>
		/// A null result, from a failure or no rows, counts as existing. Otherwise any non-zero
		/// count gives true.
		/// </summary>
		public bool PreliminarzItemExist(string id)
		{
			string query = "select count(*) from [CDN].[BnkZdarzenia] where BZd_BZdID='" + EscapeSql(id) + "'";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return true;
			}
			optimaValue.MoveFirst();
			return Convert.ToBoolean(Convert.ToInt32(optimaValue.Fields[0].Value.ToString()));
		}

		/// <summary>
		/// Reads the prints attached to a procedure id from the configuration database, skipping
		/// rows with Wdr_Typ 3. Each entry's name is "set/print" and its id is WdPW_WdrID; results
		/// are sorted by name.
		/// </summary>
		public List<WydrukDaneClass> GetWydruki(string type, WydrukTyp wydrukTyp)
		{
			List<WydrukDaneClass> list = new List<WydrukDaneClass>();
			string query = "select WdPW_WdrID, WdPZ_Standardowy, WdPZ_WdZID, WdZ_Nazwa, WdPW_Lp, Wdr_RpWID, Wdr_RpFID, Wdr_Nazwa, Wdr_Typ FROM cdn.WdrPodlaczeniaZestawow LEFT OUTER JOIN cdn.WdrZestawy ON WdZ_Standardowy = WdPZ_Standardowy AND WdZ_ID = WdPZ_WdZID LEFT OUTER JOIN cdn.WdrPodlaczeniaWydrukow ON WdPW_Standardowy = WdZ_Standardowy AND WdPW_WdZID = WdZ_ID LEFT OUTER JOIN cdn.Wydruki ON Wdr_Standardowy = WdPW_Standardowy AND Wdr_ID = WdPW_WdrID WHERE WdPZ_ProcID = " + type + " and Wdr_Typ!=3";
			Recordset configValue = GetConfigValue(query, false);
			if (configValue == null)
			{
				return list;
			}
			for (int i = 0; i < configValue.RecordCount; i++)
			{
				list.Add(new WydrukDaneClass(string.Format("{0}/{1}", configValue.Fields["WdZ_Nazwa"].Value, configValue.Fields["Wdr_Nazwa"].Value), Convert.ToInt32(configValue.Fields["WdPW_WdrID"].Value))
				{
					WydrukTyp = wydrukTyp
				});
				configValue.MoveNext();
			}
			return (from z in list
					orderby z.Nazwa
					select z).ToList<WydrukDaneClass>();
		}

		/// <summary>
		/// Loads a VAT register by id and copies its header and one position per element. The rate
		/// symbol picks the StawkiVAT value; any symbol not listed falls back to Stawka23. The
		/// result is returned as T and is null when T does not match RejestrVatItem.
		/// </summary>
		public T GetRVatByID<T>(string id) where T : class
		{
			IVAT rejestrVatByID = GetRejestrVatByID(id, Sesja);
			if (rejestrVatByID == null)
			{
				return null;
			}
			RejestrVatItem rejestrVatItem = new RejestrVatItem
			{
				NumerDokumentu = rejestrVatByID.NumerPelny,
				DataOperacji = rejestrVatByID.DataDok,
				DataWystawienia = rejestrVatByID.DataWys,
				ID = rejestrVatByID.ID,
				Pozycje = new List<PozycjaRejestruItem>()
			};
			foreach (VATElement item in rejestrVatByID.Elementy)
			{
				switch (((ICfgStawka)item.StawkaObj).Symbol)
				{
					case "23.00 %":
						{
							StawkiVAT stawka3 = StawkiVAT.Stawka23;
							rejestrVatItem.AddPozycja(item.Netto, item.VAT, item.Brutto, ((ICfgStawka)item.StawkaObj).ID, stawka3);
							break;
						}
					case "8.00 %":
						{
							StawkiVAT stawka2 = StawkiVAT.Stawka8;
							rejestrVatItem.AddPozycja(item.Netto, item.VAT, item.Brutto, ((ICfgStawka)item.StawkaObj).ID, stawka2);
							break;
						}
					case "5.00 %":
						{
							StawkiVAT stawka6 = StawkiVAT.Stawka5;
							rejestrVatItem.AddPozycja(item.Netto, item.VAT, item.Brutto, ((ICfgStawka)item.StawkaObj).ID, stawka6);
							break;
						}
					case "0.00 %":
						{
							StawkiVAT stawka4 = StawkiVAT.Stawka0;
							rejestrVatItem.AddPozycja(item.Netto, item.VAT, item.Brutto, ((ICfgStawka)item.StawkaObj).ID, stawka4);
							break;
						}
					case "ZW":
						{
							StawkiVAT stawka5 = StawkiVAT.ZW;
							rejestrVatItem.AddPozycja(item.Netto, item.VAT, item.Brutto, ((ICfgStawka)item.StawkaObj).ID, stawka5);
							break;
						}
					case "NP":
						{
							StawkiVAT stawka = StawkiVAT.NP;
							rejestrVatItem.AddPozycja(item.Netto, item.VAT, item.Brutto, ((ICfgStawka)item.StawkaObj).ID, stawka);
							break;
						}
					default:
						{
							StawkiVAT stawka6 = StawkiVAT.Stawka23;
							rejestrVatItem.AddPozycja(item.Netto, item.VAT, item.Brutto, ((ICfgStawka)item.StawkaObj).ID, stawka6);
							break;
						}
				}
			}
			return rejestrVatItem as T;
		}

		/// <summary>
		/// Lists VAT headers for one entity from the company database, named explicitly and queried
		/// through the configuration connection. Only rows with VaN_Korekta = 0 are kept.
		/// </summary>
		public List<RejestrVatItem> GetRejestryByPodmiot(int id)
		{
			string query = $"select * from [{GetDatabaseName(NazwaFirmy)}].CDN.VatNag where VaN_PodID='{id}' and VaN_Korekta=0";
			Recordset configValue = GetConfigValue(query, false);
			if (configValue == null)
			{
				return new List<RejestrVatItem>();
			}
			configValue.MoveFirst();
			List<RejestrVatItem> list = new List<RejestrVatItem>();
			for (int i = 0; i < configValue.RecordCount; i++)
			{
				list.Add(new RejestrVatItem
				{
					NumerDokumentu = configValue.Fields["VaN_Dokument"].Value.ToString(),
					DataWystawienia = Convert.ToDateTime(configValue.Fields["VaN_DataWys"].Value.ToString()),
					ID = Convert.ToInt32(configValue.Fields["VaN_VaNID"].Value.ToString())
				});
				configValue.MoveNext();
			}
			return list;
		}

		/// <summary>
		/// Packs the cached data into a synchronization model, so LoadParameters must have run:
		/// contractors, registers, rates, payment forms and JPK codes are read from caches.
		/// Categories are reloaded with GetKategorie(false) before being copied. Purchase items use
		/// Typ 0 and sales items Typ 1. Only purchase categories carry deduction, split and rate
		/// fields.
		/// </summary>
		public ClientDataModel LoadSynchroData(string klient_id)
		{
			ClientDataModel clientDataModel = new ClientDataModel
			{
				ClientId = klient_id,
				RodzajKsiegowosci = (int)Firma.RodzajKsiegowosci,
				Kontrahenci = new List<KontrahentModel>()
			};
			foreach (KontrahentItem kontrahenci in KontrahenciList)
			{
				KontrahentModel kontrahentModel = new KontrahentModel()
				{
					IdFk = kontrahenci.ID.ToString(),
					Kod = kontrahenci.Akronim,
					Nazwa = kontrahenci.Nazwa,
					NIP = kontrahenci.NIP
				};
				if (kontrahenci.KategoriaSprzedazy != null)
				{
					kontrahentModel.KategoriaSprzId = kontrahenci.KategoriaSprzedazy.ID.ToString();
				}
				if (kontrahenci.KategoriaZakupu != null)
				{
					kontrahentModel.KategoriaZakupId = kontrahenci.KategoriaZakupu.ID.ToString();
				}
				clientDataModel.Kontrahenci.Add(kontrahentModel);
			}
			clientDataModel.Kategorie = new List<KategoriaModel>();
			GetKategorie(false);
			foreach (Meltalix.Data.Items.KategoriaKodOpisClass kategoriaListZakup in KategorieListZakup)
			{
				KategoriaModel item = new KategoriaModel()
				{
					IdFk = kategoriaListZakup.ID.ToString(),
					Kod = kategoriaListZakup.Kod,
					Opis = kategoriaListZakup.Opis,
					Typ = 0,
					KolumnaKPiR = kategoriaListZakup.KolumnaKPiR,
					Rodzaj = kategoriaListZakup.Rodzaj,
					Odliczenia = kategoriaListZakup.Odliczenia,
					PodzielOdliczenia = kategoriaListZakup.Podziel,
					PodzielProcent = Converters.DecimalToLong(kategoriaListZakup.PodzielProcent),
					StawkaVatId = kategoriaListZakup.StawkaVatId,
					Active = kategoriaListZakup.Active
				};
				clientDataModel.Kategorie.Add(item);
			}
			foreach (Meltalix.Data.Items.KategoriaKodOpisClass kategoriaListSprzedaz in KategorieListSprzedaz)
			{
				KategoriaModel kategoria = new KategoriaModel()
				{
					IdFk = kategoriaListSprzedaz.ID.ToString(),
					Kod = kategoriaListSprzedaz.Kod,
					Opis = kategoriaListSprzedaz.Opis,
					Typ = 1,
					KolumnaKPiR = kategoriaListSprzedaz.KolumnaKPiR,
					Rodzaj = kategoriaListSprzedaz.Rodzaj
				};
				clientDataModel.Kategorie.Add(kategoria);
			}
			clientDataModel.Rejestry = new List<RejestrModel>();
			foreach (string rejestryZakup in RejestryZakup)
			{
				RejestrModel rejestr = new RejestrModel()
				{
					Kod = rejestryZakup,
					Nazwa = rejestryZakup,
					Typ = 0
				};
				clientDataModel.Rejestry.Add(rejestr);
			}
			foreach (string rejestrySprzedazy in RejestrySprzedazy)
			{
				RejestrModel rejestr = new RejestrModel()
				{
					Kod = rejestrySprzedazy,
					Nazwa = rejestrySprzedazy,
					Typ = 1
				};
				clientDataModel.Rejestry.Add(rejestr);
			}
			clientDataModel.StawkiVat = new List<StawkaVatModel>();
			foreach (Meltalix.Data.Items.StawkaVat nazwyStawekVat in NazwyStawekVat)
			{
				StawkaVatModel stawka = new StawkaVatModel()
				{
					IdFk = nazwyStawekVat.ID.ToString(),
					Nazwa = nazwyStawekVat.Nazwa,
					Wartosc = Converters.DecimalToLong(nazwyStawekVat.Wartosc)
				};
				clientDataModel.StawkiVat.Add(stawka);
			}
			clientDataModel.FormyPlatnosci = new List<FormaPlatnosciModel>();
			foreach (string formyPlatnosci in FormyPlatnosci)
			{
				FormaPlatnosciModel forma = new FormaPlatnosciModel
				{
					Nazwa = formyPlatnosci
				};
				clientDataModel.FormyPlatnosci.Add(forma);
			}
			clientDataModel.KodyJpkVAT = (from a in KodyJpkVat
										  select new KodJpkVatModel
										  {
											  IdFk = a.Id.ToString(),
											  Kod = a.Kod,
											  Nazwa = a.Nazwa,
											  Rodzaj = (int)a.Rodzaj,
											  Typ = (int)a.Typ,
											  ZjeId = a.ZjeId
										  }).ToList();
			return clientDataModel;
		}

		/// <summary>
		/// Collects the VAT headers for the previous calendar month, keyed by VaN_RokMies in yyyyMM
		/// form. For example, a run in January reads December of the year before. Each invoice gets
		/// its category code and its positions; the payment form is always "przelew".
		/// </summary>
		public FaktyraMainApiModel LoadSynchroInvoices(string klient_id)
		{
			FaktyraMainApiModel faktyraMainApiModel = new FaktyraMainApiModel
			{
				ClientId = klient_id,
				Faktury = new List<FakturaApiModel>()
			};
			DateTime now = DateTime.Today;
			now = now.AddMonths(-1);
			string text = now.ToString("yyyyMM");
			string query = $"select * FROM [CDN].[VatNag] where VaN_RokMies='{text}'";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue == null)
			{
				return faktyraMainApiModel;
			}
			for (int i = 0; i < optimaValue.RecordCount; i++)
			{
				int num = 0;
				if (int.TryParse(optimaValue.Fields["VaN_VaNID"].Value.ToString(), out num))
				{
					FakturaApiModel fakturaApiModel = new FakturaApiModel
					{
						DataSprzedazy = Convert.ToDateTime(optimaValue.Fields["VaN_DataOpe"].Value.ToString()),
						DataWystawienia = Convert.ToDateTime(optimaValue.Fields["VaN_DataWys"].Value.ToString()),
						FormaPlatnosci = "przelew",
						IdFk = num.ToString(),
						KontrahentId = optimaValue.Fields["VaN_PodID"].Value.ToString(),
						NumerFaktury = optimaValue.Fields["VaN_Dokument"].Value.ToString(),
						Rejestr = optimaValue.Fields["VaN_Rejestr"].Value.ToString(),
						TerminPlatnosci = Convert.ToDateTime(optimaValue.Fields["VaN_Termin"].Value.ToString()),
						TypFaktury = Convert.ToInt32(optimaValue.Fields["VaN_Typ"].Value.ToString()),
						KategoriaOpis = optimaValue.Fields["VaN_Kategoria"].Value.ToString()
					};
					int katId = 0;
					if (int.TryParse(optimaValue.Fields["VaN_KatID"].Value.ToString(), out katId))
					{
						Recordset katgoriaRS = GetKatgoriaRS(katId);
						if (katgoriaRS != null)
						{
							fakturaApiModel.KategoriaKod = katgoriaRS.Fields["Kat_KodSzczegol"].Value.ToString();
						}
					}
					faktyraMainApiModel.Faktury.Add(fakturaApiModel);
					fakturaApiModel.Pozycje = GetPozycjeRejestru(num);
					optimaValue.MoveNext();
				}
			}
			return faktyraMainApiModel;
		}

		/// <summary>
		/// Reads the positions of one register. Netto and VAT are converted to longs and Brutto is
		/// their sum; for example, Netto 100 and VAT 23 give Brutto 123 in the same units. The
		/// category is looked up with one extra query per position.
		/// </summary>
		private List<PozycjaFakturyApiModel> GetPozycjeRejestru(int id_rej)
		{
			List<PozycjaFakturyApiModel> list = new List<PozycjaFakturyApiModel>();
			string query = $"Select * From cdn.VatTab where VaT_VaNID={id_rej}";
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue != null)
			{
				for (int i = 0; i < optimaValue.RecordCount; i++)
				{
					PozycjaFakturyApiModel pozycjaFakturyApiModel = new PozycjaFakturyApiModel
					{
						KolumnaKPiR = optimaValue.Fields["VaT_KolumnaKPR"].Value.ToString(),
						Netto = Converters.DecimalToLong(Converters.StringToDecimal(optimaValue.Fields["VaT_Netto"].Value.ToString())),
						Odliczenia = optimaValue.Fields["VaT_Odliczenia"].Value.ToString(),
						Rodzaj = optimaValue.Fields["VaT_RodzajZakupu"].Value.ToString(),
						StawkaVat = optimaValue.Fields["VaT_Stawka"].Value.ToString(),
						VAT = Converters.DecimalToLong(Converters.StringToDecimal(optimaValue.Fields["VaT_VAT"].Value.ToString()))
					};
					pozycjaFakturyApiModel.Brutto = pozycjaFakturyApiModel.Netto + pozycjaFakturyApiModel.VAT;
					int num = 0;
					if (int.TryParse(optimaValue.Fields["VaT_KatID"].Value.ToString(), out num))
					{
						Recordset katgoriaRS = GetKatgoriaRS(num);
						if (katgoriaRS != null)
						{
							pozycjaFakturyApiModel.Kategoria = katgoriaRS.Fields["Kat_KodSzczegol"].Value.ToString();
							pozycjaFakturyApiModel.KategoriaOpis = katgoriaRS.Fields["Kat_Opis"].Value.ToString();
						}
					}
					list.Add(pozycjaFakturyApiModel);
					optimaValue.MoveNext();
				}
			}
			return list;
		}

		/// <summary>
		/// Lists bank records for one account number with BZp_Rozliczono = 1. A sales register uses
		/// direction 1, and any other type uses -1. An empty account returns an empty list without
		/// querying.
		/// </summary>
		public List<ZapisKBItem> GetZapisyKBNierozl(string rachunek, TypRejestru typRejestru)
		{
			if (string.IsNullOrEmpty(rachunek))
			{
				return new List<ZapisKBItem>();
			}
			int num = (typRejestru == TypRejestru.Sprzedaz) ? 1 : (-1);
			string query = string.Format("SELECT * FROM [CDN].[BnkZapisy] where BZp_Kierunek={0} and BZp_Rozliczono=1 and BZp_RachunekNr='{1}'", num, EscapeSql(rachunek));
			Recordset optimaValue = GetOptimaValue(query);
			List<ZapisKBItem> list = new List<ZapisKBItem>();
			if (optimaValue == null)
			{
				return list;
			}
			for (int i = 0; i < optimaValue.RecordCount; i++)
			{
				ZapisKBItem zapisKBItem = new ZapisKBItem
				{
					ID = optimaValue.Fields["BZp_BZpID"].Value.ToInt(),
					Kwota = Converters.StringToDecimal(optimaValue.Fields["BZp_Kwota"].Value.ToString()),
					KwotaRozliczona = Converters.StringToDecimal(optimaValue.Fields["BZp_KwotaRoz"].Value.ToString()),
					Opis = optimaValue.Fields["BZp_Opis"].Value.ToString(),
					PodmiotId = optimaValue.Fields["BZp_PodmiotID"].Value.ToInt(),
					RachunekBankowy = optimaValue.Fields["BZp_RachunekNr"].Value.ToString(),
					Numer = optimaValue.Fields["BZp_NumerPelny"].Value.ToString()
				};
				int rozliczono = optimaValue.Fields["BZp_Rozliczono"].Value.ToInt();
				int rozliczono2 = optimaValue.Fields["BZp_Rozliczono2"].Value.ToInt();
				// The pair of settlement columns picks the state: 1/1 is Tak, 1/2 is Czesciowo,
				// 2/2 is Nie. Any other pair leaves Rozliczono at its default.
				if (rozliczono == 1 && rozliczono2 == 1)
				{
					zapisKBItem.Rozliczono = ZapisKBRozliczono.Tak;
				}
				else if (rozliczono == 1 && rozliczono2 == 2)
				{
					zapisKBItem.Rozliczono = ZapisKBRozliczono.Czesciowo;
				}
				else if (rozliczono == 2 && rozliczono2 == 2)
				{
					zapisKBItem.Rozliczono = ZapisKBRozliczono.Nie;
				}
				list.Add(zapisKBItem);
				optimaValue.MoveNext();
			}
			return list;
		}

		private Recordset GetKatgoriaRS(int id_kat)
		{
			string query = $"select * FROM [CDN].[Kategorie] where Kat_KatID='{id_kat}'";
			return GetOptimaValue(query);
		}

		/// <summary>
		/// Normalizes to upper case with a dot as separator, so "23,00 %" matches "23.00 %" and
		/// "zw" matches "ZW". Any text not listed, including "ZW", maps to G.
		/// </summary>
		public static StawkaVatSymbol GetStawka(string v)
		{
			v = v.ToUpper().Replace(",", ".");
			if (v == "23.00 %")
			{
				return StawkaVatSymbol.A;
			}
			if (v == "8.00 %")
			{
				return StawkaVatSymbol.B;
			}
			if (v == "5.00 %")
			{
				return StawkaVatSymbol.C;
			}
			if (v == "0.00 %")
			{
				return StawkaVatSymbol.D;
			}
			if (v == "ZW")
			{
				return StawkaVatSymbol.G;
			}
			return StawkaVatSymbol.G;
		}

		public string GetSqlNameByFirmName(string firma)
		{
			string query = "select Baz_NazwaBazy from CDN.Bazy where Baz_Nazwa='" + EscapeSql(firma) + "'";
			Recordset configValue = GetConfigValue(query, false);
			if (configValue != null)
			{
				return configValue.Fields[0].Value.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Finds the cached rate by numeric value for A to D and by name for the others, with NP
		/// for O and StawkaNPUE and ZW for G. Any other symbol throws. NazwyStawekVat must have
		/// been loaded by GetStawkiVat.
		/// </summary>
		public Meltalix.Data.Items.StawkaVat StawkaVatBySymbol(StawkaVatSymbol v)
		{
			switch (v)
			{
				case StawkaVatSymbol.A:
					return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 23m);
				case StawkaVatSymbol.B:
					return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 8m);
				case StawkaVatSymbol.C:
					return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 5m);
				case StawkaVatSymbol.D:
					return NazwyStawekVat.FirstOrDefault(q => q.Wartosc == 0m);
				case StawkaVatSymbol.O:
				case StawkaVatSymbol.StawkaNPUE:
					return NazwyStawekVat.FirstOrDefault(q => q.Nazwa.Equals("NP"));
				case StawkaVatSymbol.G:
					return NazwyStawekVat.FirstOrDefault(q => q.Nazwa.Equals("ZW"));
				default:
					throw new Exception(string.Format(MainLang.no_rate_vat, v.ToString()));
			}
		}

		/// <summary>
		/// Uses the logged-in company's database unless a company name is given. It reads payroll
		/// lists whose LPL_DataDo falls between the first day of the month and the upper bound
		/// built from EndOfMonth and EndDay. A list counts as closed when the LPL_Zamknieta text is
		/// non-empty.
		/// </summary>
		public List<IListaPlacItem> GetListyPlac(int rok, int miesiac, string firma)
		{
			string text = (Firma != null) ? Firma.SqlDatabaseName : string.Empty;
			if (!string.IsNullOrEmpty(firma))
			{
				text = GetDatabaseName(firma) ?? "";
			}
			List<IListaPlacItem> list = new List<IListaPlacItem>();
			DateTime dateTime = new DateTime(rok, miesiac, 1);
			DateTime dateTime2 = CustomDateTime.EndDay(dateTime.EndOfMonth());
			string query = "select * FROM " + text + ".[CDN].[ListyPlac] where [LPL_DataDo]>=" + OptimaExt.Date2SQL(dateTime) + " and [LPL_DataDo]<=" + OptimaExt.Date2SQL(dateTime2);
			Recordset configValue = GetConfigValue(query, false);
			if (configValue == null)
			{
				return list;
			}
			for (int i = 0; i < configValue.RecordCount; i++)
			{
				ListaPlacItem item = new ListaPlacItem
				{
					ID = configValue.Fields["LPL_LplId"].Value.ToInt(),
					Kod = configValue.Fields["LPL_NumerPelny"].Value.ToString(),
					Nazwa = configValue.Fields["LPL_NumerPelny"].Value.ToString(),
					Zamknieta = !string.IsNullOrEmpty(configValue.Fields["LPL_Zamknieta"].Value.ToString())
				};
				list.Add(item);
				configValue.MoveNext();
			}
			return list;
		}

		/// <summary>
		/// Reads one Fir_Numer setting from the named database through the session's configuration
		/// connection. No row or a failed query gives false.
		/// </summary>
		public bool DeklaracjaEnable(string baza, int fir_number)
		{
			string query = string.Format("SELECT Fir_Wartosc FROM {0}.[CDN].[Firma] where Fir_Numer={1}", baza, fir_number);
			Recordset configValue = GetConfigValue(query, isSession: true);
			if (configValue == null)
			{
				return false;
			}
			return configValue.Fields[0].Value.ToBoolean();
		}

		public bool DocumentExist(string nrDok, object kntId)
		{
			return true;
		}

		/// <summary>
		/// Builds an OR filter on the name fragment (LIKE) and the exact NIP, then limits it to
		/// rows with VaN_Typ 1 and an issue date after dataOd and no later than dataDo.
		/// </summary>
		public List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
		{
			string databaseName = GetDatabaseName(firma);
			string text = "SELECT * FROM [" + databaseName + "].[CDN].[VatNag] where (";
			if (!string.IsNullOrEmpty(nazwaKnt))
			{
				text = text + "VaN_KntNazwa1 like '%" + EscapeSql(nazwaKnt) + "%'";
			}
			if (!string.IsNullOrEmpty(nazwaKnt) && !string.IsNullOrEmpty(nip))
			{
				text += " or ";
			}
			if (!string.IsNullOrEmpty(nip))
			{
				text = text + " VaN_KntNipE='" + EscapeSql(nip) + "'";
			}
			text = text + ") and VaN_DataWys>" + OptimaExt.Date2SQL(dataOd) + " and VaN_DataWys<=" + OptimaExt.Date2SQL(dataDo) + " and VaN_Typ=1";
			Recordset configValue = GetConfigValue(text, false);
			if (configValue == null)
			{
				return new List<RejestrVatItem>();
			}
			List<RejestrVatItem> list = new List<RejestrVatItem>();
			for (int i = 0; i < configValue.RecordCount; i++)
			{
				RejestrVatItem rejestrVatItem = new RejestrVatItem
				{
					ID = configValue.Fields["VaN_VaNID"].Value.ToInt(),
					NumerDokumentu = configValue.Fields["VaN_Dokument"].Value.ToString(),
					DataWystawienia = Convert.ToDateTime(configValue.Fields["VaN_DataWys"].Value.ToString())
				};
				list.Add(rejestrVatItem);
				configValue.MoveNext();
			}
			return list;
		}

		public NotaOdsetkItem GetNotaOdsetkowa(object id)
		{
			NotaOdsetkowa notaOdsetkowa = (NotaOdsetkowa)Sesja.CreateObject("CDN.NotyOdsetkowe", "NON_NONId = " + id.ToString());
			if (notaOdsetkowa == null)
			{
				return null;
			}
			NotaOdsetkItem notaOdsetkItem = new NotaOdsetkItem
			{
				DataDokumentu = notaOdsetkowa.DataDok,
				FormaPlatnosci = notaOdsetkowa.FormaPlatnosci.Nazwa,
				Numer = notaOdsetkowa.NumerPelny,
				Termin = notaOdsetkowa.Termin,
				Zaplacono = notaOdsetkowa.PlatnoscDokumentu.SumaKwotRoz,
				AdresatNazwa = notaOdsetkowa.Podmiot.NazwaPelna,
				AdresatAdres1 = notaOdsetkowa.Podmiot.Adres.Ulica + " " + notaOdsetkowa.Podmiot.Adres.NrDomu + (string.IsNullOrEmpty(notaOdsetkowa.Podmiot.Adres.NrLokalu) ? "" : ("/" + notaOdsetkowa.Podmiot.Adres.NrLokalu)),
				AdresatAdres2 = notaOdsetkowa.Podmiot.Adres.KodPocztowyZKreska + " " + notaOdsetkowa.Podmiot.Adres.Miasto,
				KontoBankowe = notaOdsetkowa.FormaPlatnosci.Rachunek.Akronim + "/" + notaOdsetkowa.FormaPlatnosci.Rachunek.RachunekNr,
				Kwota = notaOdsetkowa.KwotaCalkowita,
				DoZaplaty = notaOdsetkowa.KwotaCalkowita - notaOdsetkowa.PlatnoscDokumentu.SumaKwotRoz,
				NadawcaNazwa = Firma.Nazwa,
				NadawcaAdres1 = Firma.UlicaNrDomuLokalu,
				NadawcaAdres2 = Firma.KodPocztowy + " " + Firma.Miejscowosc,
				NadawcaNip = Firma.NIP,
				NadawcaKrs = Firma.Krs
			};
			foreach (NotaOdsetkowaElementClass elementy in notaOdsetkowa.Elementy)
			{
				notaOdsetkItem.Elementy.Add(new NotaOdsetkElementItem
				{
					Numer = elementy.Numer,
					DataDo = elementy.DataDo,
					DataOd = elementy.DataOd,
					DniZwloki = elementy.Zwloka,
					Kwota = elementy.Podstawa,
					Odsetki = elementy.OdsetkiKwota,
					Opis = elementy.Opis,
					Stopa = elementy.OdsetkiStopa
				});
			}
			return notaOdsetkItem;
		}

		/// <summary>
		/// Counts documents with TrN_TypDokumentu 302 for the date, the NIP with its dashes removed
		/// and the exact net total. The decimal is written with a dot, so 1234,50 becomes 1234.50
		/// whatever the culture's decimal separator. Firma must be set because its name selects the
		/// database.
		/// </summary>
		public override bool FakturaSprzExist(DateTime dataDok, string nip, decimal nettoRazem)
		{
			string databaseName = GetDatabaseName(Firma.NazwaProgramFK);
			string query = "select count(*) as c from [" + databaseName + "].[CDN].[TraNag] where TrN_TypDokumentu=302 and TrN_DataDok=" + OptimaExt.Date2SQL(dataDok) + " and REPLACE(TrN_PodNipE,'-','')='" + EscapeSql(nip) + "' and TrN_RazemNetto=" + nettoRazem.ToString().Replace(",", ".");
			Recordset configValue = GetConfigValue(query, false);
			if (configValue == null)
			{
				return false;
			}
			configValue.MoveFirst();
			return configValue.Fields["c"].Value.ToInt() > 0;
		}

		/// <summary>
		/// Counts VAT headers for the month of okres. Sales registers count VaN_Typ 2 and any other
		/// type counts 1. A failed query gives 0.
		/// </summary>
		public int GetIloscDokByOkres(TypRejestru typRejestru, DateTime okres)
		{
			string str = okres.ToString("yyyyMM");
			int num = (typRejestru == TypRejestru.Sprzedaz) ? 2 : 1;
			string query = string.Format("select count(*) FROM [CDN].[VatNag] where VaN_RokMies='{0}' and VaN_Typ = {1}", str, num);
			Recordset optimaValue = GetOptimaValue(query);
			if (optimaValue != null)
			{
				return Convert.ToInt32(optimaValue.Fields[0].Value);
			}
			return 0;
		}
	}
}
