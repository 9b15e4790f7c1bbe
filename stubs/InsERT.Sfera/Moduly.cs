// Stand-in for InsERT nexo's Sfera API, written from the callers in 037: the business modules and
// objects that create and save contractors and VAT register entries in the company database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using InsERT.Moria.EwidencjaVAT;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Mox.ObiektyBiznesowe
{
    /// <summary>
    /// Business objects here work over the in-memory BazaSfery reached through a Uchwyt. Zapisz
    /// first clears Bledy and runs the subclass's Sprawdz checks. Only when none fail does it call
    /// Zachowaj, which adds a new row with the next id (the highest plus one), and then
    /// Baza.Zapisz. A contractor's symbol is the row count plus one, moved up past any symbol
    /// already taken, and its first address of the main type becomes the basic address. A VAT entry
    /// in a currency other than PLN needs a positive rate, and its PLN net and VAT amounts are
    /// rounded half away from zero; gross is net plus VAT. After Dispose, Zapisz throws.
    /// </summary>
    public interface IObiektBiznesowy : IDisposable
    {
        /// <summary>Validates and saves the object; false leaves the reasons in Bledy.</summary>
        bool Zapisz();
        IEnumerable<string> Bledy { get; }
    }
}

namespace InsERT.Moria.Sfera
{
    public interface IModul<T>
    {
        IDane<T> Dane { get; }
    }
}

namespace InsERT.Moria.Klienci
{
    public interface IDanePodmiotow : IDane<Podmiot>
    {
        IQueryable<Podmiot> WszystkieFirmy();
    }

    public interface IPodmiot : IObiektBiznesowy
    {
        Podmiot Dane { get; }
        void AutoSymbol();
        AdresPodmiotu DodajAdres(TypAdresu typ);
    }

    public interface IMojaFirma
    {
        Podmiot Dane { get; }
    }

    public interface IPodmioty
    {
        IDanePodmiotow Dane { get; }
        IPodmiot Znajdz(Expression<Func<Podmiot, bool>> warunek);
        IMojaFirma ZnajdzMojaFirme();
        IPodmiot UtworzFirme();
    }

    public class DomyslneTypyAdresu
    {
        public TypAdresu Glowny { get; set; }
    }

    public interface ITypyAdresu : IModul<TypAdresu>
    {
        DomyslneTypyAdresu DaneDomyslne { get; }
    }

    public class DomyslneRodzajeKontaktu
    {
        public RodzajKontaktu Email { get; set; }
        public RodzajKontaktu Telefon { get; set; }
    }

    public interface IRodzajeKontaktu : IModul<RodzajKontaktu>
    {
        DomyslneRodzajeKontaktu DaneDomyslne { get; }
    }
}

namespace InsERT.Moria.EwidencjaVAT
{
    public interface IZapisWEwidencjiVAT : IObiektBiznesowy
    {
        ZapisWEwidencjiVAT Dane { get; }
        void UstawPodmiot(Podmiot podmiot);
        /// <summary>Adds one empty position for every VAT rate of the database.</summary>
        void UtworzPozycjeDomyslne();
    }

    public interface IZapisyWEwidencjiVAT : IModul<ZapisWEwidencjiVAT>
    {
        IZapisWEwidencjiVAT Utworz(TypEwidencjiVAT typ, bool zapisProsty);
    }

    public interface IRejestryVAT : IModul<RejestrVAT> { }

    public interface ITransakcjeVAT : IModul<TransakcjaVAT> { }
}

namespace InsERT.Moria.Slowniki
{
    public interface IStawkiVat : IModul<StawkaVat> { }

    public interface IOpisyOperacjiGospodarczych : IModul<OpisOperacjiGospodarczej> { }
}

namespace InsERT.Moria.Ksiegowosc
{
    public interface IKategorieKsiegowe : IModul<KategoriaKsiegowa> { }
}

namespace InsERT.Moria.KsiegowoscUproszczona
{
    public interface IStawkiRyczaltowe : IModul<StawkaRyczaltowa> { }
}

namespace InsERT.Moria.Waluty
{
    public interface IWaluty : IModul<Waluta> { }
}

namespace InsERT.Moria.Deklaracje
{
    public interface IDeklaracje : IModul<Deklaracja> { }
}

namespace InsERT.Moria.Sfera
{
    internal abstract class ObiektBiznesowy : IObiektBiznesowy
    {
        protected readonly Uchwyt uchwyt;
        protected readonly List<string> bledy = new List<string>();
        private bool zwolniony;

