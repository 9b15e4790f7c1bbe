// Stand-in for enova's Soneta.EwidencjaVat and Soneta.Kasa (written from the product's callers):
// purchase and sales documents of the VAT register with their VAT elements, the definitions of the
// VAT obligation, payments (receivables and liabilities), payment methods, cash/bank registers and
// the settlement index over the payments.
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kasa;
using Soneta.Types;

namespace Soneta.EwidencjaVat
{
    public enum OdliczeniaVAT
    {
        Tak,
        Nie,
        Warunkowo
    }

    public enum RodzajZakupuVAT
    {
        Towary,
        Inne,
        [Caption("Środki trwałe")] SrodkiTrwale,
        [Caption("Usługi")] Uslugi,
        [Caption("Nieruchomości")] Nieruchomosci,
        Paliwa,
        [Caption("Pojazdy")] Pojazdy,
        [Caption("Import usług")] ImportUslug,
        [Caption("Wewnątrzwspólnotowe nabycie")] WNT,
        [Caption("Import towarów")] ImportTowarow,
        [Caption("Odwrotne obciążenie")] OdwrotneObciazenie,
        [Caption("Nie dotyczy")] NieDotyczy
    }

    public enum RodzajSprzedazyVAT
    {
        Towary,
        [Caption("Usługi")] Uslugi,
        [Caption("Środki trwałe")] SrodkiTrwale,
        Paliwa,
        [Caption("Nieruchomości")] Nieruchomosci,
        Eksport,
        [Caption("Wewnątrzwspólnotowa dostawa")] WDT,
        [Caption("Eksport usług")] EksportUslug,
        [Caption("Odwrotne obciążenie")] OdwrotneObciazenie,
        [Caption("Sprzedaż wysyłkowa")] SprzedazWysylkowa,
        [Caption("Dostawa poza krajem")] PozaKrajem,
        Inne,
        [Caption("Nie dotyczy")] NieDotyczy,
        [Caption("Korekta")] Korekta
    }

    public enum GrupaElementuVAT
    {
        [Caption("-")] Brak = 0,
        MPP = 1
    }

    public enum TypTytułuObowiązkuVAT
    {
        Zakup,
        Sprzedaz
    }

    public enum PowstanieObowiazkuVAT
    {
        [Caption("Data dokumentu")] DataDokumentu,
        [Caption("Data operacji")] DataOperacji,
        [Caption("Data wpływu")] DataWplywu,
        [Caption("Data zapłaty")] DataZaplaty
    }

    public class DefinicjaPowstaniaObowiazkuVAT : Row
    {
        public string Kod { get; set; } = string.Empty;
        public TypTytułuObowiązkuVAT Typ { get; set; }
        public PowstanieObowiazkuVAT PowstanieObowiazku { get; set; }
        public bool Blokada { get; set; }
    }

    /// <summary>A document of the VAT register (purchase or sale).</summary>
    public abstract class HandlowyEwidencja : DokEwidencji
    {
        protected HandlowyEwidencja(bool zakup)
        {
            NagEwidencjiVAT = zakup ? (NagEwidencjiVAT)new NagEwidencjiVATZakup(this) : new NagEwidencjiVATSprzedaz(this);
        }

        public bool AutoPlatnosci { get; set; } = true;
        public RodzajPodmiotu RodzajPodmiotu { get; set; }
        public StatusPodmiotu StatusPodmiotu { get; set; }
        public bool PodlegaVAT { get; set; } = true;
        public ProceduraVAT TypDokumentuJPK { get; set; }
        public NagEwidencjiVAT NagEwidencjiVAT { get; }

        /// <summary>For a document subject to VAT: the gross total of its VAT elements.</summary>
        public override Currency Wartosc
        {
            get
            {
                if (PodlegaVAT && NagEwidencjiVAT.Elementy.Any())
                {
                    return NagEwidencjiVAT.Elementy.Sum(e => e.Brutto.Value);
                }
                return base.Wartosc;
            }
            set => base.Wartosc = value;
        }

        internal IEnumerable<ElemEwidencjiVAT> Elementy => Query<ElemEwidencjiVAT>("EleEwidencjiVAT").Where(e => e.Dokument == this).OrderBy(e => e.Lp);
    }

    public class ZakupEwidencja : HandlowyEwidencja
    {
        public ZakupEwidencja() : base(true) { }

        protected override TypDokumentu TypDomyslny => TypDokumentu.HandZwk;
    }

    public class SprzedazEwidencja : HandlowyEwidencja
    {
        public SprzedazEwidencja() : base(false) { }

