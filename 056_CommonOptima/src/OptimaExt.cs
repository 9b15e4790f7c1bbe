/*
 * Holds helpers that connect the accounting program to the rest of the code. OptimaExt copies ADO
 * recordsets into DataTables, turns an invoice into a VAT register item, and formats dates for SQL
 * text. OptimaFunctions looks up COM objects through a session, starts the program or signals a
 * running instance, finds its install folder from the registry, and maps declaration versions to
 * print ids. It also queries DeklNag to check which declarations, or which confirmed e-filings,
 * exist for a client and month. OptimaLoginService wraps a LoginService: Zaloguj logs in with the
 * credentials held by OptimaClass and keeps any error message, and Wyloguj logs out.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using DalreFen.DaneFaktury;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CDNDeklaracje;
using Common.Functions;
using Common.Enums;

namespace Common.Optima
{
    public static class OptimaExt
    {
        /// <summary>
        /// Copies the recordset's rows, from the current one on, into the table (its columns are
        /// the recordset's fields), as OleDbDataAdapter.Fill does.
        /// </summary>
        public static void Fill(System.Data.DataTable table, ADODB.Recordset rs)
        {
            // Columns that already exist by name are reused, so filling the same table twice
            // appends rows instead of failing.
            for (int f = 0; f < rs.Fields.Count; f++)
            {
                if (!table.Columns.Contains(rs.Fields[f].Name))
                    table.Columns.Add(rs.Fields[f].Name, typeof(object));
            }
            while (!rs.EOF)
            {
                var row = table.NewRow();
                for (int f = 0; f < rs.Fields.Count; f++)
                    row[rs.Fields[f].Name] = rs.Fields[f].Value ?? DBNull.Value;
                table.Rows.Add(row);
                // Afterwards the recordset is left at EOF, so a second Fill from the same
                // recordset adds nothing.
                rs.MoveNext();
            }
        }

        /// <summary>
        /// Builds a register entry that is always marked as paid, non-correcting, unedited and
        /// included in JPK, with the given contractor and register type and one position per
        /// invoice VAT line.
        /// </summary>
        public static IRejestrVat Faktura2RejestrOptima(this Faktura f, KontrahentItem ki, TypRejestru typRejestru)
        {
            // Optional date strings that are empty become null, while the issue date falls back to
            // the invoice date when its own string is empty.
            var rejestr = new RejestrVatItem()
            {
                DataZaplaty = f.Data.DataVal,
                DataKursu = string.IsNullOrEmpty(f.DataKursu) ? (DateTime?)null : Converters.StringToDate(f.DataKursu),
                DataObowiazkuPodatkowego = string.IsNullOrEmpty(f.ObowiazekPodatkowy) ? (DateTime?)null : Converters.StringToDate(f.ObowiazekPodatkowy),
                DataOperacji = string.IsNullOrEmpty(f.DataOperacji) ? (DateTime?)null : Converters.StringToDate(f.DataOperacji),
                DataPrawaOdliczenia = string.IsNullOrEmpty(f.PrawoDoOdliczenia) ? (DateTime?)null : Converters.StringToDate(f.PrawoDoOdliczenia),
                DataWystawienia = !string.IsNullOrEmpty(f.DataWystawienia) ? Converters.StringToDate(f.DataWystawienia) : f.Data.DataVal,
                Edit = false,
                FormaPlatnosci = f.Platnosc.Platnosc,
                JPK = true,
                Korekta = false,
                NumerDokumentu = f.NrFaktury.NrFaktury,
                Rejestr = f.Rejestr,
                Termin = f.Termin.DataVal,
                CzyZaplacono = true,
                TypRejestru = typRejestru,
                Kontrahent = ki,
                RozliczacWDeklaracjiVat = f.RozliczajWDeklaracjiVAT
            };

            // The VAT period is set only when the invoice is settled in the VAT return. Text of up
            // to six characters is read directly as a yyyyMM number, so "202407" gives 202407;
            // longer text is parsed as a date and reduced by RokMiesiac.
            if (f.RozliczajWDeklaracjiVAT)
            {
                rejestr.OkresVatRokMies = f.OkresVAT.Length <= 6
                    ? Convert.ToInt32(f.OkresVAT)
                    : Converters.RokMiesiac(Converters.StringToDate(f.OkresVAT));
            }

            if (f.Kategoria != null)
            {
                var kategoria = new KategoriaKodOpisClass()
                {
                    Kod = f.Kategoria.Kod,
                    Opis = f.Kategoria.Nazwa
                };
                // The category ID is filled only when IdFk has a value; a non-numeric IdFk throws
                // FormatException.
                if (!string.IsNullOrEmpty(f.Kategoria.IdFk))
                    kategoria.ID = Convert.ToInt32(f.Kategoria.IdFk);
                rejestr.Kategoria = kategoria;
                rejestr.KategoriaOpis = f.Kategoria.Nazwa;
            }

            // Every VAT line becomes one position; StawkaVatId must hold an integer or
            // Convert.ToInt32 throws.
            foreach (var razem in f.PozycjeFvat.PozycjaNr)
            {
                rejestr.Pozycje.Add(new PozycjaRejestruItem()
                {
                    Brutto = razem.KwotaBrutto,
                    IDStawkaVat = Convert.ToInt32(razem.StawkaVatId),
                    KategoriaKod = razem.Kategoria,
                    KategoriaOpis = razem.KategoriaOpis,
                    KolumnaKPiR = razem.KolumnaKPR,
                    Netto = razem.KwotaNetto,
                    Odliczenia = razem.OdlcizeniaVatId,
                    Rodzaj = razem.RodzajZakupId,
                    VAT = razem.KwotaVat
                });
            }

            return rejestr;
        }

        /// <summary>
        /// Returns SQL text rather than a parameter; SQL Server style 120 reads the yyyy-MM-dd
        /// literal independently of the server's language settings, and the time of day is dropped.
        /// </summary>
        public static string Date2SQL(this DateTime _dt)
        {
            var s = "convert( datetime, '" + _dt.ToString("yyyy-MM-dd") + "', 120 )";
            return s;
        }

    }

    public class OptimaFunctions
    {
        /// <summary>
        /// Registry path separator used by ReadFromRegistry to split a path into subkeys.
        /// </summary>
        private static readonly char[] delimit = new char[] { '\\' };

        [DllImport ( "user32.dll" )] 
        public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam );

        /// <summary>
        /// Loads the document definition whose symbol equals kod through the session; any failure,
        /// including no match, returns null.
        /// </summary>
        public static CDNHeal.DefinicjaDokumentu GetDefDokumnentu(MelnoRio.AdoSession sesja, String kod)
        {
            try
            {
                // Doubling single quotes keeps a symbol such as O'K a single SQL literal: it
                // becomes 'O''K'.
                return (CDNHeal.DefinicjaDokumentu)sesja.CreateObject("CDN.DefinicjeDokumentow", "DDf_Symbol = '" + kod?.Replace("'", "''") + "'");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as GetDefDokumnentu: the contractor with the given bank account number, or
        /// null on any exception.
        /// </summary>
        public static CDNHeal.IKontrahent GetKontrahentByRachunekBnk(MelnoRio.AdoSession sesja, String nrRachunku)
        {
            try
            {
                return (CDNHeal.IKontrahent)sesja.CreateObject("CDN.Kontrahenci", "Knt_RachunekNr='" + nrRachunku?.Replace("'", "''") + "'");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// When an instance of the program is already running, the request is handed to it; only
        /// otherwise is a new process started with the request on its command line.
        /// </summary>
        public static void OpenInOptima(String login, String haslo, String firma, int open_par, int process_id)
        {            
            var pch = System.Diagnostics.Process.GetProcessesByName("Comarch Opt!ma");
            if (pch.Length > 0)
            {
                // Only the first matching process gets the message, with open_par as wParam and
                // process_id as lParam.
                PostMessage(pch[0].MainWindowHandle, 0x1000, (IntPtr)open_par, (IntPtr)process_id);
                return;
            }

            // The password switch /h is added only when a password is given; for login "a", firma
            // "b", process_id 5 and open_par 2 the arguments are  /u "a" /f "b" /procid 5 /procpar
            // 2.
            String qq = String.Empty;
            if (String.IsNullOrEmpty(haslo))
                qq = String.Format(" /u \"{0}\" /f \"{1}\" /procid " + process_id.ToString() + " /procpar ", login, firma)
                    + open_par.ToString();

            else
                qq = String.Format(" /u \"{0}\" /h \"{1}\" /f \"{2}\" /procid " + process_id.ToString() + " /procpar ", login, haslo, firma)
                    + open_par.ToString();

            System.Diagnostics.Process.Start(System.IO.Path.Combine(GetOptimaInstallPath(), "Comarch OPT!MA.exe"), qq);            
        }

        /// <summary>
        /// Finds the install folder through the COM registration of MelnoRio.AdoSession: class name
        /// to CLSID, then to the InprocServer32 file path.
        /// </summary>
        public static string GetOptimaInstallPath()
        {
            // A missing registration makes ReadFromRegistry return its "" default, which carries
            // through to the next lookup as well.
            var guid = ReadFromRegistry(@"MelnoRio.AdoSession\CLSID", "", "").ToString();
            var agent_path = ReadFromRegistry(@"CLSID\" + guid + @"\InprocServer32", "", "");
            var path = agent_path.ToString();
            // Drops the last 12 characters of the registered server path to leave the folder; a
            // path shorter than that, as with a missing registration, makes Substring throw
            // ArgumentOutOfRangeException.
            path = path.Substring(0, path.Length - 12);
            return path;
        }

        /// <summary>
        /// Walks the path key by key from HKEY_CLASSES_ROOT and reads KeyName only from the last
        /// key; an empty KeyName reads the key's default value.
        /// </summary>
        public static object ReadFromRegistry(String RegPath, String KeyName, object DefaultValue)
        {
            object value = null;
            string[] kluczopis = RegPath.Split(delimit);
            var p = new Microsoft.Win32.RegistryKey[RegPath.Length + 1];
            p[0] = Microsoft.Win32.Registry.ClassesRoot;
            // For "A\CLSID" this opens A, then CLSID under it, and reads the value there; if any
            // key is missing the walk stops early.
            for (int i = 0; i < kluczopis.Length; i++)
            {
                p[i + 1] = p[i].OpenSubKey(kluczopis[i]);
                if (p[i + 1] == null)
                    break;
                else if (i == (kluczopis.Length - 1))
                    value = p[i + 1].GetValue(KeyName, DefaultValue);
            }
            // Both a missing key and a missing value give DefaultValue.
            if (null == value)
                value = DefaultValue;

            return value;

        }

        /// <summary>
        /// Maps a declaration type and form version to a print id. Vat7, VatUEK and Pit36 depend on
        /// the version; ZusDRA and Pit4 have one id for every version. Unlisted types or versions
        /// give 0, so Vat7 version 15 gives 2109 and version 7 gives 0.
        /// </summary>
        public static int GetIdWydruk(CDNDeklaracje.TypDeklarEnum typ, int wersja)
        {
            int id_wydruk = 0;
            if (typ == TypDeklarEnum.Vat7)
            {
                switch (wersja)
                {
                    case 17:
                        id_wydruk = 2367;
                        break;
                    case 16:
                        id_wydruk = 2249;
                        break;
                    case 15:
                        id_wydruk = 2109;
                        break;
                    case 14:
                        id_wydruk = 1772;
                        break;
                    case 13:
                        id_wydruk = 1750;
                        break;
                    case 12:
                        id_wydruk = 1458;
                        break;
                    case 11:
                        id_wydruk = 1323;
                        break;
                    case 10:
                        id_wydruk = 869;
                        break;
                    case 9:
                        id_wydruk = 808;
                        break;
                    case 8:
                        id_wydruk = 1116;
                        break;
                }
            }
            else if (typ == TypDeklarEnum.VatUEK)
            {
                switch (wersja)
                {
                    case 23:
                        id_wydruk = 2305;
                        break;
                    case 22:
                        id_wydruk = 2173;
                        break;
                    case 21:
                        id_wydruk = 2098;
                        break;
                    case 20:
                        id_wydruk = 2003;
                        break;
                    case 19:
                        id_wydruk = 1898;
                        break;
                    case 18:
                        id_wydruk = 1721;
                        break;
                    case 17:
                        id_wydruk = 1712;
                        break;
                }
            }
            else if (typ == TypDeklarEnum.Pit36)
            {
                switch (wersja)
                {
                    case 12:
                        id_wydruk = 2317;
                        break;
                    case 11:
                        id_wydruk = 2181;
                        break;
                    case 10:
                        id_wydruk = 2007;
                        break;
                    case 9:
                        id_wydruk = 1902;
                        break;
                    case 8:
                        id_wydruk = 1736;
                        break;
                    case 7:
                        id_wydruk = 1713;
                        break;
                }
            }
            else if (typ == TypDeklarEnum.ZusDRA)
            {
                id_wydruk = 847;
            }
            else if (typ == TypDeklarEnum.Pit4)
            {
                id_wydruk = 576;
            }

            return id_wydruk;
        }

        public static bool IsVat7(string klient, DateTime okres, OptimaClass optima)
        {
            return CheckDeklaracjaExist(TypDeklarEnum.Vat7, klient, optima, okres);
        }

        public static bool IsPit4(string klient, DateTime okres, OptimaClass optima)
        {
            return CheckDeklaracjaExist(TypDeklarEnum.Pit4, klient, optima, okres);
        }

        public static bool IsVatUE(string klient, DateTime okres, OptimaClass optima)
        {
            return CheckDeklaracjaExist(TypDeklarEnum.VatUE, klient, optima, okres);
        }

        /// <summary>
        /// Pit5 counts as present when either Pit5 or Pit5L exists; the non-short-circuit | runs
        /// both queries.
        /// </summary>
        public static bool IsPit5(string klient, DateTime okres, OptimaClass optima)
        {
            var rs = CheckDeklaracjaExist(TypDeklarEnum.Pit5, klient, optima, okres);
            var rl = CheckDeklaracjaExist(TypDeklarEnum.Pit5L, klient, optima, okres);
            return rs | rl;
        }

        public static bool IsVat27(string klient, DateTime okres, OptimaClass optima)
        {
            return CheckDeklaracjaExist(TypDeklarEnum.Vat27, klient, optima, okres);
        }

        /// <summary>
        /// True when DeklNag has at least one row of this type for the month; a null recordset or
        /// any exception gives false.
        /// </summary>
        static bool CheckDeklaracjaExist(TypDeklarEnum typ, string klient, OptimaClass optima, DateTime okres)
        {
            try
            {
                var baza = optima.GetDatabaseName(klient);
                var q = String.Format("select DkN_DkNID from {0}.cdn.DeklNag where DkN_RokMiesiac='{1}' and DkN_TypDeklar='{2}'",
                    baza, okres.ToString("yyyyMM"), ((int)typ).ToString() );
                ADODB.Recordset rec = optima.GetConfigValue(q, true);
                if (rec == null)
                    return false;
                if (rec.RecordCount > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        public static bool IsEdekVat7(string klient, OptimaClass optima, DateTime okres)
        {
            return CheckEdekExist(CDNDeklaracje.TypDeklarEnum.Vat7, klient, optima, okres);
        }

        /// <summary>
        /// Works on the type codes returned by GetDeklByOkres, comparing them with the Vat7 code
        /// written as decimal text.
        /// </summary>
        public static bool IsEdekVat7(List<string> deklaracje)
        {
            string typ = ((int)CDNDeklaracje.TypDeklarEnum.Vat7).ToString();
            return deklaracje.Count(q => q.Equals(typ)) > 0 ? true : false;
        }

        public static bool IsEdekVatEU(string klient, OptimaClass optima, DateTime okres)
        {
            return CheckEdekExist(CDNDeklaracje.TypDeklarEnum.VatUE, klient, optima, okres);
        }

        public static bool IsEdekVatEU(List<string> deklaracje)
        {
            string typ = ((int)CDNDeklaracje.TypDeklarEnum.VatUE).ToString();
            return deklaracje.Count(q => q.Equals(typ)) > 0 ? true : false;
        }

        /// <summary>
        /// Returns the type codes of the month's declarations as strings, in recordset order;
        /// duplicates stay.
        /// </summary>
        public static List<string> GetDeklByOkres(string klient, OptimaClass optima, DateTime okres, bool with_edek)
        {
            List<string> deklaracje = new List<string>();
            try
            {
                var baza = optima.GetDatabaseName(klient);
                var q = String.Format("select DkN_EDekl_Status, DkN_TypDeklar from {0}.cdn.DeklNag where DkN_RokMiesiac='{1}'",
                    baza, okres.ToString("yyyyMM"));
                ADODB.Recordset rec = optima.GetConfigValue(q, true);
                if (rec == null)
                    return deklaracje;
                if (rec.RecordCount > 0)
                {
                    rec.MoveFirst();
                    for (int i = 0; i < rec.RecordCount; i++)
                    {
                        // With with_edek, only declarations whose e-filing status is exactly "200"
                        // are kept, the same value CheckDeklaracjaStatus treats as confirmed.
                        if (with_edek)
                        {
                            if (rec.Fields[0].Value.ToString() == "200")
                            {
                                deklaracje.Add(rec.Fields[1].Value.ToString());
                            }
                        }
                        else
                            deklaracje.Add(rec.Fields[1].Value.ToString());

                        rec.MoveNext();
                    }
                }
                return deklaracje;

            }
            catch
            {
                // The same list is returned on failure, so an exception partway through gives the
                // codes added before it.
                return deklaracje;
            }
        }

        /// <summary>
        /// True only when the first DeklNag row of this type for the month has status "200"; other
        /// rows of the same type are not checked.
        /// </summary>
        static bool CheckEdekExist(CDNDeklaracje.TypDeklarEnum typ, string klient, OptimaClass optima, DateTime okres)
        {
            try
            {
                var baza = optima.GetDatabaseName(klient);
                var q = String.Format("select DkN_EDekl_Status from {0}.cdn.DeklNag where DkN_RokMiesiac='{1}' and DkN_TypDeklar='{2}'",
                    baza, okres.ToString("yyyyMM"), ((int)typ).ToString());
                ADODB.Recordset rec = optima.GetConfigValue(q, true);
                if (rec == null)
                    return false;
                if (rec.RecordCount > 0 && rec.Fields[0].Value.ToString() == "200")
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Holds one login session and the message of the last failed login; Wyloguj should follow a
    /// successful Zaloguj.
    /// </summary>
    public class OptimaLoginService : IDisposable
    {
        private global::Optima.Common.Logic.Services.LoginService loginService = null;
        private OptimaClass optima;
        private string error;
        private readonly global::Optima.Common.ModuleCollection logowanie_Moduly = new global::Optima.Common.ModuleCollection() {
            global::Optima.Common.Module.L_Logistyka,
            global::Optima.Common.Module.L_SrodkiTrwale,
            global::Optima.Common.Module.L_ObrotMagazynowy,
        };

        public global::Optima.Common.Logic.Services.LoginService LoginService
        {
            get
            { return loginService; }
        }
        public string Error
        {
            get
            { return error; }
        }

        public OptimaLoginService(OptimaClass optima)
        {
            this.optima = optima;
            error = string.Empty;
        }

        /// <summary>
        /// Each call creates a new LoginService and logs in with the user, password and company
        /// from OptimaClass and an empty module list, then refreshes it. On failure it returns
        /// false and stores the exception message, which is not cleared by a later success.
        /// </summary>
        public bool Zaloguj()
        {
            try
            {
                // The service is stored before Login, so after a failed login LoginService is not
                // null.
                loginService = new global::Optima.Common.Logic.Services.LoginService();
                loginService.Login(optima.USER, optima.PASS, optima.LOGIN_FIRM, Array.Empty<global::Optima.Common.Module>());
                loginService.Refresh();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Does nothing when Zaloguj was never called; logout errors are swallowed and the service
        /// reference is kept.
        /// </summary>
        public void Wyloguj()
        {
            if (loginService == null)
                return;
            try
            { loginService.Logout(); }
            catch { }
        }

        public void Dispose()
        {
        }
    }
}
