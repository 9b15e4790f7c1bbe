// Stand-in for InsERT nexo's Sfera API, written from the callers in 037. The company database of the
// host program: one JSON file per server and database under SFERA_DATA_DIR (default
// CommonApplicationData/InsERT/Sfera/<server>/<database>.json). A database is set up by whoever
// stands in for the nexo installation (a test: own company, operators, dictionaries, declarations);
// contractors and VAT register entries are added through Sfera's own objects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.Product;
using Newtonsoft.Json;

namespace InsERT.Moria.Sfera
{
    /// <summary>An operator of the company database with the password Sfera checks.</summary>
    public class OperatorSfery
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Nazwa { get; set; }
        public string Login { get; set; }
        public string Haslo { get; set; }
        public bool Ukryty { get; set; }
    }

    public class BazaSfery
    {
        private static readonly JsonSerializerSettings ustawienia = new JsonSerializerSettings
        {
            PreserveReferencesHandling = PreserveReferencesHandling.Objects,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            Formatting = Formatting.Indented
        };

        [JsonIgnore]
        public string Plik { get; private set; }

        /// <summary>Products installed on this database; empty means any.</summary>
        public List<ProductId> Produkty { get; set; } = new List<ProductId>();
        public List<OperatorSfery> Operatorzy { get; set; } = new List<OperatorSfery>();
        public Podmiot MojaFirma { get; set; }
        public Panstwo PanstwoDomyslne { get; set; }
        public List<Podmiot> Podmioty { get; set; } = new List<Podmiot>();
        public List<TypAdresu> TypyAdresu { get; set; } = new List<TypAdresu>();
        public TypAdresu TypAdresuGlowny { get; set; }
        public List<RodzajKontaktu> RodzajeKontaktu { get; set; } = new List<RodzajKontaktu>();
        public RodzajKontaktu RodzajKontaktuEmail { get; set; }
        public RodzajKontaktu RodzajKontaktuTelefon { get; set; }
        public List<StawkaVat> StawkiVat { get; set; } = new List<StawkaVat>();
        public List<OpisOperacjiGospodarczej> OpisyOperacji { get; set; } = new List<OpisOperacjiGospodarczej>();
        public List<TransakcjaVAT> TransakcjeVAT { get; set; } = new List<TransakcjaVAT>();
        public List<RejestrVAT> RejestryVAT { get; set; } = new List<RejestrVAT>();
        public List<KategoriaKsiegowa> KategorieKsiegowe { get; set; } = new List<KategoriaKsiegowa>();
        public List<StawkaRyczaltowa> StawkiRyczaltowe { get; set; } = new List<StawkaRyczaltowa>();
        public List<Waluta> Waluty { get; set; } = new List<Waluta>();
        public List<ZapisWEwidencjiVAT> ZapisyVAT { get; set; } = new List<ZapisWEwidencjiVAT>();
        public List<Deklaracja> Deklaracje { get; set; } = new List<Deklaracja>();

        /// <summary>Other tables of the database, which only its SQL Server reads (stubs/SqlServer).</summary>
        [JsonExtensionData]
        public IDictionary<string, Newtonsoft.Json.Linq.JToken> InneTabele { get; set; } = new Dictionary<string, Newtonsoft.Json.Linq.JToken>();

        public static string Katalog
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("SFERA_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "InsERT", "Sfera");
                }
                return dir;
            }
        }

        public static string SciezkaBazy(string serwer, string baza)
        {
            string s = string.Concat((serwer ?? string.Empty).Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_'));
            return Path.Combine(Katalog, s, baza + ".json");
        }

        public static bool Istnieje(string serwer, string baza)
        {
            return File.Exists(SciezkaBazy(serwer, baza));
        }

        /// <summary>A new, empty company database (saved by Zapisz).</summary>
        public static BazaSfery Utworz(string serwer, string baza)
        {
            return new BazaSfery { Plik = SciezkaBazy(serwer, baza) };
        }

        public static BazaSfery Otworz(string serwer, string baza)
        {
            string plik = SciezkaBazy(serwer, baza);
            if (!File.Exists(plik))
            {
                throw new InvalidOperationException($"Baza danych {baza} nie istnieje na serwerze {serwer}.");
            }
            BazaSfery b = JsonConvert.DeserializeObject<BazaSfery>(File.ReadAllText(plik), ustawienia);
            b.Plik = plik;
            return b;
        }

        public void Zapisz()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Plik));
            string tmp = Plik + ".tmp";
            File.WriteAllText(tmp, JsonConvert.SerializeObject(this, ustawienia));
            if (File.Exists(Plik))
            {
                File.Delete(Plik);
            }
            File.Move(tmp, Plik);
        }
    }
}
