// Stand-in for enova's Soneta.Core and Soneta.CRM (written from the product's callers): company
// configuration, document definitions, VAT rate definitions, VAT procedures, the register of
// documents and the contractors.
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.CRM;
using Soneta.Kasa;
using Soneta.Types;

namespace Soneta.Core
{
    public enum TypDokumentu
    {
        Handlowy,
        HandZwk,
        Inny
    }

    public enum RodzajPodmiotu
    {
        Krajowy,
        Eksportowy,
        [Caption("Eksportowy podróżny")] EksportowyPodróżny,
        Unijny,
        [Caption("Unijny trójstronny")] UnijnyTrójstronny,
        [Caption("Bez VAT")] BezVAT
    }

    public enum StatusPodmiotu
    {
        [Caption("Podmiot gospodarczy")] PodmiotGospodarczy,
        Finalny
    }

    public enum TypProceduryVAT
    {
        Inna,
        [Caption("Import towarów")] ImportTowarow,
        [Caption("Sprzedaż eksportowa")] SprzedażEksportowa,
        [Caption("Zakup eksportowy")] ZakupEksportowy,
        [Caption("Sprzedaż krajowa")] SprzedażKrajowa,
        [Caption("Zakup krajowy")] ZakupKrajowy
    }

    /// <summary>A party of a document (contractor, office, ...).</summary>
    public interface IPodmiot
    {
        int ID { get; }
        string Kod { get; }
        string Nazwa { get; }
        string NIP { get; }
    }

    public class Adres
    {
        public string KodPocztowyS { get; set; } = string.Empty;
        public string Miejscowosc { get; set; } = string.Empty;
        public string Ulica { get; set; } = string.Empty;
        public string NrDomu { get; set; } = string.Empty;
        public string NrLokalu { get; set; } = string.Empty;
        public string Gmina { get; set; } = string.Empty;
        public string Poczta { get; set; } = string.Empty;
        public string Kraj { get; set; } = string.Empty;
        public string Powiat { get; set; } = string.Empty;
        public string Wojewodztwo { get; set; } = string.Empty;
        public string Telefon { get; set; } = string.Empty;
    }

    public class Kontakt
    {
        public string TelefonKomórkowy { get; set; } = string.Empty;
        public string TelefonKomorkowy { get => TelefonKomórkowy; set => TelefonKomórkowy = value; }
        public string EMAIL { get; set; } = string.Empty;
    }

    public class Pieczatka
    {
        public string Nazwa { get; set; } = string.Empty;
        public string NIP { get; set; } = string.Empty;
    }

    public class DaneEwidencyjne
    {
        public bool OsobaFizyczna { get; set; }
    }

    public class FirmaConfig
    {
        public Pieczatka Pieczątka { get; } = new Pieczatka();
        public Adres AdresSiedziby { get; } = new Adres();
        public Kontakt Kontakt { get; } = new Kontakt();
        public DaneEwidencyjne DaneEwidencyjne { get; } = new DaneEwidencyjne();
    }

    public class CoreConfig
    {
        internal CoreConfig(Database db) { Firma = db.GetConfig<FirmaConfig>("Core.Firma"); }

        public FirmaConfig Firma { get; }
    }

    public class DefinicjaDokumentu : Row
    {
        public string Symbol { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
        public TypDokumentu Typ { get; set; }
        public bool Domyslna { get; set; }
    }

    public class StawkaProcentowa
    {
        /// <summary>The rate as a fraction (0.23 for 23%).</summary>
        public decimal Procent { get; set; }
    }

    public class DefinicjaStawkiVat : Row
    {
        public string Kod { get; set; } = string.Empty;
        public StawkaProcentowa Stawka { get; } = new StawkaProcentowa();
        public bool Zablokowane { get; set; }
    }

    public class ProceduraVAT : Row
    {
        public string Symbol { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
        public TypProceduryVAT Typ { get; set; }
    }

    public class RelProceduraVAT : Row
    {
        public RelProceduraVAT(DokEwidencji dok) { Dokument = dok; }

        public DokEwidencji Dokument { get; }
        public ProceduraVAT Procedura { get; set; }
    }

    public class NumerDokumentu
    {
        public string NumerPelny { get; set; } = string.Empty;
        public string Pelny => NumerPelny;
        public override string ToString() => NumerPelny;
    }

    /// <summary>A document of the register of documents.</summary>
    public class DokEwidencji : Row
    {
        public DefinicjaDokumentu Definicja { get; set; }
        public Date DataWplywu { get; set; }
        public Date DataEwidencji { get; set; }
        public Date DataDokumentu { get; set; }
        public Date DataOperacji { get; set; }
        public Date DataZaewidencjonowania { get; set; }
        public string NumerDokumentu { get; set; } = string.Empty;
        public string NumerDodatkowy { get; set; } = string.Empty;
        public string Opis { get; set; } = string.Empty;
        public IPodmiot Podmiot { get; set; }
        public NumerDokumentu Numer { get; } = new NumerDokumentu();
        public DokEwidencji KorektaDo { get; set; }

        protected virtual TypDokumentu TypDomyslny => TypDokumentu.Inny;

