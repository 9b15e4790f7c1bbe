// Stand-in for the Płatnik program (host program, not rebuilt). It keeps its data in the
// PostgreSQL database that replaces its Access file, through the Płatnik.DB mappings, and carries
// out the orders that the automation (Zeus.Logic) puts into its "zlecenia" folder: log in, import
// a KEDU file (payers and DRA documents), verify a set, send a set, update a payer, close.
// While it runs, its process id is in Platnik.pid beside it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Linq;
using NHibernate.Tool.hbm2ddl;
using Platnik.DB;
using Platnik.DB.Entities;

namespace PlatnikStandIn
{
    internal class Program
    {
        private readonly string dir = AppDomain.CurrentDomain.BaseDirectory;
        private ISessionFactory factory;
        private string zalogowany;
        private bool zamykanie;

        private static int Main()
        {
            return new Program().Run();
        }

        private int Run()
        {
            var pid = Path.Combine(dir, "Platnik.pid");
            var zlecenia = Path.Combine(dir, "zlecenia");
            Directory.CreateDirectory(zlecenia);
            try
            {
                OpenDb();
                File.WriteAllText(pid, System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
                while (true)
                {
                    foreach (var f in Directory.GetFiles(zlecenia, "*.zlec").OrderBy(x => x, StringComparer.Ordinal))
                    {
                        var pola = File.ReadAllText(f, Encoding.UTF8).Split('\t');
                        File.Delete(f);
                        var name = Path.Combine(zlecenia, Path.GetFileNameWithoutExtension(f));
                        Log(string.Join(" ", pola.Take(2)));
                        if (pola[0] == "ZAMKNIJ")
                        {
                            zamykanie = true;
                            continue;
                        }

                        if (pola[0] == "PRZYCISK")
                        {
                            // The question "close Płatnik?" answered: on "&Tak" Płatnik is gone
                            // (no pid file) before the press is confirmed.
                            bool zamknij = zamykanie && pola.Length > 1 && pola[1] == "&Tak";
                            zamykanie = false;
                            if (zamknij)
                                File.Delete(pid);
                            File.WriteAllText(name + ".tmp", "OK\n", new UTF8Encoding(false));
                            File.Move(name + ".tmp", name + ".wynik");
                            if (zamknij)
                                return 0;
                            continue;
                        }

                        if (pola[0] == "ZAMKNIJ_DIALOG")
                            continue;

                        string wynik;
                        try
                        {
                            wynik = "OK\n" + Wykonaj(pola);
                        }
                        catch (Exception ex)
                        {
                            wynik = "BLAD\n" + ex.Message + (ex.InnerException != null ? " - " + ex.InnerException.Message : string.Empty);
                        }

                        File.WriteAllText(name + ".tmp", wynik, new UTF8Encoding(false));
                        File.Move(name + ".tmp", name + ".wynik");
                    }

                    Thread.Sleep(100);
                }
            }
            finally
            {
                File.Delete(pid);
                factory?.Close();
            }
        }

        private void Log(string msg)
        {
            File.AppendAllText(Path.Combine(dir, "Platnik.log"), DateTime.Now.ToString("s") + " " + msg + System.Environment.NewLine);
        }

        /// <summary>
        /// The Access file here holds the connection string of the PostgreSQL database that
        /// replaces it; Płatnik owns the schema and creates what is missing.
        /// </summary>
        private void OpenDb()
        {
            var baza = System.Environment.GetEnvironmentVariable("PLATNIK_BAZA");
            if (string.IsNullOrEmpty(baza))
                baza = Path.Combine(dir, "Platnik.mdb");

            var cfg = new Configuration();
            cfg.SetProperty(NHibernate.Cfg.Environment.Dialect, typeof(MdbDialect).AssemblyQualifiedName);
            cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionDriver, typeof(NHibernate.JetDriver.JetDriver).AssemblyQualifiedName);
            cfg.SetProperty(NHibernate.Cfg.Environment.ConnectionString, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + baza + ";");
            using (var hbm = NHibernate.Mapping.Attributes.HbmSerializer.Default.Serialize(typeof(MainDB).Assembly))
                cfg.AddInputStream(hbm);
            var update = new SchemaUpdate(cfg);
            update.Execute(false, true);
            if (update.Exceptions.Count > 0)
                throw update.Exceptions[0];
            factory = cfg.BuildSessionFactory();
            using (var s = factory.OpenSession())
                s.CreateSQLQuery("CREATE TABLE IF NOT EXISTS ZUSZSWA (ID_DOKUMENT int)").ExecuteUpdate();
        }

