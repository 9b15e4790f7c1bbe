// Stand-in for enova's Soneta.Deklaracje (VAT, PIT, ZUS) and Soneta.Kadry (written from the
// product's callers): declarations kept as rows with their fields by block and name, as the
// callers enter them; the staff with the owners and their history records.
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Types;

namespace Soneta.Deklaracje
{
    public enum TypDeklaracji
    {
        VAT7,
        CIT,
        PIT4,
        DRA,
        PIT5,
        PIT5L,
        Inna
    }

    public class NumerDeklaracji
    {
        public string NumerPelny { get; set; } = string.Empty;
        public override string ToString() => NumerPelny;
    }

    /// <summary>A declaration; its fields are kept by block and field name.</summary>
    public class Deklaracja : Row
    {
        private readonly Dictionary<string, object> pola = new Dictionary<string, object>();

        public Deklaracja(TypDeklaracji typ) { Typ = typ; }

        public TypDeklaracji Typ { get; }
        public string Symbol { get; set; } = string.Empty;
        public NumerDeklaracji Numer { get; } = new NumerDeklaracji();
        public YearMonth RokMiesiac { get; set; }
        public int Rok => RokMiesiac.Year;
        public Date Data { get; set; }
        public Date DataRozliczenia { get; set; }
        public bool Zatwierdzona { get; set; }
        public Currency Wartosc { get; set; }
        public string UrządSkarbowy { get; set; } = string.Empty;

        /// <summary>The field's value, or null when it was never set.</summary>
        public object GetWartoscPola(string blok, string pole)
        {
            return pola.TryGetValue(blok + "." + pole, out var v) ? v : null;
        }

        public void SetWartoscPola(string blok, string pole, object wartosc)
        {
            pola[blok + "." + pole] = wartosc;
        }
    }

    public class DeklaracjeConfig
    {
    }

    public class DeklaracjeModule
    {
        private readonly Session session;

        private DeklaracjeModule(Session s) { session = s; }

        public static DeklaracjeModule GetInstance(Session session) => new DeklaracjeModule(session);

        public DeklaracjeConfig Config => session.Database.GetConfig<DeklaracjeConfig>("Deklaracje");

        public Table<Deklaracja> Deklaracje => new Table<Deklaracja>(session, "Deklaracje");
    }
}

namespace Soneta.Deklaracje.VAT
{
    public class VAT7 : Deklaracja
    {
        public VAT7() : base(TypDeklaracji.VAT7) { }

        public decimal DoPrzeniesienia { get; set; }
        public decimal NaKonto { get; set; }
        public decimal DoZaplaty { get; set; }
    }
}

namespace Soneta.Deklaracje.PIT
{
    public class PIT4 : Deklaracja
    {
        public PIT4() : base(TypDeklaracji.PIT4) { }
    }

    public class PIT5 : Deklaracja
    {
        public PIT5() : this(false) { }

        /// <summary>liniowy: the PIT-5L form.</summary>
        public PIT5(bool liniowy) : base(liniowy ? TypDeklaracji.PIT5L : TypDeklaracji.PIT5) { }

        public Pracownik Wlasciciel { get; set; }
        public decimal DoZaplaty { get; set; }
    }
}

namespace Soneta.Deklaracje.ZUS
{
    public class DRA : Deklaracja
    {
        public DRA() : base(TypDeklaracji.DRA) { }

        public string Ident { get; set; } = string.Empty;
        public Currency Społeczne { get; set; }
        public Currency Zdrowotne { get; set; }
        public Currency FEP { get; set; }
        public IPodmiot Podmiot { get; set; }
        public Pracownik Właściciel { get; set; }

        /// <summary>The owner's history record valid on the declaration's date, or null.</summary>
        public PracHistoria GetWłaściciel()
        {
            return Właściciel?[Data];
        }
    }
}

namespace Soneta.Kadry
{
    public enum TypPracownika
    {
        Etatowy,
        Firma,
        Wlasc,
        Zleceniobiorca
    }

    public class Dokument
    {
        public string SeriaNumer { get; set; } = string.Empty;
    }

    public class Urodzony
    {
        public string Miejsce { get; set; } = string.Empty;
    }

    public class Obywatelstwo
    {
        public string Nazwa { get; set; } = string.Empty;
    }

    public class Podatki
    {
        public Soneta.CRM.UrzadSkarbowy UrzadSkarbowy { get; set; }
    }

    /// <summary>An employee's data valid from a date on.</summary>
    public class PracHistoria
    {
        public Date Od { get; set; }
        public string ImieDrugie { get; set; } = string.Empty;
        public string ImieOjca { get; set; } = string.Empty;
        public string NazwiskoRodoweMatki { get; set; } = string.Empty;
        public string NIP { get; set; } = string.Empty;
        public string PESEL { get; set; } = string.Empty;
        public Dokument Dokument { get; } = new Dokument();
        public Urodzony Urodzony { get; } = new Urodzony();
        public Obywatelstwo Obywatelstwo { get; } = new Obywatelstwo();
        public Podatki Podatki { get; } = new Podatki();
        public Adres AdresZameldowania { get; } = new Adres();
    }

    public class Historia
    {
        private readonly List<PracHistoria> records = new List<PracHistoria>();

        public void Add(PracHistoria h) { records.Add(h); }

        /// <summary>The latest record that starts on or before the date; null when none does.</summary>
        public PracHistoria this[Date date] => records.Where(r => r.Od <= date).OrderBy(r => r.Od).LastOrDefault();
    }

    public class NumerRachunku
    {
        public string Numer { get; set; } = string.Empty;
    }

    public class Rachunek
    {
        public NumerRachunku Numer { get; } = new NumerRachunku();
    }

    public class RachunekPracownika
    {
        public Rachunek Rachunek { get; } = new Rachunek();
    }

    public class Pracownik : Row
    {
        public TypPracownika Typ { get; set; }
        public string Imie { get; set; } = string.Empty;
        public string Nazwisko { get; set; } = string.Empty;
        public Historia Historia { get; } = new Historia();
        public RachunekPracownika DomyslnyRachunek { get; set; }

        public PracHistoria this[Date date] => Historia[date];
    }

    public class KadryModule
    {
        private readonly Session session;

        private KadryModule(Session s) { session = s; }

        public static KadryModule GetInstance(Session session) => new KadryModule(session);

        public PracownicyTable Pracownicy => new PracownicyTable(session);

        public class PracownicyTable : Table<Pracownik>
        {
            internal PracownicyTable(Session s) : base(s, "Pracownicy") { }

            /// <summary>The owners (types Firma and Wlasc).</summary>
            public IEnumerable<Pracownik> WgWlasciciel => All.Where(p => p.Typ == TypPracownika.Firma || p.Typ == TypPracownika.Wlasc);
        }
    }
}
