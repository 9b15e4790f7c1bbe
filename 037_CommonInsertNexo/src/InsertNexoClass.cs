/*
 * Connects the accounting program contract of ProgramFkBase and IProgramFKClass to company
 * databases reached through the InsERT Moria Sfera API and plain SQL. Init reads the SQL server
 * settings from configuration. GetFirmyAll, GetProductTypes and ExecuteQuery then query the server
 * directly, while UruchomSfere opens a Sfera handle on one company database named with the "Nexo_"
 * prefix. Zaloguj and ZmienFirme authenticate and call LoadParams, which fills the cached
 * dictionary lists held in the properties. GetRejestrVatByID, StawkaVatBySymbol and
 * GetKontrahentById search those lists, so they give useful results only after LoadParams has run
 * on the current session.
 */
using Common.Enums;
using Common.FK.Items;
using Common.FK.Items.Interfaces;
using Common.Functions;
using Common.InsertNexo.Classes;
using Common.InsertNexo.Dialogs;
using Common.InsertNexo.Items;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.DokumentyDoKsiegowania;
using InsERT.Moria.EwidencjaVAT;
using InsERT.Moria.Klienci;
using InsERT.Moria.Ksiegowosc;
using InsERT.Moria.KsiegowoscUproszczona;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Moria.Slowniki;
using InsERT.Moria.Waluty;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Product;
using Meltalix.Business.Items;
using Meltalix.Data.Interfaces;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Common.InsertNexo
{
    /// <summary>
    /// Holds one set of SQL settings and one Sfera handle per instance. Each loader assigns a new
    /// list to its property instead of clearing the old one, so a reference taken before a reload
    /// keeps the earlier contents.
    /// </summary>
    public class InsertNexoClass : ProgramFkBase, IDisposable, IProgramFKClass
    {
        /// <summary>
        /// Server, user, password and WinAuth flag parsed from the JSON configuration value in
        /// Init. It stays null until Init runs, so GetFirmyAll, ExecuteQuery, GetProductTypes and
        /// UruchomSfere must be called after Init.
        /// </summary>
        private Meltalix.Data.Items.SqlConnectionVars sqlConnectionVars = null;

        /// <summary>
        /// Session created by UruchomSfere. Every Sfera-based loader and lookup below goes through
        /// it, and Zaloguj logs the operator in on it, so UruchomSfere has to run first.
        /// </summary>
        public Uchwyt Sfera { get; private set; }


        /// <summary>
        /// Own-company data that LoadParams sets from GetFirmaDane after each login or company
        /// change.
        /// </summary>
        public Meltalix.Data.Items.FirmaDane Firma { get; set; }


        /// <summary>
        /// Contractors from GetKontrahenci. Init resets it to an empty list. GetRejestrVatByID
        /// searches it by short name and GetKontrahentById searches it by ID.
        /// </summary>
        public List<Meltalix.Data.Interfaces.IKontrahentItem> KontrahenciList { get; set; }

        /// <summary>
        /// Business operation descriptions loaded by LoadParams. GetRejestrVatByID picks the entry
        /// whose Kod equals the description stored on a register entry.
        /// </summary>
        public List<Meltalix.Data.Items.DaneIdKodClass> Opisy { get; private set; }

        /// <summary>
        /// Fixed purchase kinds. GetRejestrVatByID matches an entry's RodzajZakupu against their
        /// Wartosc.
        /// </summary>
        public List<Common.FK.Items.DaneClass> RodzajeZakupu { get; private set; }

        /// <summary>
        /// VAT rates, with Wartosc expressed in percent. StawkaVatBySymbol searches this list, and
        /// GetRejestrVatByID passes it to every position it builds.
        /// </summary>
        public List<Meltalix.Data.Items.StawkaVat> NazwyStawekVat { get; private set; }

        /// <summary>
        /// The four category lists start empty so they can be read before LoadParams. GetKategorie
        /// replaces all four, and a single category can appear in several of them.
        /// </summary>
        public List<Meltalix.Data.Items.ValueItem> KategorieZakupu { get; set; } = new List<Meltalix.Data.Items.ValueItem>();
        public List<Meltalix.Data.Items.ValueItem> KategorieZakupuPozycje { get; set; } = new List<Meltalix.Data.Items.ValueItem>();
        public List<Meltalix.Data.Items.ValueItem> KategorieSprzedazy { get; set; } = new List<Meltalix.Data.Items.ValueItem>();
        public List<Meltalix.Data.Items.ValueItem> KategorieSprzedazyPozycje { get; set; } = new List<Meltalix.Data.Items.ValueItem>();


        /// <summary>
        /// Fixed identifier of the accounting program this adapter serves. It does not depend on
        /// any state.
        /// </summary>
        public Common.Enums.ProgramFKTyp TypProgramu
        {
            get
            {
                return Common.Enums.ProgramFKTyp.InsertNexo;
            }
        }

        /// <summary>
        /// Active VAT transactions that have a purchase purpose, sorted by Kod. GetRejestrVatByID
        /// uses this list only for purchase entries.
        /// </summary>
        public List<TransakcjaVatNexoItem> TransakcjeZakupu { get; private set; }
        /// <summary>
        /// Active VAT transactions without a purchase purpose, sorted by Kod. GetRejestrVatByID
        /// uses this list only for sales entries.
        /// </summary>
        public List<TransakcjaVatNexoItem> TransakcjeSprzedazy { get; private set; }

        /// <summary>
        /// Fixed deduction kinds. Their Wartosc is compared with an entry's RodzajOdliczeniaZakupu
        /// in GetRejestrVatByID.
        /// </summary>
        public List<DaneClass> RodzajeOdliczen { get; private set; }

        /// <summary>
        /// Non-margin VAT registers, split by register type in GetRejestryZakupu. GetRejestrVatByID
        /// resolves an entry's register only from the list that matches the entry's own type.
        /// </summary>
        public List<RejestrVatNexoItem> RejestryVatZakupu { get; private set; }
        public List<RejestrVatNexoItem> RejestryVatSprzedazy { get; private set; }

        /// <summary>
        /// Fixed vehicle-use options with values 1 to 3, rebuilt on every LoadParams.
        /// </summary>
        public List<DaneClass> EkspoatacjePojazdu { get; private set; }

        /// <summary>
        /// Fixed cost-inclusion options keyed by ID, rebuilt on every LoadParams.
        /// </summary>
        public List<Meltalix.Data.Items.DaneIdKodClass> DoUjeciaWKosztachList { get; private set; }

        public List<DaneClass> RodzajeIdentyfikatorowPodatkowegoPodmiotu { get; set; }

        /// <summary>
        /// Starts empty and is replaced by GetStatusyKsiegowe during LoadParams.
        /// </summary>
        public List<DaneClass> StatusyKsiegowe { get; set; } = new List<DaneClass>();

        /// <summary>
        /// Currencies whose Id holds the Sfera currency Id. The match in GetRejestrVatByID unboxes
        /// that Id as a Guid.
        /// </summary>
        public List<Meltalix.Data.Items.ValueItem> Waluty { get; set; }

        /// <summary>
        /// Fixed purchase purposes with ids 0 and 1. GetRejestrVatByID compares them as bytes.
        /// </summary>
        public List<Meltalix.Data.Items.ValueItem> CeleZakupu { get; set; }

        /// <summary>
        /// Active purchase and sales transactions together, labelled "Symbol Nazwa" and sorted by
        /// that label.
        /// </summary>
        public List<DaneClass> TransakcjeVat { get; set; } = new List<DaneClass>();

        /// <summary>
        /// Active lump-sum tax rates sorted by name. The list starts empty so it can be read before
        /// LoadParams.
        /// </summary>
        public List<Meltalix.Data.Items.ValueItem> StawkiRyczaltu { get; set; } = new List<Meltalix.Data.Items.ValueItem>();

        /// <summary>
        /// Fixed JPK document types for purchases. Id 0 with an empty label stands for no type.
        /// </summary>
        public List<Meltalix.Data.Items.ValueItem> TypyDokumentowJpkZakup { get; set; }
        /// <summary>
        /// Fixed JPK document types for sales. They share ids 0 and 2 with the purchase list, but
        /// the other ids name different options.
        /// </summary>
        public List<Meltalix.Data.Items.ValueItem> TypyDokumentowJpkSprzedaz { get; set; }

        /// <summary>
        /// Fixed JPK goods groups whose ids double at each step, from 1 to 4096.
        /// </summary>
        public List<Meltalix.Data.Items.KodJPKVatItem> GrupyAsortymentuJpk { get; set; }
        /// <summary>
        /// Fixed JPK procedures. GetRejestrVatByID finds an entry by the numeric value of a
        /// ProceduryJpkVat flag, so each Id must equal that value.
        /// </summary>
        public List<Meltalix.Data.Items.KodJPKVatItem> ProceduryJpk { get; set; }

        /// <summary>
        /// Each read builds a new empty list, so items added to a returned list are not kept.
        /// </summary>
        public List<RachunekBnkItem> RachunkiBankowe => new List<RachunekBnkItem>();
        public List<string> RejestryZakup
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public List<string> RejestrySprzedazy
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Each read returns a new empty list.
        /// </summary>
        public List<string> Operatorzy => new List<string>();

        public InsertNexoClass()
            : base()
        {
        }


        /// <summary>
        /// The Nexo SQL connection setting is required. When it is missing or empty, the method
        /// throws an exception with a user-facing message and sets nothing. Otherwise the JSON is
        /// parsed into sqlConnectionVars, the contractor list is reset, and base initialization
        /// runs last.
        /// </summary>
        public override void Init(Meltalix.Data.Interfaces.IContextApp contextApp)
        {
            Common.Enums.KonfiguracjaField v = Common.Enums.KonfiguracjaField.NexoSqlConnectionStr;
            string configValue = Meltalix.DB.ConfiguractionWrapper.GetConfigValue<string>(v, contextApp.DbSession, null);
            if (string.IsNullOrEmpty(configValue))
            {
                throw new Exception("Brak ustawień serwera SQL programu Insert Nexo.\nPrzejdź do konfiguracji aby ustawić.");
            }

            sqlConnectionVars = new Meltalix.Data.Items.SqlConnectionVars(Common.Enums.DbType.SqlServer);
            sqlConnectionVars.LoadJsonObject(configValue);
            KontrahenciList = new List<Meltalix.Data.Interfaces.IKontrahentItem>();
            base.Init(contextApp);
        }

        /// <summary>
        /// Lists the company names found on the configured server. A launcher metadata row counts
        /// when its key is Version and a database with the same name as its ProductId exists. The
        /// connection uses an empty catalog, so it opens at server level and not inside a company
        /// database.
        /// </summary>
        protected override List<string> GetFirmyAll()
        {
            List<string> list = new List<string>();
            string cmdText = "SELECT [ProductId] FROM[InsERT_Launcher].[InsLauncher].[ProductMetadata] where [Key] = 'Version' and (SELECT count(*) FROM master.dbo.sysdatabases WHERE name = [ProductId])>0";
            using (SqlConnection sqlConnection = new SqlConnection(GetConnectionString(sqlConnectionVars.Server, "", sqlConnectionVars.User, sqlConnectionVars.Password, sqlConnectionVars.WinAuth)))
            {
                sqlConnection.Open();
                SqlDataAdapter selectCommand = new SqlDataAdapter(new SqlCommand(cmdText, sqlConnection));
                DataTable dataTable = new DataTable();
                selectCommand.Fill(dataTable);
                foreach (DataRow row in dataTable.Rows)
                {
                    string text = row[0].ToString();
                    // Strips the prefix, so ProductId "Nexo_Firma1" yields "Firma1". Replace
                    // removes every occurrence of "Nexo_", not only the leading one. UruchomSfere
                    // and GetProductTypes add the prefix back.
                    list.Add(text.Replace("Nexo_", ""));
                }

                sqlConnection.Close();
            }

            return list;
        }

        /// <summary>
        /// Reports which products a company database is licensed for. A licence row whose value is
        /// not "nieaktywny" adds its product only when the same result also has the matching
        /// ProductLevel row with value PRO. Id 1 marks NexoProducts.Rachmistrz and Id 0 marks
        /// NexoProducts.Rewizor.
        /// </summary>
        public List<KeyValueItem> GetProductTypes(string dbName)
        {
            dbName = "Nexo_" + dbName;
            // The name is pasted into the SQL text. Closing brackets are doubled for the bracketed
            // identifier and quotes are doubled for the string literal, so a]b'c becomes
            // [Nexo_a]]b'c] and 'Nexo_a]b''c'.
            string dbIdentifier = dbName.Replace("]", "]]");
            string dbLiteral = dbName.Replace("'", "''");
            // Keeps metadata rows modified after the database was created and after its latest
            // restore, or where either date is missing, and only for this one ProductId.
            string q = "SELECT [ProductId], [Key], [Value] FROM [" + dbIdentifier + "].[InsLauncher].[ProductMetadata] LEFT JOIN sys.databases AS d ON d.name = [ProductId] LEFT JOIN (SELECT destination_database_name, max(restore_date) as restore_date FROM msdb.dbo.[restorehistory] GROUP BY destination_database_name) AS r ON r.destination_database_name = [ProductId] WHERE(d.create_date < [Modified] OR d.create_date IS NULL) AND(r.restore_date < [Modified] OR r.restore_date IS NULL) AND[ProductId] IN('" + dbLiteral + "')";
            DataTable dt = ExecuteQuery(q);
            List<KeyValueItem> list = new List<KeyValueItem>();
            foreach (DataRow item in dt.Rows)
            {
                // The licence check and the level check are separate rows of the same table, so
                // IsProProduct scans the whole result for the level row.
                if (item["Key"].ToString().Equals("RachmistrzLicence") && item["Value"].ToString() != "nieaktywny" && IsProProduct(dt, "RachmistrzProductLevel"))
                {
                    list.Add(new KeyValueItem
                    {
                        Id = 1,
                        Value = Tools.DescriptionAttr(NexoProducts.Rachmistrz)
                    });
                }
                else if (item["Key"].ToString().Equals("RewizorLicence") && item["Value"].ToString() != "nieaktywny" && IsProProduct(dt, "RewizorProductLevel"))
                {
                    list.Add(new KeyValueItem
                    {
                        Id = 0,
                        Value = Tools.DescriptionAttr(NexoProducts.Rewizor)
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Scans every row and returns true at the first row whose key matches and whose value is
        /// exactly "PRO". An empty table or a different level such as "STANDARD" gives false.
        /// </summary>
        private bool IsProProduct(DataTable dt, string key)
        {
            foreach (DataRow item in dt.Rows)
            {
                if (item["Key"].ToString() == key && item["Value"].ToString() == "PRO")
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Runs the given query text on a fresh server-level connection built from
        /// sqlConnectionVars and returns the filled table. The using block disposes the connection
        /// both on return and when Fill throws.
        /// </summary>
        public DataTable ExecuteQuery(string q)
        {
            DataTable dataTable = new DataTable();
            using (SqlConnection sqlConnection = new SqlConnection(GetConnectionString(sqlConnectionVars.Server, "", sqlConnectionVars.User, sqlConnectionVars.Password, sqlConnectionVars.WinAuth)))
            {
                sqlConnection.Open();
                SqlDataAdapter selectCommand = new SqlDataAdapter(new SqlCommand(q, sqlConnection));
                selectCommand.Fill(dataTable);
                sqlConnection.Close();
            }

            return dataTable;
        }

        /// <summary>
        /// Reads users that are not hidden directly from the database behind the Sfera connection
        /// and returns them sorted by Nazwa. UruchomSfere must have run first.
        /// </summary>
        public List<Uzytkownik> PobierzUzytkownikow()
        {
            List<Uzytkownik> list = new List<Uzytkownik>();
            using (SqlConnection sqlConnection = Sfera.PodajPolaczenie())
            {
                using (SqlCommand sqlCommand = sqlConnection.CreateCommand())
                {
                    sqlCommand.CommandText = "SELECT Id, Nazwa, Login FROM ModelDanychContainer.Uzytkownicy WHERE  Ukryty = 0;";
                    // The connection from PodajPolaczenie is opened here and released by the
                    // enclosing using block.
                    sqlConnection.Open();
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Uzytkownik item = new Uzytkownik
                            {
                                Id = reader.GetGuid(0),
                                Nazwa = reader.GetString(1),
                                Login = reader.GetString(2)
                            };
                            list.Add(item);
                        }
                    }
                }
            }

            return list.OrderBy((Uzytkownik x) => x.Nazwa).ToList();
        }

        /// <summary>
        /// Connects to the database "Nexo_" plus dbName. The user and password are passed only when
        /// Windows authentication is off. Any product other than NexoProducts.Rachmistrz is opened
        /// as ProductId.Rewizor, and the new handle is assigned to Sfera.
        /// </summary>
        public void UruchomSfere(string dbName, NexoProducts p)
        {
            DanePolaczenia danePolaczenia;
            if (sqlConnectionVars.WinAuth)
            {
                danePolaczenia = DanePolaczenia.Jawne(sqlConnectionVars.Server, "Nexo_" + dbName, sqlConnectionVars.WinAuth);
            }
            else
            {
                danePolaczenia = DanePolaczenia.Jawne(sqlConnectionVars.Server, "Nexo_" + dbName, sqlConnectionVars.WinAuth, sqlConnectionVars.User, sqlConnectionVars.Password);
            }

            // Only Rachmistrz gets its own ProductId. Every other NexoProducts value falls through
            // to Rewizor.
            ProductId product = ((p != NexoProducts.Rachmistrz) ? ProductId.Rewizor : ProductId.Rachmistrz);
            Sfera = new MenedzerPolaczen().Polacz(danePolaczenia, product);
        }

        /// <summary>
        /// Disposes the current Sfera handle when one exists. Without a handle it does nothing.
        /// </summary>
        public void Wyloguj()
        {
            if (Sfera != null)
            {
                Sfera.Dispose();
            }
        }

        /// <summary>
        /// Requires a handle from UruchomSfere. The password is checked first and the operator is
        /// logged in second. Only after both succeed are the credentials stored on the base and
        /// LoadParams run. Any exception, including one thrown while LoadParams loads the
        /// dictionaries, becomes a false result with the exception's message in err.
        /// </summary>
        public bool Zaloguj(string server, string catalog, string userID, string pass, bool winAuth, object dodatkowe, out string err)
        {
            try
            {
                if (!Sfera.SprawdzHaslo(userID, pass))
                {
                    throw new Exception("Niepoprawne hasło");
                }

                if (!Sfera.ZalogujOperatora(userID, pass))
                {
                    throw new Exception("Błędne logowanie");
                }

                base.USER = userID;
                base.PASS = pass;
                LoadParams();
                err = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Lets the user choose a company in LoginNexoDialogBase, which receives this instance, the
        /// current context and firma as the preselected company. Only an OK result reloads the
        /// parameters. Cancelling or any exception returns false.
        /// </summary>
        public bool ZmienFirme(string firma, bool with_params)
        {
            try
            {
                LoginNexoDialogBase loginNexoDialogBase = new LoginNexoDialogBase(this)
                {
                    Context = (Meltalix.Business.ContextApp)base.ContextApp
                };
                loginNexoDialogBase.SetDefaultFirma(firma);
                if (loginNexoDialogBase.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                LoadParams();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds every cached dictionary from the current Sfera session in a fixed sequence. Any
        /// failing loader stops the sequence, and the lists after it keep their previous contents.
        /// </summary>
        private void LoadParams()
        {
            Firma = GetFirmaDane(dodatkowe: true);
            GetKontrahenci();
            NazwyStawekVat = GetStawkiVat();
            Opisy = GetOpisy();
            GetRodzajeZakupu();
            GetTransakcje();
            GetRodzajeOdliczen();
            GetRejestryZakupu();
            GetEkspoatacjePojazdu();
            GetDoUjeciaWKosztach();
            GetRodzajeIdentyfikatorowPodatkowegoPodmiotu();
            GetWaluty();
            GetCeleZakupu();
            GetTypDokumentuJpk();
            GetKodyAsortymentyJpk();
            GetProceduryJpk();
            GetKategorie();
            GetStatusyKsiegowe();
            GetTransakcjeVat();
            GetStawkiRyczaltu();
            GetPreproporcjeVat();
        }

        public List<Meltalix.Data.Items.BankItem> GetBankiList()
        {
            return new List<Meltalix.Data.Items.BankItem>();
        }

        /// <summary>
        /// Returns the VAT register entry with this numeric id, or null for an empty id or when
        /// nothing matches. A non-numeric id makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public object GetDocumentById(string id, params string[] p)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            int _id = Convert.ToInt32(id);
            return Sfera.PodajObiektTypu<IZapisyWEwidencjiVAT>().Dane.Wszystkie().FirstOrDefault((ZapisWEwidencjiVAT a) => a.Id == _id);
        }

        /// <summary>
        /// Copies own-company fields from Sfera. When several contacts share a kind, the last
        /// e-mail or telephone in the list wins, and a missing voivodeship becomes an empty string.
        /// </summary>
        public Meltalix.Data.Items.FirmaDane GetFirmaDane(bool dodatkowe)
        {
            Meltalix.Data.Items.FirmaDane firmaDane = new Meltalix.Data.Items.FirmaDane();
            IMojaFirma mojaFirma = Sfera.PodajObiektTypu<IPodmioty>().ZnajdzMojaFirme();
            firmaDane.Active = mojaFirma.Dane.Aktywny;
            foreach (Kontakt item in mojaFirma.Dane.Kontakty)
            {
                if (item.Rodzaj.Nazwa == "e-mail")
                {
                    firmaDane.Email = item.Wartosc;
                }
                else if (item.Rodzaj.Nazwa == "telefon")
                {
                    firmaDane.Telefon = item.Wartosc;
                }
            }

            firmaDane.Nazwa1 = mojaFirma.Dane.Firma.Nazwa;
            firmaDane.Ulica = mojaFirma.Dane.AdresPodstawowy.Szczegoly.Ulica;
            firmaDane.KodPocztowy = mojaFirma.Dane.AdresPodstawowy.Szczegoly.KodPocztowy;
            firmaDane.Kraj = mojaFirma.Dane.AdresPodstawowy.Panstwo.Nazwa;
            // The company name shown for the program is the Sfera database name without the
            // "Nexo_" prefix, the reverse of what UruchomSfere builds.
            firmaDane.NazwaProgramFK = Sfera.PodajPolaczenie().Database.Replace("Nexo_", "");
            firmaDane.NIP = mojaFirma.Dane.NIP;
            firmaDane.NrDomu = mojaFirma.Dane.AdresPodstawowy.Szczegoly.NrDomu;
            firmaDane.NrLokalu = mojaFirma.Dane.AdresPodstawowy.Szczegoly.NrLokalu;
            firmaDane.Poczta = mojaFirma.Dane.AdresPodstawowy.Szczegoly.Poczta;
            firmaDane.REGON = mojaFirma.Dane.Firma.REGON;
            firmaDane.Wojewodztwo = mojaFirma.Dane.AdresPodstawowy.Szczegoly.Wojewodztwo != null ? mojaFirma.Dane.AdresPodstawowy.Szczegoly.Wojewodztwo.Nazwa : "";
            return firmaDane;
        }

        /// <summary>
        /// Replaces KontrahenciList with one KontrahentItem per company entity. It keeps the Id and
        /// the short name, which GetKontrahentById and GetRejestrVatByID later search on.
        /// </summary>
        public void GetKontrahenci()
        {
            KontrahenciList = new List<Meltalix.Data.Interfaces.IKontrahentItem>();
            foreach (Podmiot podmiot in Sfera.PodajObiektTypu<IPodmioty>().Dane.WszystkieFirmy())
            {
                Meltalix.Data.Items.KontrahentItem kontrahent = new Meltalix.Data.Items.KontrahentItem
                {
                    Nazwa = podmiot.Firma.Nazwa,
                    NIP = podmiot.NIP,
                    Akronim = podmiot.NazwaSkrocona,
                    ID = podmiot.Id
                };
                KontrahenciList.Add(kontrahent);
            }
        }

        /// <summary>
        /// Converts each rate's fraction to percent. For example, Stawka 0.23 gives Wartosc 23, the
        /// form StawkaVatBySymbol compares against.
        /// </summary>
        private List<Meltalix.Data.Items.StawkaVat> GetStawkiVat()
        {
            List<Meltalix.Data.Items.StawkaVat> list = new List<Meltalix.Data.Items.StawkaVat>();
            foreach (InsERT.Moria.ModelDanych.StawkaVat stawkaVat in Sfera.PodajObiektTypu<IStawkiVat>().Dane.Wszystkie())
            {
                Meltalix.Data.Items.StawkaVat item = new Meltalix.Data.Items.StawkaVat
                {
                    ID = stawkaVat.Id,
                    Nazwa = stawkaVat.Symbol,
                    Wartosc = stawkaVat.Stawka * 100m
                };
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Wraps each description with its id, text and notes, in the order Sfera returns them.
        /// </summary>
        private List<Meltalix.Data.Items.DaneIdKodClass> GetOpisy()
        {
            List<Meltalix.Data.Items.DaneIdKodClass> list = new List<Meltalix.Data.Items.DaneIdKodClass>();
            foreach (InsERT.Moria.ModelDanych.OpisOperacjiGospodarczej opis in Sfera.PodajObiektTypu<IOpisyOperacjiGospodarczych>().Dane.Wszystkie())
            {
                Meltalix.Data.Items.DaneIdKodClass item = new Meltalix.Data.Items.DaneIdKodClass(opis.Id, opis.Tekst, opis.Uwagi);
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Fixed purchase kinds with Wartosc 1, 2 and 3, named after the RodzajZakupowVAT members.
        /// </summary>
        private void GetRodzajeZakupu()
        {
            RodzajeZakupu = new List<DaneClass>
            {
                new DaneClass
                {
                    Nazwa = RodzajZakupowVAT.Towarow.ToString(),
                    Wartosc = 1
                },
                new DaneClass
                {
                    Nazwa = RodzajZakupowVAT.Uslug.ToString(),
                    Wartosc = 2
                },
                new DaneClass
                {
                    Nazwa = RodzajZakupowVAT.NaCele.ToString(),
                    Wartosc = 3
                }
            };
        }

        /// <summary>
        /// Keeps only active transactions. A set CelZakupu sends a transaction to the purchase list
        /// and a missing one to the sales list. A null RodzajZakupu is passed on as its type's
        /// default value, and both lists end sorted by Kod.
        /// </summary>
        private void GetTransakcje()
        {
            TransakcjeZakupu = new List<TransakcjaVatNexoItem>();
            TransakcjeSprzedazy = new List<TransakcjaVatNexoItem>();
            foreach (InsERT.Moria.ModelDanych.TransakcjaVAT item in Sfera.PodajObiektTypu<ITransakcjeVAT>().Dane.Wszystkie())
            {
                if (item.Aktywna)
                {
                    if (item.CelZakupu.HasValue)
                    {
                        TransakcjeZakupu.Add(new TransakcjaVatNexoItem(item.Id, item.Symbol, item.Nazwa, item.RodzajZakupu.GetValueOrDefault()));
                    }
                    else
                    {
                        TransakcjeSprzedazy.Add(new TransakcjaVatNexoItem(item.Id, item.Symbol, item.Nazwa, item.RodzajZakupu.GetValueOrDefault()));
                    }
                }
            }

            TransakcjeZakupu = TransakcjeZakupu.OrderBy((TransakcjaVatNexoItem a) => a.Kod).ToList();
            TransakcjeSprzedazy = TransakcjeSprzedazy.OrderBy((TransakcjaVatNexoItem a) => a.Kod).ToList();
        }

        /// <summary>
        /// Fixed deduction kinds with Wartosc 1, 2 and 3, named after the RodzajOdliczeniaZakupu
        /// members.
        /// </summary>
        private void GetRodzajeOdliczen()
        {
            RodzajeOdliczen = new List<DaneClass>
            {
                new DaneClass
                {
                    Nazwa = RodzajOdliczeniaZakupu.Pelne.ToString(),
                    Wartosc = 1
                },
                new DaneClass
                {
                    Nazwa = RodzajOdliczeniaZakupu.WgProporcji.ToString(),
                    Wartosc = 2
                },
                new DaneClass
                {
                    Nazwa = RodzajOdliczeniaZakupu.NaCele.ToString(),
                    Wartosc = 3
                }
            };
        }

        /// <summary>
        /// Skips margin registers. Registers of Typ 2 go to the purchase list and every other type
        /// goes to sales. Transakcja holds the default transaction's Id, or null when the register
        /// has none.
        /// </summary>
        private void GetRejestryZakupu()
        {
            RejestryVatZakupu = new List<RejestrVatNexoItem>();
            RejestryVatSprzedazy = new List<RejestrVatNexoItem>();
            foreach (RejestrVAT rejestr in Sfera.PodajObiektTypu<IRejestryVAT>().Dane.Wszystkie().Where((RejestrVAT a) => !a.DotyczyMarzy))
            {
                RejestrVatNexoItem item = new RejestrVatNexoItem
                {
                    ID = rejestr.Id,
                    Kod = rejestr.Symbol,
                    Nazwa = rejestr.Nazwa,
                    Transakcja = rejestr.DomyslnaTransakcja?.Id
                };
                if (rejestr.Typ == 2)
                {
                    RejestryVatZakupu.Add(item);
                }
                else
                {
                    RejestryVatSprzedazy.Add(item);
                }
            }
        }

        /// <summary>
        /// Tests each allowed-element flag separately. A category allowed on purchase documents and
        /// on sales positions therefore lands in both lists as the same ValueItem instance. All
        /// four lists end sorted by the text of their names.
        /// </summary>
        private void GetKategorie()
        {
            KategorieZakupu = new List<Meltalix.Data.Items.ValueItem>();
            KategorieZakupuPozycje = new List<Meltalix.Data.Items.ValueItem>();
            KategorieSprzedazy = new List<Meltalix.Data.Items.ValueItem>();
            KategorieSprzedazyPozycje = new List<Meltalix.Data.Items.ValueItem>();
            foreach (InsERT.Moria.ModelDanych.KategoriaKsiegowa kategoria in InsERT.Moria.Sfera.UchwytRozszerzenia.KategorieKsiegowe(Sfera).Dane.Wszystkie())
            {
                Meltalix.Data.Items.ValueItem item = new Meltalix.Data.Items.ValueItem
                {
                    Id = kategoria.Id,
                    Value = kategoria.Nazwa
                };
                // The stored value is cast to the flags enum so that HasFlag can test single bits.
                DozwolonyElementDokumentuDoKsiegowania dozwoloneElementyDokumentow = (DozwolonyElementDokumentuDoKsiegowania)kategoria.DozwoloneElementyDokumentow;
                if (dozwoloneElementyDokumentow.HasFlag(DozwolonyElementDokumentuDoKsiegowania.DokumentZakupu))
                {
                    KategorieZakupu.Add(item);
                }

                if (dozwoloneElementyDokumentow.HasFlag(DozwolonyElementDokumentuDoKsiegowania.PozycjaDokumentuZakupu))
                {
                    KategorieZakupuPozycje.Add(item);
                }

                if (dozwoloneElementyDokumentow.HasFlag(DozwolonyElementDokumentuDoKsiegowania.DokumentSprzedazy))
                {
                    KategorieSprzedazy.Add(item);
                }

                if (dozwoloneElementyDokumentow.HasFlag(DozwolonyElementDokumentuDoKsiegowania.PozycjaDokumentuSprzedazy))
                {
                    KategorieSprzedazyPozycje.Add(item);
                }
            }

            KategorieZakupu = KategorieZakupu.OrderBy((Meltalix.Data.Items.ValueItem x) => x.Value.ToString()).ToList();
            KategorieZakupuPozycje = KategorieZakupuPozycje.OrderBy((Meltalix.Data.Items.ValueItem x) => x.Value.ToString()).ToList();
            KategorieSprzedazy = KategorieSprzedazy.OrderBy((Meltalix.Data.Items.ValueItem x) => x.Value.ToString()).ToList();
            KategorieSprzedazyPozycje = KategorieSprzedazyPozycje.OrderBy((Meltalix.Data.Items.ValueItem x) => x.Value.ToString()).ToList();
        }

        /// <summary>
        /// Fixed accounting statuses with values 0, 1, 2 and 6.
        /// </summary>
        public void GetStatusyKsiegowe()
        {
            StatusyKsiegowe = new List<DaneClass>
            {
                new DaneClass("Brak", 0),
                new DaneClass("Nieopisany", 1),
                new DaneClass("Opisany", 2),
                new DaneClass("Nie podlega księgowaniu", 6)
            };
        }

        /// <summary>
        /// Unlike GetTransakcje, keeps purchase and sales transactions together. Symbol "A" and
        /// Nazwa "B" give the label "A B", which is also the sort key.
        /// </summary>
        public void GetTransakcjeVat()
        {
            TransakcjeVat = new List<DaneClass>();
            foreach (InsERT.Moria.ModelDanych.TransakcjaVAT transakcja in InsERT.Moria.Sfera.UchwytRozszerzenia.TransakcjeVAT(Sfera).Dane.Wszystkie().Where((InsERT.Moria.ModelDanych.TransakcjaVAT x) => x.Aktywna))
            {
                DaneClass item = new DaneClass(transakcja.Symbol + " " + transakcja.Nazwa, transakcja.Id);
                TransakcjeVat.Add(item);
            }

            TransakcjeVat = TransakcjeVat.OrderBy((DaneClass x) => x.Nazwa).ToList();
        }

        /// <summary>
        /// Keeps only active lump-sum rates and sorts them by the text of their names.
        /// </summary>
        public void GetStawkiRyczaltu()
        {
            StawkiRyczaltu = new List<Meltalix.Data.Items.ValueItem>();
            foreach (InsERT.Moria.ModelDanych.StawkaRyczaltowa stawka in InsERT.Moria.Sfera.UchwytRozszerzenia.StawkiRyczaltowe(Sfera).Dane.Wszystkie().Where((InsERT.Moria.ModelDanych.StawkaRyczaltowa x) => x.Aktywna))
            {
                Meltalix.Data.Items.ValueItem item = new Meltalix.Data.Items.ValueItem
                {
                    Id = stawka.Id,
                    Value = stawka.Nazwa
                };
                StawkiRyczaltu.Add(item);
            }

            StawkiRyczaltu = StawkiRyczaltu.OrderBy((Meltalix.Data.Items.ValueItem x) => x.Value.ToString()).ToList();
        }

        public void GetPreproporcjeVat()
        {
        }

        /// <summary>
        /// Fixed vehicle-use options with values 1 to 3, in the order shown to the user.
        /// </summary>
        private void GetEkspoatacjePojazdu()
        {
            EkspoatacjePojazdu = new List<DaneClass>
            {
                new DaneClass
                {
                    Nazwa = "Nie dotyczy",
                    Wartosc = 1
                },
                new DaneClass
                {
                    Nazwa = "Częsciowe odliczenie",
                    Wartosc = 2
                },
                new DaneClass
                {
                    Nazwa = "Pełne odliczenie",
                    Wartosc = 3
                }
            };
        }

        /// <summary>
        /// Fixed cost-inclusion options with IDs 0, 1, 3, 4 and 5. The labels carry the percentages
        /// shown to the user.
        /// </summary>
        private void GetDoUjeciaWKosztach()
        {
            DoUjeciaWKosztachList = new List<Meltalix.Data.Items.DaneIdKodClass>
            {
                new Meltalix.Data.Items.DaneIdKodClass
                {
                    Nazwa = "100% (2018/leasing)",
                    ID = 0
                },
                new Meltalix.Data.Items.DaneIdKodClass
                {
                    Nazwa = "75% (pojazd firmowy)",
                    ID = 1
                },
                new Meltalix.Data.Items.DaneIdKodClass
                {
                    Nazwa = "20% (pojazd wspólnika)",
                    ID = 3
                },
                new Meltalix.Data.Items.DaneIdKodClass
                {
                    Nazwa = "Leasing proporcjonalnie",
                    ID = 4
                },
                new Meltalix.Data.Items.DaneIdKodClass
                {
                    Nazwa = "Leasing proporcjonalnie (pojazd elektryczny)",
                    ID = 5
                }
            };
        }

        /// <summary>
        /// Fixed choices 0 to 2. GetRejestrVatByID stores the entry's own identifier kind as an
        /// int.
        /// </summary>
        private void GetRodzajeIdentyfikatorowPodatkowegoPodmiotu()
        {
            RodzajeIdentyfikatorowPodatkowegoPodmiotu = new List<DaneClass>
            {
                new DaneClass
                {
                    Nazwa = "wg transakcji",
                    Wartosc = 0
                },
                new DaneClass
                {
                    Nazwa = "NIP",
                    Wartosc = 1
                },
                new DaneClass
                {
                    Nazwa = "VATIN",
                    Wartosc = 2
                }
            };
        }

        /// <summary>
        /// Builds one item per currency from the Sfera Id and symbol, in Sfera order. The Id keeps
        /// its original type, so GetRejestrVatByID can unbox it as a Guid.
        /// </summary>
        public void GetWaluty()
        {
            Waluty = new List<Meltalix.Data.Items.ValueItem>();
            foreach (InsERT.Moria.ModelDanych.Waluta waluta in Sfera.PodajObiektTypu<IWaluty>().Dane.Wszystkie())
            {
                Meltalix.Data.Items.ValueItem item = new Meltalix.Data.Items.ValueItem(waluta.Id, waluta.Symbol);
                Waluty.Add(item);
            }
        }

        /// <summary>
        /// Fixed purposes with ids 0 and 1. GetRejestrVatByID matches them against a byte with
        /// Convert.ToByte.
        /// </summary>
        public void GetCeleZakupu()
        {
            CeleZakupu = new List<Meltalix.Data.Items.ValueItem>
            {
                new Meltalix.Data.Items.ValueItem(0, "Gospodarczy"),
                new Meltalix.Data.Items.ValueItem(1, "Mieszany")
            };
        }

        /// <summary>
        /// GetRejestrVatByID picks the purchase or sales list by the entry's type before matching,
        /// so byte 4 resolves only among purchases and byte 3 only among sales.
        /// </summary>
        public void GetTypDokumentuJpk()
        {
            TypyDokumentowJpkZakup = new List<Meltalix.Data.Items.ValueItem>
            {
                new Meltalix.Data.Items.ValueItem(0, ""),
                new Meltalix.Data.Items.ValueItem(4, "Metoda kasowa"),
                new Meltalix.Data.Items.ValueItem(5, "Faktura RR"),
                new Meltalix.Data.Items.ValueItem(2, "Dokument wewnętrzny")
            };
            TypyDokumentowJpkSprzedaz = new List<Meltalix.Data.Items.ValueItem>
            {
                new Meltalix.Data.Items.ValueItem(0, ""),
                new Meltalix.Data.Items.ValueItem(3, "Faktura do paragonu"),
                new Meltalix.Data.Items.ValueItem(1, "Dokument zbiorczy - sprzedaż z kas rejestrujących"),
                new Meltalix.Data.Items.ValueItem(2, "Dokument wewnętrzny")
            };
        }

        /// <summary>
        /// Ids double at each step, 1 through 4096, so several groups can be combined into one bit
        /// set. Kod is the name of the matching GrupaAsortymentuJpkVat member.
        /// </summary>
        public void GetKodyAsortymentyJpk()
        {
            GrupyAsortymentuJpk = new List<Meltalix.Data.Items.KodJPKVatItem>
            {
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 1,
                    Nazwa = "Napoje alkoholowe",
                    Kod = GrupaAsortymentuJpkVat.NAPOJE_ALKOHOLOWE.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 2,
                    Nazwa = "Paliwa",
                    Kod = GrupaAsortymentuJpkVat.PALIWA.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 4,
                    Nazwa = "Oleje opałowe",
                    Kod = GrupaAsortymentuJpkVat.OLEJE_OPALOWE.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 8,
                    Nazwa = "Wyroby tytoniowe",
                    Kod = GrupaAsortymentuJpkVat.WYROBY_TYTONIOWE.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 16,
                    Nazwa = "Odpady",
                    Kod = GrupaAsortymentuJpkVat.ODPADY.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 32,
                    Nazwa = "Urządzenia elektroniczne",
                    Kod = GrupaAsortymentuJpkVat.URZADZENIA_ELEKTRONICZNE.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 64,
                    Nazwa = "Pojazdy oraz części samochodowe",
                    Kod = GrupaAsortymentuJpkVat.POJAZDY_ORAZ_CZESCI_SAMOCHODOWE.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 128,
                    Nazwa = "Metale szlachetne",
                    Kod = GrupaAsortymentuJpkVat.METALE_SZLACHETNE.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 256,
                    Nazwa = "Leki i wyroby medyczne",
                    Kod = GrupaAsortymentuJpkVat.LEKI_I_WYROBY_MEDYCZNE.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 512,
                    Nazwa = "Budynki i grunty",
                    Kod = GrupaAsortymentuJpkVat.BUDYNKI_I_GRUNTY.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 1024,
                    Nazwa = "Uprawnienia do emisji gazów cieplarnianych",
                    Kod = GrupaAsortymentuJpkVat.EMISJA_GAZOW_CIEPLARNIANYCH.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 2048,
                    Nazwa = "Usługi niematerialne",
                    Kod = GrupaAsortymentuJpkVat.USLUGI_NIEMATERIALNE.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 4096,
                    Nazwa = "Usługi transportowe i magazynowe",
                    Kod = GrupaAsortymentuJpkVat.USLUGI_TRANSPORTOWE.ToString()
                }
            };
        }

        /// <summary>
        /// Kod is the name of a ProceduryJpkVat member. Id must equal that member's numeric value,
        /// because GetRejestrVatByID looks entries up by the flag value.
        /// </summary>
        public void GetProceduryJpk()
        {
            ProceduryJpk = new List<Meltalix.Data.Items.KodJPKVatItem>
            {
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 4096,
                    Nazwa = "Mechanizm podzielonej płatności",
                    Kod = ProceduryJpkVat.SPLIT_PAYMENT.ToString()
                },
                new Meltalix.Data.Items.KodJPKVatItem
                {
                    Id = 8192,
                    Nazwa = "Import towarów",
                    Kod = ProceduryJpkVat.WEWNATRZUNIJNE_NABYCIE_TOWAROW.ToString()
                }
            };
        }

        public List<Meltalix.Data.Interfaces.IListaPlacItem> GetListyPlac(int rok, int miesiac, string firma)
        {
            throw new NotImplementedException();
        }

        public PreliminarzItem GetPrzeliminarzItemById(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a header-only item with dates, number, id and totals, but no positions or list
        /// lookups, for the entry with this id. An empty id gives null. DataDokumentu falls back to
        /// the sale or receipt date when the document date is null. The cast uses as, so a T that
        /// is not compatible with RejestrVatInsertNexoItem yields null.
        /// </summary>
        public T GetRVatByID<T>(string id) where T : class
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            int _id = Convert.ToInt32(id);
            ZapisWEwidencjiVAT doc = InsERT.Moria.Sfera.UchwytRozszerzenia.ZapisyWEwidencjiVAT(Sfera).Dane.Wszystkie().FirstOrDefault((ZapisWEwidencjiVAT a) => a.Id == _id);
            RejestrVatInsertNexoItem rejestrVatInsertNexoItem = new RejestrVatInsertNexoItem
            {
                DataWystawienia = doc.DataWystawienia,
                NumerDokumentu = doc.NumerDokumentu,
                DataDokumentu = (doc.DataDokumentu ?? doc.DataSprzedazyOtrzymania),
                DataOtrzymania = doc.DataSprzedazyOtrzymania,
                Id = doc.Id,
                NettoRazem = doc.SumaNetto(),
                VatRazem = doc.SumaVAT(),
                BruttoRazem = doc.SumaBrutto()
            };
            return rejestrVatInsertNexoItem as T;
        }

        /// <summary>
        /// Maps one VAT register entry fully. An empty id gives null and an unknown id gives an
        /// empty item. Otherwise the result gets header fields, lookups into the lists filled by
        /// LoadParams, JPK procedures and non-zero positions. A lookup that finds no match leaves
        /// its field null.
        /// </summary>
        public RejestrVatInsertNexoItem GetRejestrVatByID(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            IZapisyWEwidencjiVAT zapisyWEwidencjiVAT = InsERT.Moria.Sfera.UchwytRozszerzenia.ZapisyWEwidencjiVAT(Sfera);
            int id2 = Convert.ToInt32(id);
            ZapisWEwidencjiVAT zapisWEwidencjiVAT = zapisyWEwidencjiVAT.Dane.Pierwszy((ZapisWEwidencjiVAT a) => a.Id == id2);
            if (zapisWEwidencjiVAT == null)
            {
                return new RejestrVatInsertNexoItem();
            }

            // TypEwidencji 1 means sales and every other value means purchase. This choice later
            // selects which transaction, register and JPK type lists are searched. Podmiot is
            // matched by short name, so when names repeat the first contractor in the list wins.
            RejestrVatInsertNexoItem rejestrVatInsertNexoItem = new RejestrVatInsertNexoItem
            {
                Typ = ((zapisWEwidencjiVAT.TypEwidencji == 1) ? Common.Enums.TypRejestru.Sprzedaz : Common.Enums.TypRejestru.Zakup),
                DataWystawienia = zapisWEwidencjiVAT.DataWystawienia,
                NumerDokumentu = zapisWEwidencjiVAT.NumerDokumentu,
                Id = zapisWEwidencjiVAT.Id,
                NettoRazem = zapisWEwidencjiVAT.SumaNetto(),
                VatRazem = zapisWEwidencjiVAT.SumaVAT(),
                BruttoRazem = zapisWEwidencjiVAT.SumaBrutto(),
                Opis = Opisy.FirstOrDefault((Meltalix.Data.Items.DaneIdKodClass x) => x.Kod == zapisWEwidencjiVAT.DaneDodatkowe.Opis),
                DataDokumentu = zapisWEwidencjiVAT.DataDokumentu,
                ProporcjaBazowa = zapisWEwidencjiVAT.DaneDodatkowe.WchodziDoProporcjiBazowej,
                DataOtrzymania = zapisWEwidencjiVAT.DataSprzedazyOtrzymania,
                DataZakDost = zapisWEwidencjiVAT.DataZakonczeniaDostawy,
                WplywNaRozliczenieVat = zapisWEwidencjiVAT.WplywaNaRozliczenieVAT,
                MiesiacOdliczenia = zapisWEwidencjiVAT.DaneDodatkowe.MiesiacNaliczenia,
                Podmiot = KontrahenciList.FirstOrDefault((Meltalix.Data.Interfaces.IKontrahentItem x) => x.Akronim == zapisWEwidencjiVAT.Podmiot.NazwaSkrocona),
                RodzajZakupu = ((!zapisWEwidencjiVAT.DaneDodatkowe.RodzajZakupu.HasValue) ? null : RodzajeZakupu.FirstOrDefault((DaneClass x) => x.Wartosc == zapisWEwidencjiVAT.DaneDodatkowe.RodzajZakupu)),
                RodzajOdliczenia = ((!zapisWEwidencjiVAT.DaneDodatkowe.RodzajOdliczeniaZakupu.HasValue) ? null : RodzajeOdliczen.FirstOrDefault((DaneClass x) => x.Wartosc == zapisWEwidencjiVAT.DaneDodatkowe.RodzajOdliczeniaZakupu)),
                Waluta = ((zapisWEwidencjiVAT.Waluta == null) ? null : Waluty.FirstOrDefault((Meltalix.Data.Items.ValueItem a) => (Guid)a.Id == zapisWEwidencjiVAT.Waluta.Id)),
                CelZakupu = (zapisWEwidencjiVAT.DaneDodatkowe.CelZakupu.HasValue ? CeleZakupu.FirstOrDefault((Meltalix.Data.Items.ValueItem a) => Convert.ToByte(a.Id) == zapisWEwidencjiVAT.DaneDodatkowe.CelZakupu.Value) : null),
                RodzajIdentyfikatoraPodatkowegoPodmiotu = Convert.ToInt32(zapisWEwidencjiVAT.RodzajIdentyfikatoraPodatkowegoPodmiotu),
                NieDotyczyPaliwa = zapisWEwidencjiVAT.NieDotyczyPaliwa,
                UjecieWKosztach = (int)zapisWEwidencjiVAT.SposobNaliczaniaKwotyDoOdliczenia
            };
            // Accounting description ids are copied as raw values. Optional fields become int? so
            // that a missing value stays null instead of turning into 0.
            rejestrVatInsertNexoItem.Ksiegowosc.KategoriaKsiegowaId = zapisWEwidencjiVAT.OpisKsiegowy.KategoriaKsiegowa_Id;
            rejestrVatInsertNexoItem.Ksiegowosc.TransakcjaVatId = zapisWEwidencjiVAT.OpisKsiegowy.TransakcjaVAT_Id;
            rejestrVatInsertNexoItem.Ksiegowosc.StawkaRyczaltuId = zapisWEwidencjiVAT.OpisKsiegowy.StawkaRyczaltowa_Id;
            rejestrVatInsertNexoItem.Ksiegowosc.RodzajZakupuId = ((!zapisWEwidencjiVAT.OpisKsiegowy.RodzajZakupu.HasValue) ? ((int?)null) : Convert.ToInt32(zapisWEwidencjiVAT.OpisKsiegowy.RodzajZakupu));
            rejestrVatInsertNexoItem.Ksiegowosc.RodzajOdliczeniaId = ((!zapisWEwidencjiVAT.OpisKsiegowy.TypOdliczenia.HasValue) ? ((int?)null) : Convert.ToInt32(zapisWEwidencjiVAT.OpisKsiegowy.TypOdliczenia));
            rejestrVatInsertNexoItem.Ksiegowosc.CelZakupuId = ((!zapisWEwidencjiVAT.OpisKsiegowy.CelZakupu.HasValue) ? ((int?)null) : Convert.ToInt32(zapisWEwidencjiVAT.OpisKsiegowy.CelZakupu));
            rejestrVatInsertNexoItem.Ksiegowosc.StatusKsiegowyId = Convert.ToInt32(zapisWEwidencjiVAT.OpisKsiegowy.DokumentDoKsiegowania.StatusKsiegowy);
            rejestrVatInsertNexoItem.Ksiegowosc.OpisKsiegowy = zapisWEwidencjiVAT.OpisKsiegowy.Opis;
            Common.InsertNexo.Classes.RejestrVatInsertNexoItem rejestrVatInsertNexoItem2 = rejestrVatInsertNexoItem;
            // Treats the stored procedure value as bit flags. For each ProceduryJpkVat value whose
            // bit is set, the ProceduryJpk item with the same Id is added. For example, 12288 sets
            // 4096 and 8192 and adds both entries.
            ProceduryJpkVat proceduryJpkVat = (ProceduryJpkVat)zapisWEwidencjiVAT.ProceduraJPK;
            foreach (int value in Enum.GetValues(typeof(ProceduryJpkVat)))
            {
                if (proceduryJpkVat.HasFlag((ProceduryJpkVat)value))
                {
                    rejestrVatInsertNexoItem2.KodyJpkVat.Add(ProceduryJpk.FirstOrDefault((Meltalix.Data.Items.KodJPKVatItem a) => a.Id == value));
                }
            }

            // Purchase entries are resolved against the purchase lists and sales entries against
            // the sales lists. An id present only in the other list therefore yields null.
            if (rejestrVatInsertNexoItem2.Typ == Common.Enums.TypRejestru.Zakup)
            {
                rejestrVatInsertNexoItem2.Transakcja = TransakcjeZakupu.FirstOrDefault((TransakcjaVatNexoItem x) => x.ID == zapisWEwidencjiVAT.DaneDodatkowe.Transakcja_Id);
                rejestrVatInsertNexoItem2.Rejestr = RejestryVatZakupu.FirstOrDefault((RejestrVatNexoItem x) => x.ID == zapisWEwidencjiVAT.DaneDodatkowe.Rejestr_Id);
                rejestrVatInsertNexoItem2.TypDokumentuJpk = TypyDokumentowJpkZakup.FirstOrDefault((Meltalix.Data.Items.ValueItem x) => Convert.ToByte(x.Id) == zapisWEwidencjiVAT.TypDokumentuJPK);
            }
            else
            {
                rejestrVatInsertNexoItem2.Transakcja = TransakcjeSprzedazy.FirstOrDefault((TransakcjaVatNexoItem x) => x.ID == zapisWEwidencjiVAT.DaneDodatkowe.Transakcja_Id);
                rejestrVatInsertNexoItem2.Rejestr = RejestryVatSprzedazy.FirstOrDefault((RejestrVatNexoItem x) => x.ID == zapisWEwidencjiVAT.DaneDodatkowe.Rejestr_Id);
                rejestrVatInsertNexoItem2.TypDokumentuJpk = TypyDokumentowJpkSprzedaz.FirstOrDefault((Meltalix.Data.Items.ValueItem x) => Convert.ToByte(x.Id) == zapisWEwidencjiVAT.TypDokumentuJPK);
            }

            // Copies only non-zero positions. Each one receives this instance, the entry's type
            // and the VAT rate list. InitSzczegoly then gets the position's own register,
            // transaction, purchase kind, deduction kind, purpose and base-proportion data.
            foreach (PozycjaZapisuWEwidencjiVAT pozycje in zapisWEwidencjiVAT.Pozycje)
            {
                if (pozycje.Niezerowa())
                {
                    PozycjaVatInsertNexo pozycjaVatInsertNexo = new PozycjaVatInsertNexo(this, rejestrVatInsertNexoItem2.Typ, NazwyStawekVat)
                    {
                        KwotaNetto = pozycje.Netto,
                        KwotaVat = pozycje.VAT,
                        KwotaBrutto = pozycje.Brutto,
                        IdStawka = pozycje.Stawka_Id
                    };
                    DaneZapisuBadzPozycjiEwidencjiVAT daneDodatkowe = pozycje.DaneDodatkowe;
                    pozycjaVatInsertNexo.InitSzczegoly(daneDodatkowe.Rejestr_Id, daneDodatkowe.Transakcja_Id, daneDodatkowe.RodzajZakupu, daneDodatkowe.RodzajOdliczeniaZakupu, daneDodatkowe.CelZakupu, daneDodatkowe.WchodziDoProporcjiBazowej);
                    rejestrVatInsertNexoItem2.Pozycje.Add(pozycjaVatInsertNexo);
                }
            }

            return rejestrVatInsertNexoItem2;
        }

        public string GetSqlNameByFirmName(string firma)
        {
            throw new NotImplementedException();
        }

        public List<WydrukDaneClass> GetWydruki(string type, Common.Enums.WydrukTyp wydrukTyp)
        {
            throw new NotImplementedException();
        }

        public List<Meltalix.Data.Items.ZapisKBItem> GetZapisyKBNierozl(string rachunek, Common.Enums.TypRejestru typRejestru)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Asks Sfera for an entity with exactly this NIP instead of using the cached list. No
        /// match gives false, and a match gives true with the entity Id in ItemId.
        /// </summary>
        public Meltalix.Data.Items.ExistResult KontrahentExistByNip(string nip)
        {
            IPodmiot iPodmiot = InsERT.Moria.Sfera.UchwytRozszerzenia.Podmioty(Sfera).Znajdz((Podmiot z) => z.NIP == nip);
            if (iPodmiot == null)
            {
                return new Meltalix.Data.Items.ExistResult(value: false);
            }

            return new Meltalix.Data.Items.ExistResult(value: true)
            {
                ItemId = iPodmiot.Dane.Id
            };
        }

        public bool KontrahentExistByPESEL(string pesel)
        {
            throw new NotImplementedException();
        }

        public bool KontrahentKodExist(string kod)
        {
            throw new NotImplementedException();
        }

        public List<PreliminarzItem> LoadPrzeliminarzData(Common.Enums.DokumentTyp t)
        {
            throw new NotImplementedException();
        }

        public Telrivan.API.Items.ClientDataModel LoadSynchroData(string klient_id)
        {
            throw new NotImplementedException();
        }

        public Telrivan.API.Items.FaktyraMainApiModel LoadSynchroInvoices(string klient_id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Maps a rate symbol to a cached rate. A, B, C and D match by percent value. N and OO_BIS
        /// both map to the rate named "nieop." and O maps to "zw". An unlisted symbol throws with
        /// the symbol in the message, and a listed symbol with no matching rate returns null.
        /// </summary>
        public Meltalix.Data.Items.StawkaVat StawkaVatBySymbol(Common.Enums.StawkaVatSymbol v)
        {
            switch (v)
            {
                case Common.Enums.StawkaVatSymbol.A:
                    // Wartosc is in percent after GetStawkiVat, so 23 here matches a Sfera rate of
                    // 0.23.
                    return NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat q) => q.Wartosc == new decimal(23));
                case Common.Enums.StawkaVatSymbol.B:
                    return NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat q) => q.Wartosc == new decimal(8));
                case Common.Enums.StawkaVatSymbol.C:
                    return NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat q) => q.Wartosc == new decimal(5));
                case Common.Enums.StawkaVatSymbol.D:
                    return NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat q) => q.Wartosc == decimal.Zero);
                case Common.Enums.StawkaVatSymbol.N:
                case Common.Enums.StawkaVatSymbol.OO_BIS:
                    return NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat q) => q.Nazwa.Equals("nieop."));
                case Common.Enums.StawkaVatSymbol.O:
                    return NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat q) => q.Nazwa.Equals("zw"));
                default:
                    throw new Exception($"Brak stawki VAT {v}");
            }
        }

        /// <summary>
        /// Searches the cached list, so GetKontrahenci must have run. id must be a boxed int,
        /// because unboxing any other numeric type throws InvalidCastException. A T the item cannot
        /// be cast to yields null.
        /// </summary>
        public T GetKontrahentById<T>(object id) where T : class
        {
            return KontrahenciList.FirstOrDefault((Meltalix.Data.Interfaces.IKontrahentItem a) => a.ID == (int)id) as T;
        }

        /// <summary>
        /// Returns true when any VAT entry has exactly this document number and belongs to the
        /// contractor whose Id is kntId. kntId must be a boxed int, for the same unboxing reason as
        /// in GetKontrahentById.
        /// </summary>
        public bool DocumentExist(string nrDok, object kntId)
        {
            return Sfera.PodajObiektTypu<IZapisyWEwidencjiVAT>().Dane.Wszystkie().Where((ZapisWEwidencjiVAT w) => w.NumerDokumentu == nrDok && w.Podmiot.Id == (int)kntId)
                .FirstOrDefault() != null;
        }

        public void Dispose()
        {
        }

        public string GetDatabaseName(string firma)
        {
            return string.Empty;
        }

        public bool PreliminarzItemExist(string id)
        {
            return true;
        }

        public List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
        {
            return new List<RejestrVatItem>();
        }

        public NotaOdsetkItem GetNotaOdsetkowa(object id)
        {
            return new NotaOdsetkItem();
        }

        public bool Zaloguj(string user, string pass, Meltalix.Data.Interfaces.IModuleClass modules)
        {
            throw new NotImplementedException();
        }

        public int GetIloscDokByOkres(Common.Enums.TypRejestru typRejestru, DateTime okres)
        {
            return 0;
        }

        public void Test()
        {
            InsERT.Moria.Sfera.DaneExtensions.Pierwszy(InsERT.Moria.Sfera.UchwytRozszerzenia.ZapisyWEwidencjiVAT(Sfera).Dane, (ZapisWEwidencjiVAT a) => a.NumerDokumentu == "8888");
        }
    }
}