        private string Wykonaj(string[] pola)
        {
            if (pola[0] != "LOGIN" && zalogowany == null)
                throw new Exception("Użytkownik nie jest zalogowany");

            using (var s = factory.OpenSession())
            using (var tx = s.BeginTransaction())
            {
                string wynik;
                switch (pola[0])
                {
                    case "LOGIN":
                        wynik = Login(s, pola[1]);
                        break;
                    case "IMPORT":
                        wynik = Import(s, pola[2]);
                        break;
                    case "WERYFIKUJ":
                        wynik = Weryfikuj(s, int.Parse(pola[1]));
                        break;
                    case "WYSLIJ":
                        wynik = Wyslij(s, int.Parse(pola[1]), pola.Length > 2 ? pola[2] : string.Empty);
                        break;
                    case "AKTUALIZUJ":
                        wynik = Aktualizuj(s, int.Parse(pola[1]));
                        break;
                    default:
                        throw new Exception("Nieznane polecenie " + pola[0]);
                }

                tx.Commit();
                return wynik;
            }
        }

        private string Login(ISession s, string login)
        {
            // This stub checks only the user name and never a password. ADMINISTRATOR is accepted
            // even with no row in the user table. The host program asks for the user's password at
            // login.
            if (!string.Equals(login, "ADMINISTRATOR", StringComparison.OrdinalIgnoreCase)
                && !s.Query<Uzytkownik>().Any(u => u.Login == login && u.Status == "A"))
                throw new Exception("Nieprawidłowy identyfikator użytkownika " + login);
            zalogowany = login;
            return login;
        }

        /// <summary>
        /// Every ZUSDRA of the file: the payer found by NIP, or added; the DRA document added as a
        /// new unsent document of the payer.
        /// </summary>
        private string Import(ISession s, string file)
        {
            var doc = new XmlDocument();
            try
            {
                doc.Load(file);
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd pliku KEDU " + file + ": " + ex.Message);
            }

            // This stub reads only ZUSDRA documents. From each it takes only the NIP, name, REGON,
            // declaration id, period and amount due. Other documents in a KEDU file, such as
            // ZUSRCA, are skipped here, while the host program imports them as well.
            var dra = doc.SelectNodes("//*[local-name()='ZUSDRA']").Cast<XmlElement>().ToList();
            if (dra.Count == 0)
                throw new Exception("Brak dokumentów w pliku KEDU " + file);

            int nowi = 0;
            foreach (var d in dra)
            {
                string V(string path) => d.SelectSingleNode(path)?.InnerText ?? string.Empty;
                var nip = V("*[local-name()='II']/*[local-name()='p1']");
                var nazwa = V("*[local-name()='II']/*[local-name()='p6']");
                var idDekl = V("*[local-name()='I']/*[local-name()='p2']/*[local-name()='p1']");
                var okres = V("*[local-name()='I']/*[local-name()='p2']/*[local-name()='p2']");
                var kwota = V("*[local-name()='IX']/*[local-name()='p2']");
                if (string.IsNullOrEmpty(okres) || !DateTime.TryParseExact(okres, "yyyy-MM", CultureInfo.InvariantCulture, DateTimeStyles.None, out var okr))
                    throw new Exception("Błąd pliku KEDU " + file + ": nieprawidłowy okres '" + okres + "'");

                var ident = s.Query<PlatnIdent>().FirstOrDefault(x => x.Nip == nip && x.StatusDane == "K");
                Platnik.DB.Entities.Platnik p;
                if (ident == null)
                {
                    p = new Platnik.DB.Entities.Platnik
                    {
                        NAZWASKR = Skroc(nazwa, 31), STATUSWR = '0', STATUSPT = 'N', DATA_UTW = DateTime.Now,
                        ZKPRCHR = ' ', CECHA_PLATNIKA = ' ', STATUS_AKTYWNOSCI = 'A', STATUS_POTW_W_ZUS = ' ', STATUS_WER_AUT = ' '
                    };
                    s.Save(p);
                    s.Save(new PlatnIdent { Platnik = p, Nip = nip, Regon = V("*[local-name()='II']/*[local-name()='p2']"), Nazwaskr = Skroc(nazwa, 31), StatusDane = "K" });
                    nowi++;
                }
                else
                {
                    p = (Platnik.DB.Entities.Platnik)ident.Platnik;
                }

                var dok = new Dokument { ID_PLATNIK = p.ID, TYP = 4, OKRROZL = okr.ToString("MMyyyy"), NIP = nip, STATUSPT = 'N', STATUSWR = '0', DATA = DateTime.Now, ID_DOK_NAD = 0, RODZDOK = ' ', STATUSPTOLD = ' ' };
                s.Save(dok);
                s.Save(new ZusDra
                {
                    IdDokument = dok.ID_DOKUMENT, Platnik = p, I21Iddekls = idDekl, I22Okresdeklar = okr.ToString("MMyyyy"), Ii1Nip = nip,
                    Ix2Kwdozaplaty = string.IsNullOrEmpty(kwota) ? (double?)null : double.Parse(kwota, CultureInfo.InvariantCulture)
                });
            }

            return string.Format("Zaimportowano dokumentów: {0}, nowych płatników: {1}", dra.Count, nowi);
        }

