// Stand-in for InsERT nexo's Sfera API, written from the callers in 037: connecting to a company
// database, logging an operator in, and handing out the business modules.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using InsERT.Moria.Deklaracje;
using InsERT.Moria.EwidencjaVAT;
using InsERT.Moria.Klienci;
using InsERT.Moria.Ksiegowosc;
using InsERT.Moria.KsiegowoscUproszczona;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Slowniki;
using InsERT.Moria.Waluty;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Product;

namespace InsERT.Moria.Sfera
{
    /// <summary>
    /// MenedzerPolaczen.Polacz opens a BazaSfery and refuses it only when the database lists
    /// products and the requested one is not among them. The Uchwyt it returns builds a new module
    /// object on each PodajObiektTypu call, which needs a successful ZalogujOperatora first and
    /// throws for an unregistered type or after Dispose. Login finds a non-hidden operator by
    /// case-insensitive login and compares passwords with null taken as empty. Dane&lt;T&gt; copies
    /// its source into a list on each Wszystkie call, so a query sees a snapshot. NastepneId gives
    /// the highest id plus one, or 1 for an empty list.
    /// </summary>
    public class DanePolaczenia
    {
        public string Serwer { get; private set; }
        public string Baza { get; private set; }
        public bool AutentykacjaWindows { get; private set; }
        public string Uzytkownik { get; private set; }
        public string Haslo { get; private set; }

        public static DanePolaczenia Jawne(string serwer, string baza, bool autentykacjaWindows)
        {
            return new DanePolaczenia { Serwer = serwer, Baza = baza, AutentykacjaWindows = autentykacjaWindows };
        }

        public static DanePolaczenia Jawne(string serwer, string baza, bool autentykacjaWindows, string uzytkownik, string haslo)
        {
            return new DanePolaczenia { Serwer = serwer, Baza = baza, AutentykacjaWindows = autentykacjaWindows, Uzytkownik = uzytkownik, Haslo = haslo };
        }
    }

    public class MenedzerPolaczen
    {
        /// <summary>Opens the company database; refuses a database that does not exist or lacks the product.</summary>
        public Uchwyt Polacz(DanePolaczenia dane, ProductId produkt)
        {
            BazaSfery baza = BazaSfery.Otworz(dane.Serwer, dane.Baza);
            if (baza.Produkty.Count > 0 && !baza.Produkty.Contains(produkt))
            {
                throw new InvalidOperationException($"Produkt {produkt} nie jest zainstalowany w bazie {dane.Baza}.");
            }
            return new Uchwyt(dane, produkt, baza);
        }
    }

    public class Uchwyt : IDisposable
    {
        private readonly DanePolaczenia dane;
        private readonly Dictionary<Type, Func<object>> moduly;
        private OperatorSfery zalogowany;
        private bool zamkniety;

        internal BazaSfery Baza { get; private set; }

        public ProductId Produkt { get; private set; }

        internal Uchwyt(DanePolaczenia dane, ProductId produkt, BazaSfery baza)
        {
            this.dane = dane;
            Produkt = produkt;
            Baza = baza;
            moduly = new Dictionary<Type, Func<object>>
            {
                { typeof(IPodmioty), () => new Podmioty(this) },
                { typeof(ITypyAdresu), () => new TypyAdresu(this) },
                { typeof(IRodzajeKontaktu), () => new RodzajeKontaktu(this) },
                { typeof(IZapisyWEwidencjiVAT), () => new ZapisyWEwidencjiVAT(this) },
                { typeof(IRejestryVAT), () => new RejestryVATModul(this) },
                { typeof(ITransakcjeVAT), () => new TransakcjeVATModul(this) },
                { typeof(IStawkiVat), () => new StawkiVatModul(this) },
                { typeof(IOpisyOperacjiGospodarczych), () => new OpisyOperacjiModul(this) },
                { typeof(IKategorieKsiegowe), () => new KategorieKsiegoweModul(this) },
                { typeof(IStawkiRyczaltowe), () => new StawkiRyczaltoweModul(this) },
                { typeof(IWaluty), () => new WalutyModul(this) },
                { typeof(IDeklaracje), () => new DeklaracjeModul(this) },
            };
        }

        /// <summary>A connection to the company's SQL database (not opened).</summary>
        public SqlConnection PodajPolaczenie()
        {
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder
            {
                DataSource = dane.Serwer,
                InitialCatalog = dane.Baza,
                IntegratedSecurity = dane.AutentykacjaWindows
            };
            if (!dane.AutentykacjaWindows)
            {
                csb.UserID = dane.Uzytkownik ?? string.Empty;
                csb.Password = dane.Haslo ?? string.Empty;
            }
            return new SqlConnection(csb.ConnectionString);
        }

        private OperatorSfery ZnajdzOperatora(string login)
        {
            return Baza.Operatorzy.FirstOrDefault(o => !o.Ukryty && string.Equals(o.Login, login, StringComparison.OrdinalIgnoreCase));
        }

        public bool SprawdzHaslo(string login, string haslo)
        {
            SprawdzOtwarty();
            OperatorSfery o = ZnajdzOperatora(login);
            return o != null && (o.Haslo ?? string.Empty) == (haslo ?? string.Empty);
        }

        public bool ZalogujOperatora(string login, string haslo)
        {
            if (!SprawdzHaslo(login, haslo))
            {
                return false;
            }
            zalogowany = ZnajdzOperatora(login);
            return true;
        }

