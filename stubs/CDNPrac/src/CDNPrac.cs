// Stand-in for the CDNPrac interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNPrac
{
    public interface IPracownik
    {
        dynamic Historia { get; set; }
        dynamic Umowy { get; set; }
        dynamic Nieobecnosci { get; set; }
    }
    public interface Pracownik : IPracownik { }

    [ProgId("CDN.Pracownicy")]
    public partial class PracownikClass : ObiektSesji, Pracownik
    {
        public static readonly string Tabela = "CDN.Pracidx";
        protected override string Klucz => "PRI_PraId";
        /// <summary>Callers find an employee by the object's PRA_ columns: those of CDN.Pracidx are PRI_.</summary>
        public static string Filtr(string where) => System.Text.RegularExpressions.Regex.Replace(where, @"\bPRA_", "PRI_", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        public dynamic Historia { get => Dzieci(typeof(global::CDNPrac.HistoriaClass), "CDN.PracEtaty", "PRE_PraId"); set { } }
        public dynamic Umowy { get => Dzieci(typeof(global::CDNPrac.UmowaClass), "CDN.Umowy", "UMW_PraID"); set { } }
        public dynamic Nieobecnosci { get => Dzieci(typeof(global::CDNPrac.NieobecnoscClass), "CDN.PracNieobec", "PNB_PraId"); set { } }
    }

    public interface IHistoria
    {
        dynamic Adres { get; set; }
        dynamic Nazwisko { get; set; }
        dynamic Imie1 { get; set; }
        dynamic Imie2 { get; set; }
        dynamic ImieMatki { get; set; }
        dynamic ImieOjca { get; set; }
        dynamic NazwRodoweM { get; set; }
        dynamic DowOsobisty { get; set; }
        dynamic RachunekNr { get; set; }
        dynamic MiejsceUr { get; set; }
        dynamic Obywatelstwo { get; set; }
        dynamic NipE { get; set; }
        dynamic Pesel { get; set; }
        dynamic Etat { get; set; }
        dynamic Zatrudnienie { get; set; }
    }
    public interface Historia : IHistoria { }

    [ProgId("CDN.PracownicyHistoria")]
    public partial class HistoriaClass : ObiektSesji, Historia, CDNHeal.IAdres
    {
        public static readonly string Tabela = "CDN.PracEtaty";
        protected override string Klucz => "PRE_PreId";
        public dynamic Adres { get => Get("PRE_Adres"); set => Set("PRE_Adres", (object)value); }
        public dynamic Nazwisko { get => Get("PRE_Nazwisko"); set => Set("PRE_Nazwisko", (object)value); }
        public dynamic Imie1 { get => Get("PRE_Imie1"); set => Set("PRE_Imie1", (object)value); }
        public dynamic Imie2 { get => Get("PRE_Imie2"); set => Set("PRE_Imie2", (object)value); }
        public dynamic ImieMatki { get => Get("PRE_ImieMatki"); set => Set("PRE_ImieMatki", (object)value); }
        public dynamic ImieOjca { get => Get("PRE_ImieOjca"); set => Set("PRE_ImieOjca", (object)value); }
        public dynamic NazwRodoweM { get => Get("PRE_NazwRodoweM"); set => Set("PRE_NazwRodoweM", (object)value); }
        public dynamic DowOsobisty { get => Get("PRE_DowOsobisty"); set => Set("PRE_DowOsobisty", (object)value); }
        public dynamic RachunekNr { get => Get("PRE_RachunekNr"); set => Set("PRE_RachunekNr", (object)value); }
        public dynamic MiejsceUr { get => Get("PRE_MiejsceUr"); set => Set("PRE_MiejsceUr", (object)value); }
        public dynamic Obywatelstwo { get => Get("PRE_Obywatelstwo"); set => Set("PRE_Obywatelstwo", (object)value); }
        public dynamic NipE { get => Get("PRE_NipE"); set => Set("PRE_NipE", (object)value); }
        public dynamic Pesel { get => Get("PRE_Pesel"); set => Set("PRE_Pesel", (object)value); }
        public dynamic Etat { get => Get("PRE_Etat"); set => Set("PRE_Etat", (object)value); }
        public dynamic Zatrudnienie { get => Get("PRE_Zatrudnienie"); set => Set("PRE_Zatrudnienie", (object)value); }
        public dynamic Ulica { get => Get("PRE_Ulica"); set => Set("PRE_Ulica", (object)value); }
        public dynamic NrDomu { get => Get("PRE_NrDomu"); set => Set("PRE_NrDomu", (object)value); }
        public dynamic NrLokalu { get => Get("PRE_NrLokalu"); set => Set("PRE_NrLokalu", (object)value); }
        public dynamic Miasto { get => Get("PRE_Miasto"); set => Set("PRE_Miasto", (object)value); }
        public dynamic KodPocztowyZKreska { get => Get("PRE_KodPocztowyZKreska"); set => Set("PRE_KodPocztowyZKreska", (object)value); }
        public dynamic Gmina { get => Get("PRE_Gmina"); set => Set("PRE_Gmina", (object)value); }
        public dynamic Powiat { get => Get("PRE_Powiat"); set => Set("PRE_Powiat", (object)value); }
        public dynamic Poczta { get => Get("PRE_Poczta"); set => Set("PRE_Poczta", (object)value); }
        public dynamic Wojewodztwo { get => Get("PRE_Wojewodztwo"); set => Set("PRE_Wojewodztwo", (object)value); }
    }

    public interface INieobecnosc
    {
        dynamic OkresOd { get; set; }
        dynamic OkresDo { get; set; }
        dynamic Typ { get; set; }
        dynamic ZwolnienieSeria { get; set; }
        dynamic ZwolnienieNumer { get; set; }
    }

    [ProgId("CDN.PracNieobecnosci")]
    public partial class NieobecnoscClass : ObiektSesji, INieobecnosc
    {
        public static readonly string Tabela = "CDN.PracNieobec";
        protected override string Klucz => "PNB_PnbId";
        public dynamic OkresOd { get => Get("PNB_OkresOd"); set => Set("PNB_OkresOd", (object)value); }
        public dynamic OkresDo { get => Get("PNB_OkresDo"); set => Set("PNB_OkresDo", (object)value); }
        public dynamic Typ { get => Get("PNB_Typ"); set => Set("PNB_Typ", (object)value); }
        public dynamic ZwolnienieSeria { get => Get("PNB_ZwolnienieSeria"); set => Set("PNB_ZwolnienieSeria", (object)value); }
        public dynamic ZwolnienieNumer { get => Get("PNB_ZwolnienieNumer"); set => Set("PNB_ZwolnienieNumer", (object)value); }
    }

    public interface IUmowa
    {
        dynamic Zestawienie { get; set; }
    }
    public interface Umowa : IUmowa { }

    [ProgId("CDN.Umowy")]
    public partial class UmowaClass : ObiektSesji, Umowa
    {
        public static readonly string Tabela = "CDN.Umowy";
        protected override string Klucz => "UMW_UmwID";
        public dynamic Zestawienie { get => Dzieci(typeof(global::CDNPrac.UmowaZestCzasClass), "CDN.UmowyZestCzas", "UZC_UmwID"); set { } }
    }

    public interface IUmowaZestCzas
    {
        dynamic Czas { get; set; }
        dynamic Miesiac { get; set; }
        dynamic Rok { get; set; }
    }

    [ProgId("CDN.UmowyZestCzas")]
    public partial class UmowaZestCzasClass : ObiektSesji, IUmowaZestCzas
    {
        public static readonly string Tabela = "CDN.UmowyZestCzas";
        protected override string Klucz => "UZC_UZCID";
        public dynamic Czas { get => new CzasPracy(this); set => Set("UZC_Czas", (object)value); }
        public dynamic Miesiac { get => Get("UZC_Miesiac"); set => Set("UZC_Miesiac", (object)value); }
        public dynamic Rok { get => Get("UZC_Rok"); set => Set("UZC_Rok", (object)value); }

        /// <summary>The entry's time (UZC_Czas, a time of day from 1899-12-30 as the host keeps it); Add adds to it.</summary>
        public class CzasPracy
        {
            private readonly UmowaZestCzasClass zestawienie;

            internal CzasPracy(UmowaZestCzasClass zestawienie) { this.zestawienie = zestawienie; }

            public void Add(TimeSpan czas)
            {
                object teraz = zestawienie.Get("UZC_Czas");
                zestawienie.Set("UZC_Czas", (teraz == null ? new DateTime(1899, 12, 30) : Convert.ToDateTime(teraz)) + czas);
            }
        }
    }

}