        private static string Skroc(string t, int n)
        {
            return t.Length > n ? t.Substring(0, n) : t;
        }

        /// <summary>
        /// The payer's newest unsent set: a DRA whose NIP is not ten digits is error 101 (class 1).
        /// </summary>
        private string Weryfikuj(ISession s, int platnikId)
        {
            var z = s.Query<Zestaw>().Where(x => x.Platnik.ID == platnikId && x.Statuspt == "N").OrderByDescending(x => x.Id).FirstOrDefault();
            if (z == null)
                throw new Exception("Brak zestawu do weryfikacji");

            int bledy = 0;
            foreach (var zd in s.Query<ZestawDokum>().Where(x => x.Zestaw.Id == z.Id).ToList())
            {
                var nip = zd.Dokument.NIP ?? string.Empty;
                // This stub's verification only checks that each document's NIP is ten digits. The
                // host program's verification checks much more of each document.
                if (nip.Length != 10 || !nip.All(char.IsDigit))
                {
                    s.Save(new BladMiedzy { IdPlatnik = platnikId, IdZestaw = z.Id, Typ = "B", Numer = 101, Klasa = 1 });
                    bledy++;
                }
            }

            z.StatusKontroli = bledy == 0 ? "P" : "B";
            s.Update(z);
            return "Błędów: " + bledy;
        }

        private string Wyslij(ISession s, int zestawId, string pin)
        {
            var z = s.Get<Zestaw>(zestawId);
            if (z == null)
                throw new Exception("Brak zestawu " + zestawId);
            if (string.IsNullOrEmpty(pin))
                throw new Exception("Brak kodu PIN karty");
            if (s.Query<BladMiedzy>().Any(b => b.IdZestaw == zestawId && (b.Klasa == 1 || b.Klasa == 4)))
                throw new Exception("Zestaw zawiera błędy weryfikacji");

            // In this stub, sending only marks the set and its documents as sent and appends a
            // line to wyslane.txt. Nothing is transmitted, and the PIN is only checked for being
            // non-empty, not used with a signature card as the host program does.
            z.Statuspt = "W";
            z.DataWys = DateTime.Now;
            s.Update(z);
            foreach (var zd in s.Query<ZestawDokum>().Where(x => x.Zestaw.Id == zestawId).ToList())
            {
                zd.Dokument.STATUSPT = 'W';
                s.Update(zd.Dokument);
            }

            File.AppendAllText(Path.Combine(dir, "wyslane.txt"), zestawId + "\t" + z.Nazwa + "\t" + DateTime.Now.ToString("s") + System.Environment.NewLine);
            return "Wysłano zestaw " + z.Nazwa;
        }

        private string Aktualizuj(ISession s, int platnikId)
        {
            var p = s.Get<Platnik.DB.Entities.Platnik>(platnikId);
            if (p == null)
                throw new Exception("Brak płatnika " + platnikId);
            p.ZNACZNIK_CZASU = DateTime.Now;
            s.Update(p);
            return p.NAZWASKR;
        }
    }
}