        public TypDokumentu Typ => Definicja != null ? Definicja.Typ : TypDomyslny;

        private Currency wartosc;

        public virtual Currency Wartosc
        {
            get => wartosc;
            set => wartosc = value;
        }

        /// <summary>Payments of the document.</summary>
        public IEnumerable<Platnosc> Platnosci => Query<Platnosc>("Platnosci").Where(p => p.Dokument == this);

        /// <summary>Gives the number from the definition when the caller set none: SYMBOL/n/yyyy.</summary>
        protected internal override void OnSave()
        {
            if (!string.IsNullOrEmpty(Numer.NumerPelny)) return;
            var symbol = Definicja != null ? Definicja.Symbol : "EW";
            var year = DataEwidencji.Year > 1 ? DataEwidencji.Year : DataDokumentu.Year;
            var n = Query<DokEwidencji>("DokEwidencja").Count(d => d.Definicja == Definicja
                && (d.DataEwidencji.Year > 1 ? d.DataEwidencji.Year : d.DataDokumentu.Year) == year && d.ID <= ID);
            Numer.NumerPelny = string.Format("{0}/{1}/{2:0000}", symbol, n, year);
        }
    }

    public class CoreModule
    {
        private readonly Session session;

        private CoreModule(Session s) { session = s; }

        public static CoreModule GetInstance(Session session) => new CoreModule(session);

        public CoreConfig Config => new CoreConfig(session.Database);

        public DokEwidencjaTable DokEwidencja => new DokEwidencjaTable(session);

        public DefDokumentowTable DefDokumentow => new DefDokumentowTable(session);

        public Table<RelProceduraVAT> RelProceduryVAT => new Table<RelProceduraVAT>(session, "RelProceduryVAT");

        public Table<ProceduraVAT> ProceduryVAT => new Table<ProceduraVAT>(session, "ProceduryVAT");

        public DefStawekVatTable DefStawekVat => new DefStawekVatTable(session);

        public class DokEwidencjaTable : Table<DokEwidencji>
        {
            internal DokEwidencjaTable(Session s) : base(s, "DokEwidencja") { }

            public Key<string> WgNumeruDokumentu => new Key<string>(this, d => d.NumerDokumentu);
            public Key<TypDokumentu> WgTyp => new Key<TypDokumentu>(this, d => d.Typ);
            public Key<Date> WgData => new Key<Date>(this, d => d.DataDokumentu);
        }

        public class DefDokumentowTable : Table<DefinicjaDokumentu>
        {
            internal DefDokumentowTable(Session s) : base(s, "DefDokumentow") { }

            public UniqueKey<string> WgSymbolu => new UniqueKey<string>(this, d => d.Symbol);
            public Key<TypDokumentu> WgTypu => new Key<TypDokumentu>(this, d => d.Typ);
        }

        public class DefStawekVatTable : Table<DefinicjaStawkiVat>
        {
            internal DefStawekVatTable(Session s) : base(s, "DefStawekVat") { }

            public UniqueKey<string> WgKodu => new UniqueKey<string>(this, d => d.Kod);
        }
    }
}

namespace Soneta.CRM
{
    using Soneta.Core;

    public class Kontrahent : Row, IPodmiot
    {
        public string Kod { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
        public string NIP { get; set; } = string.Empty;
        public string PESEL { get; set; } = string.Empty;
        public string EMAIL { get; set; } = string.Empty;
        public Adres Adres { get; } = new Adres();
        public Kontakt Kontakt { get; } = new Kontakt();
        public RodzajPodmiotu RodzajPodmiotu { get; set; }
        public RodzajPodmiotu RodzajPodmiotuZakup { get; set; }
    }

    public class UrzadSkarbowy
    {
        public string Kod { get; set; } = string.Empty;
        public string Nazwa { get; set; } = string.Empty;
    }

    public class Urzedy
    {
        /// <summary>The company's tax office; null when none is set.</summary>
        public UrzadSkarbowy UrządSkarbowy { get; set; }
    }

    public class CRMConfig
    {
        internal CRMConfig(Database db) { Urzędy = db.GetConfig<Urzedy>("CRM.Urzedy"); }

        public Urzedy Urzędy { get; }
    }

    public class CRMModule
    {
        private readonly Session session;

        private CRMModule(Session s) { session = s; }

        public static CRMModule GetInstance(Session session) => new CRMModule(session);

        public CRMConfig Config => new CRMConfig(session.Database);

        public KontrahenciTable Kontrahenci => new KontrahenciTable(session);

        public class KontrahenciTable : Table<Kontrahent>
        {
            internal KontrahenciTable(Session s) : base(s, "Kontrahenci") { }

            public UniqueKey<string> WgKodu => new UniqueKey<string>(this, k => k.Kod);

            /// <summary>NIPs compare without dashes and spaces.</summary>
            public Key<string> WgNIP => new Key<string>(this, k => Norm(k.NIP), Norm);

            internal static string Norm(string nip) => (nip ?? string.Empty).Replace("-", "").Replace(" ", "");
        }
    }

    public static class StaticsCRMModule
    {
        public static CRMModule GetCRM(this Session session) => CRMModule.GetInstance(session);
    }
}