        protected override TypDokumentu TypDomyslny => TypDokumentu.Handlowy;
    }

    /// <summary>VAT header of a register document; its ID is the document's.</summary>
    public abstract class NagEwidencjiVAT
    {
        protected NagEwidencjiVAT(HandlowyEwidencja dok) { Dokument = dok; }

        public HandlowyEwidencja Dokument { get; }
        public int ID => Dokument.ID;
        public DefinicjaPowstaniaObowiazkuVAT DefinicjaPowstaniaObowiazku { get; set; }
        public IEnumerable<ElemEwidencjiVAT> Elementy => Dokument.Elementy;
    }

    public class NagEwidencjiVATZakup : NagEwidencjiVAT
    {
        internal NagEwidencjiVATZakup(HandlowyEwidencja dok) : base(dok) { }
    }

    public class NagEwidencjiVATSprzedaz : NagEwidencjiVAT
    {
        internal NagEwidencjiVATSprzedaz(HandlowyEwidencja dok) : base(dok) { }
    }

    public abstract class ElemEwidencjiVAT : Row
    {
        protected ElemEwidencjiVAT(HandlowyEwidencja dok) { Dokument = dok; }

        public HandlowyEwidencja Dokument { get; }
        public DefinicjaStawkiVat DefinicjaStawki { get; set; }
        public DefinicjaStawkiVat Stawka => DefinicjaStawki;
        public Currency Netto { get; set; }
        public Currency VAT { get; set; }
        public Currency Brutto => Netto + VAT;
        public OdliczeniaVAT Odliczenia { get; set; }
        public RodzajZakupuVAT Rodzaj { get; set; }
        public bool PodlegaPSD { get; set; }
        public bool StrukturaSprzedazyNie { get; set; }
        public GrupaElementuVAT Grupa { get; set; }
        public int Lp { get; set; }
    }

    public abstract class ElemEwidencjiVATAkcyzy : ElemEwidencjiVAT
    {
        protected ElemEwidencjiVATAkcyzy(HandlowyEwidencja dok) : base(dok) { }
    }

    public class ElemEwidencjiVATZakup : ElemEwidencjiVATAkcyzy
    {
        public ElemEwidencjiVATZakup(HandlowyEwidencja dok) : base(dok) { }
    }

    public class ElemEwidencjiVATSprzedaz : ElemEwidencjiVATAkcyzy
    {
        public ElemEwidencjiVATSprzedaz(HandlowyEwidencja dok) : base(dok) { }
    }

    public class EwidencjaVatModule
    {
        private readonly Session session;

        private EwidencjaVatModule(Session s) { session = s; }

        public static EwidencjaVatModule GetInstance(Session session) => new EwidencjaVatModule(session);

        public EleEwidencjiVATTable EleEwidencjiVATT => new EleEwidencjiVATTable(session);

        public NagEwidencjiVATTable NagEwidencjiVATT => new NagEwidencjiVATTable(session);

        public Table<DefinicjaPowstaniaObowiazkuVAT> DefinicjePOVAT => new Table<DefinicjaPowstaniaObowiazkuVAT>(session, "DefinicjePOVAT");

        public class EleEwidencjiVATTable : Table<ElemEwidencjiVAT>
        {
            internal EleEwidencjiVATTable(Session s) : base(s, "EleEwidencjiVAT") { }

            public Key<string> WgNumerDokumentu => new Key<string>(this, e => e.Dokument.NumerDokumentu);
        }

        /// <summary>The VAT headers of the register's documents.</summary>
        public class NagEwidencjiVATTable
        {
            private readonly Session session;

            internal NagEwidencjiVATTable(Session s) { session = s; }

            private IEnumerable<NagEwidencjiVAT> All => CoreModule.GetInstance(session).DokEwidencja.OfType<HandlowyEwidencja>().Select(d => d.NagEwidencjiVAT);

            public NagEwidencjiVAT this[int id] => All.FirstOrDefault(n => n.ID == id);

            public ByNumer WgNumerDokumentu => new ByNumer(this);

            public class ByNumer
            {
                private readonly NagEwidencjiVATTable t;

                internal ByNumer(NagEwidencjiVATTable t) { this.t = t; }

                public List<NagEwidencjiVAT> this[string numer] => t.All.Where(n => n.Dokument.NumerDokumentu == numer).ToList();
            }
        }
    }
}

namespace Soneta.Kasa
{
    public enum KierunekPlatnosci
    {
        Debet,
        Kredyt
    }