        protected ObiektBiznesowy(Uchwyt uchwyt)
        {
            this.uchwyt = uchwyt;
        }

        public IEnumerable<string> Bledy => bledy;

        public bool Zapisz()
        {
            if (zwolniony)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            bledy.Clear();
            Sprawdz();
            if (bledy.Count > 0)
            {
                return false;
            }
            Zachowaj();
            uchwyt.Baza.Zapisz();
            return true;
        }

        protected abstract void Sprawdz();

        protected abstract void Zachowaj();

        public void Dispose()
        {
            zwolniony = true;
        }
    }

    internal class PodmiotBO : ObiektBiznesowy, IPodmiot
    {
        public PodmiotBO(Uchwyt u, Podmiot dane) : base(u)
        {
            Dane = dane;
        }

        public Podmiot Dane { get; private set; }

        public void AutoSymbol()
        {
            int n = uchwyt.Baza.Podmioty.Count + 1;
            while (uchwyt.Baza.Podmioty.Any(p => p.Symbol == n.ToString()))
            {
                n++;
            }
            Dane.Symbol = n.ToString();
        }

        public AdresPodmiotu DodajAdres(TypAdresu typ)
        {
            AdresPodmiotu adres = new AdresPodmiotu { Typ = typ, Panstwo = uchwyt.Baza.PanstwoDomyslne };
            Dane.Adresy.Add(adres);
            if (Dane.AdresPodstawowy == null && typ != null && typ == uchwyt.Baza.TypAdresuGlowny)
            {
                Dane.AdresPodstawowy = adres;
            }
            return adres;
        }

        protected override void Sprawdz()
        {
            if (string.IsNullOrWhiteSpace(Dane.NazwaSkrocona))
            {
                bledy.Add("Nazwa skrócona podmiotu jest wymagana.");
            }
            else if (uchwyt.Baza.Podmioty.Any(p => p != Dane && string.Equals(p.NazwaSkrocona, Dane.NazwaSkrocona, StringComparison.OrdinalIgnoreCase)))
            {
                bledy.Add($"Podmiot o nazwie skróconej {Dane.NazwaSkrocona} już istnieje.");
            }
            if (Dane.Firma != null && string.IsNullOrWhiteSpace(Dane.Firma.Nazwa))
            {
                bledy.Add("Nazwa firmy jest wymagana.");
            }
            if (string.IsNullOrWhiteSpace(Dane.Symbol))
            {
                bledy.Add("Symbol podmiotu jest wymagany.");
            }
        }

        protected override void Zachowaj()
        {
            if (!uchwyt.Baza.Podmioty.Contains(Dane))
            {
                Dane.Id = uchwyt.NastepneId(uchwyt.Baza.Podmioty, p => p.Id);
                uchwyt.Baza.Podmioty.Add(Dane);
            }
        }
    }

    internal class MojaFirma : IMojaFirma
    {
        public Podmiot Dane { get; set; }
    }

    internal class DanePodmiotow : Dane<Podmiot>, IDanePodmiotow
    {
        public DanePodmiotow(Func<IEnumerable<Podmiot>> zrodlo) : base(zrodlo)
        {
        }

        public IQueryable<Podmiot> WszystkieFirmy()
        {
            return Wszystkie().Where(p => p.Firma != null);
        }
    }

    internal class Podmioty : IPodmioty
    {
        private readonly Uchwyt uchwyt;

        public Podmioty(Uchwyt u)
        {
            uchwyt = u;
            Dane = new DanePodmiotow(() => u.Baza.Podmioty);
        }

        public IDanePodmiotow Dane { get; private set; }

        public IPodmiot Znajdz(Expression<Func<Podmiot, bool>> warunek)
        {
            Podmiot p = Dane.Wszystkie().FirstOrDefault(warunek);
            return p == null ? null : new PodmiotBO(uchwyt, p);
        }

        public IMojaFirma ZnajdzMojaFirme()
        {
            if (uchwyt.Baza.MojaFirma == null)
            {
                throw new InvalidOperationException("W bazie nie ma danych firmy.");
            }
            return new MojaFirma { Dane = uchwyt.Baza.MojaFirma };
        }

        public IPodmiot UtworzFirme()
        {
            return new PodmiotBO(uchwyt, new Podmiot { Firma = new Firma() });
        }
    }