        public T PodajObiektTypu<T>()
        {
            SprawdzOtwarty();
            if (zalogowany == null)
            {
                throw new InvalidOperationException("Operator nie jest zalogowany.");
            }
            if (!moduly.TryGetValue(typeof(T), out Func<object> f))
            {
                throw new NotSupportedException($"Sfera nie udostępnia obiektu typu {typeof(T).Name}.");
            }
            return (T)f();
        }

        /// <summary>The validation messages of a business object (after its last Zapisz).</summary>
        public IList<string> PobierzKomunikatyBledow(IObiektBiznesowy obiekt)
        {
            return obiekt.Bledy.ToList();
        }

        internal int NastepneId<T>(IEnumerable<T> lista, Func<T, int> id)
        {
            return lista.Any() ? lista.Max(id) + 1 : 1;
        }

        private void SprawdzOtwarty()
        {
            if (zamkniety)
            {
                throw new ObjectDisposedException(nameof(Uchwyt));
            }
        }

        public void Dispose()
        {
            zalogowany = null;
            zamkniety = true;
        }
    }

    public static class UchwytRozszerzenia
    {
        public static IPodmioty Podmioty(this Uchwyt u) => u.PodajObiektTypu<IPodmioty>();
        public static ITypyAdresu TypyAdresu(this Uchwyt u) => u.PodajObiektTypu<ITypyAdresu>();
        public static IRodzajeKontaktu RodzajeKontaktu(this Uchwyt u) => u.PodajObiektTypu<IRodzajeKontaktu>();
        public static IZapisyWEwidencjiVAT ZapisyWEwidencjiVAT(this Uchwyt u) => u.PodajObiektTypu<IZapisyWEwidencjiVAT>();
        public static IRejestryVAT RejestryVAT(this Uchwyt u) => u.PodajObiektTypu<IRejestryVAT>();
        public static ITransakcjeVAT TransakcjeVAT(this Uchwyt u) => u.PodajObiektTypu<ITransakcjeVAT>();
        public static IStawkiVat StawkiVat(this Uchwyt u) => u.PodajObiektTypu<IStawkiVat>();
        public static IKategorieKsiegowe KategorieKsiegowe(this Uchwyt u) => u.PodajObiektTypu<IKategorieKsiegowe>();
        public static IStawkiRyczaltowe StawkiRyczaltowe(this Uchwyt u) => u.PodajObiektTypu<IStawkiRyczaltowe>();
        public static IDeklaracje Deklaracje(this Uchwyt u) => u.PodajObiektTypu<IDeklaracje>();
    }

    public static class DaneExtensions
    {
        /// <summary>The first row matching the condition, or null.</summary>
        public static T Pierwszy<T>(this IDane<T> dane, Expression<Func<T, bool>> warunek) where T : class
        {
            return dane.Wszystkie().FirstOrDefault(warunek);
        }
    }

    public static class Rozszerzenia
    {
        /// <summary>The validation messages of a business object, one a line.</summary>
        public static string WypiszBledy(this IObiektBiznesowy obiekt)
        {
            return string.Join(Environment.NewLine, obiekt.Bledy);
        }
    }

    /// <summary>The rows of one kind in the company database.</summary>
    public interface IDane<T>
    {
        IQueryable<T> Wszystkie();
        IQueryable<T> Wszystkie(Expression<Func<T, bool>> warunek);
    }

    public class Dane<T> : IDane<T>
    {
        private readonly Func<IEnumerable<T>> zrodlo;

        public Dane(Func<IEnumerable<T>> zrodlo)
        {
            this.zrodlo = zrodlo;
        }

        public IQueryable<T> Wszystkie()
        {
            return zrodlo().ToList().AsQueryable();
        }

        public IQueryable<T> Wszystkie(Expression<Func<T, bool>> warunek)
        {
            return Wszystkie().Where(warunek);
        }
    }

    /// <summary>A dictionary module of Sfera: its rows and nothing more.</summary>
    public class Modul<T> : IModul<T>
    {
        public Modul(Func<IEnumerable<T>> zrodlo)
        {
            Dane = new Dane<T>(zrodlo);
        }

        public IDane<T> Dane { get; private set; }
    }

    internal class RejestryVATModul : Modul<RejestrVAT>, IRejestryVAT { public RejestryVATModul(Uchwyt u) : base(() => u.Baza.RejestryVAT) { } }
    internal class TransakcjeVATModul : Modul<TransakcjaVAT>, ITransakcjeVAT { public TransakcjeVATModul(Uchwyt u) : base(() => u.Baza.TransakcjeVAT) { } }
    internal class StawkiVatModul : Modul<StawkaVat>, IStawkiVat { public StawkiVatModul(Uchwyt u) : base(() => u.Baza.StawkiVat) { } }
    internal class OpisyOperacjiModul : Modul<OpisOperacjiGospodarczej>, IOpisyOperacjiGospodarczych { public OpisyOperacjiModul(Uchwyt u) : base(() => u.Baza.OpisyOperacji) { } }
    internal class KategorieKsiegoweModul : Modul<KategoriaKsiegowa>, IKategorieKsiegowe { public KategorieKsiegoweModul(Uchwyt u) : base(() => u.Baza.KategorieKsiegowe) { } }
    internal class StawkiRyczaltoweModul : Modul<StawkaRyczaltowa>, IStawkiRyczaltowe { public StawkiRyczaltoweModul(Uchwyt u) : base(() => u.Baza.StawkiRyczaltowe) { } }
    internal class WalutyModul : Modul<Waluta>, IWaluty { public WalutyModul(Uchwyt u) : base(() => u.Baza.Waluty) { } }
    internal class DeklaracjeModul : Modul<Deklaracja>, IDeklaracje { public DeklaracjeModul(Uchwyt u) : base(() => u.Baza.Deklaracje) { } }

}