    public enum TypRozrachunku
    {
        Naleznosc,
        Zobowiazanie
    }

    public enum StanRozliczenia
    {
        Nierozliczony,
        [Caption("Częściowo rozliczony")] CzesciowoRozliczony,
        Rozliczony
    }

    public class SposobZaplaty : Row
    {
        public string Nazwa { get; set; } = string.Empty;
        public bool Blokada { get; set; }
    }

    public class EwidencjaSP : Row
    {
        public string Nazwa { get; set; } = string.Empty;
        public bool Blokada { get; set; }
        public bool Domyslny { get; set; }
        public SposobZaplaty SposobZaplaty { get; set; }
    }

    /// <summary>A payment of a document: a receivable or a liability.</summary>
    public abstract class Platnosc : Row
    {
        private Currency kwota;

        protected Platnosc(DokEwidencji dok) { Dokument = dok; }

        public DokEwidencji Dokument { get; }
        public abstract KierunekPlatnosci Kierunek { get; }
        public SposobZaplaty SposobZaplaty { get; set; }
        public EwidencjaSP EwidencjaSP { get; set; }
        public int TerminDni { get; set; }
        public Date Termin { get; set; }

        /// <summary>Setting the amount leaves the whole of it to settle.</summary>
        public Currency Kwota
        {
            get => kwota;
            set
            {
                kwota = value;
                DoRozliczenia = value;
            }
        }

        public Currency DoRozliczenia { get; set; }

        public StanRozliczenia StanRozliczenia =>
            DoRozliczenia.Value == 0 ? StanRozliczenia.Rozliczony
            : DoRozliczenia.Value == Kwota.Value ? StanRozliczenia.Nierozliczony : StanRozliczenia.CzesciowoRozliczony;
    }

    public class Naleznosc : Platnosc
    {
        public Naleznosc(DokEwidencji dok) : base(dok) { }
        public override KierunekPlatnosci Kierunek => KierunekPlatnosci.Kredyt;
    }

    public class Zobowiazanie : Platnosc
    {
        public Zobowiazanie(DokEwidencji dok) : base(dok) { }
        public override KierunekPlatnosci Kierunek => KierunekPlatnosci.Debet;
    }

    /// <summary>Settlement index entry of one payment (same ID as the payment).</summary>
    public class RozrachunekIdx : Row
    {
        internal RozrachunekIdx(Platnosc p)
        {
            Platnosc = p;
            ID = p.ID;
        }

        internal Platnosc Platnosc { get; }
        public Platnosc Dokument => Platnosc;
        public TypRozrachunku Typ => Platnosc is Naleznosc ? TypRozrachunku.Naleznosc : TypRozrachunku.Zobowiazanie;
        public Date Data => Platnosc.Dokument.DataDokumentu;
        public string Numer => Platnosc.Dokument.NumerDokumentu;
        public IPodmiot Podmiot => Platnosc.Dokument.Podmiot;
        public Currency Kwota => Platnosc.Kwota;
        public Currency DoRozliczenia => Platnosc.DoRozliczenia;
        public Date Termin => Platnosc.Termin;
    }

    public class KasaModule
    {
        private readonly Session session;

        private KasaModule(Session s) { session = s; }

        public static KasaModule GetInstance(Session session) => new KasaModule(session);

        public Table<Platnosc> Platnosci => new Table<Platnosc>(session, "Platnosci");

        public Table<SposobZaplaty> SposobyZaplaty => new Table<SposobZaplaty>(session, "SposobyZaplaty");

        public Table<EwidencjaSP> EwidencjeSP => new Table<EwidencjaSP>(session, "EwidencjeSP");

        public RozrachunkiIdxTable RozrachunkiIdx => new RozrachunkiIdxTable(session);

        /// <summary>The settlement index built over the payments.</summary>
        public class RozrachunkiIdxTable
        {
            private readonly Session session;

            internal RozrachunkiIdxTable(Session s) { session = s; }

            private IEnumerable<RozrachunekIdx> All => KasaModule.GetInstance(session).Platnosci.Select(p => new RozrachunekIdx(p));

            public RozrachunekIdx this[int id] => All.FirstOrDefault(r => r.ID == id);

            public ByDokument WgDokument => new ByDokument(this);

            public class ByDokument
            {
                private readonly RozrachunkiIdxTable t;

                internal ByDokument(RozrachunkiIdxTable t) { this.t = t; }

                public SubTable<RozrachunekIdx> this[RowCondition condition] => new SubTable<RozrachunekIdx>(t.All.Where(condition.Check));
            }
        }
    }
}