    internal class TypyAdresu : Modul<TypAdresu>, ITypyAdresu
    {
        private readonly Uchwyt uchwyt;

        public TypyAdresu(Uchwyt u) : base(() => u.Baza.TypyAdresu)
        {
            uchwyt = u;
        }

        public DomyslneTypyAdresu DaneDomyslne => new DomyslneTypyAdresu { Glowny = uchwyt.Baza.TypAdresuGlowny };
    }

    internal class RodzajeKontaktu : Modul<RodzajKontaktu>, IRodzajeKontaktu
    {
        private readonly Uchwyt uchwyt;

        public RodzajeKontaktu(Uchwyt u) : base(() => u.Baza.RodzajeKontaktu)
        {
            uchwyt = u;
        }

        public DomyslneRodzajeKontaktu DaneDomyslne => new DomyslneRodzajeKontaktu { Email = uchwyt.Baza.RodzajKontaktuEmail, Telefon = uchwyt.Baza.RodzajKontaktuTelefon };
    }

    internal class ZapisWEwidencjiVATBO : ObiektBiznesowy, IZapisWEwidencjiVAT
    {
        public ZapisWEwidencjiVATBO(Uchwyt u, ZapisWEwidencjiVAT dane) : base(u)
        {
            Dane = dane;
        }

        public ZapisWEwidencjiVAT Dane { get; private set; }

        public void UstawPodmiot(Podmiot podmiot)
        {
            Dane.Podmiot = podmiot;
        }

        public void UtworzPozycjeDomyslne()
        {
            foreach (StawkaVat s in uchwyt.Baza.StawkiVat)
            {
                Dane.Pozycje.Add(new PozycjaZapisuWEwidencjiVAT { Stawka = s });
            }
        }

        private bool WWalucie => Dane.Waluta != null && !string.Equals(Dane.Waluta.Symbol, "PLN", StringComparison.OrdinalIgnoreCase);

        protected override void Sprawdz()
        {
            if (string.IsNullOrWhiteSpace(Dane.NumerDokumentu))
            {
                bledy.Add("Numer dokumentu jest wymagany.");
            }
            if (Dane.DataWystawienia == default(DateTime))
            {
                bledy.Add("Data wystawienia jest wymagana.");
            }
            if (Dane.Podmiot == null)
            {
                bledy.Add("Podmiot jest wymagany.");
            }
            if (Dane.Pozycje.Any(p => p.Stawka == null))
            {
                bledy.Add("Każda pozycja musi mieć stawkę VAT.");
            }
            if (!Dane.Pozycje.Any(p => p.Niezerowa()))
            {
                bledy.Add("Zapis musi mieć co najmniej jedną niezerową pozycję.");
            }
            if (WWalucie && (Dane.DaneDodatkowe == null || Dane.DaneDodatkowe.Kurs <= decimal.Zero))
            {
                bledy.Add("Kurs waluty jest wymagany.");
            }
        }

        protected override void Zachowaj()
        {
            foreach (PozycjaZapisuWEwidencjiVAT p in Dane.Pozycje)
            {
                if (WWalucie)
                {
                    p.Netto = Math.Round(p.NettoWWalucie * Dane.DaneDodatkowe.Kurs, 2, MidpointRounding.AwayFromZero);
                    p.VAT = Math.Round(p.VATWWalucie * Dane.DaneDodatkowe.Kurs, 2, MidpointRounding.AwayFromZero);
                }
                p.Brutto = p.Netto + p.VAT;
            }
            if (!uchwyt.Baza.ZapisyVAT.Contains(Dane))
            {
                Dane.Id = uchwyt.NastepneId(uchwyt.Baza.ZapisyVAT, z => z.Id);
                uchwyt.Baza.ZapisyVAT.Add(Dane);
            }
        }
    }

    internal class ZapisyWEwidencjiVAT : Modul<ZapisWEwidencjiVAT>, IZapisyWEwidencjiVAT
    {
        private readonly Uchwyt uchwyt;

        public ZapisyWEwidencjiVAT(Uchwyt u) : base(() => u.Baza.ZapisyVAT)
        {
            uchwyt = u;
        }

        public IZapisWEwidencjiVAT Utworz(TypEwidencjiVAT typ, bool zapisProsty)
        {
            return new ZapisWEwidencjiVATBO(uchwyt, new ZapisWEwidencjiVAT { TypEwidencji = (byte)typ, ZapisProsty = zapisProsty });
        }
    }
}
