// Stand-in for the CDNHeal interop of the Optima host program (generated from the callers' use):
// each object is a row of the company database kept by the ADODB stand-in; a property
// reads/writes its column (table prefix + "_" + name unless named otherwise).
using System;
using System.Runtime.InteropServices;
using CDNHeal;
using MelnoRio;

namespace CDNHeal
{
    public interface IKontrahent
    {
        int ID { get; }
        dynamic KategoriaZak { get; set; }
        dynamic Kategoria { get; set; }
        dynamic Akronim { get; set; }
        dynamic Nazwa1 { get; set; }
        dynamic Nazwa2 { get; set; }
        dynamic Nip { get; set; }
        dynamic Pesel { get; set; }
        dynamic Regon { get; set; }
        dynamic Email { get; set; }
        dynamic Telefon { get; set; }
        dynamic Ulica { get; set; }
        dynamic NrDomu { get; set; }
        dynamic NrLokalu { get; set; }
        dynamic KodPocztowy { get; set; }
        dynamic Miasto { get; set; }
        dynamic Poczta { get; set; }
        dynamic Gmina { get; set; }
        dynamic Powiat { get; set; }
        dynamic Wojewodztwo { get; set; }
        dynamic Kraj { get; set; }
        dynamic Nieaktywny { get; set; }
        dynamic Medialny { get; set; }
        INumerNIP NumerNIP { get; }
        dynamic Adres { get; }
        dynamic RachunekNr { get; set; }
        dynamic SplitPay { get; set; }
        dynamic MetodaKasowaSpr { get; set; }
        dynamic MetodaKasowaZak { get; set; }
        dynamic Export { get; set; }
        dynamic PodatekVAT { get; set; }
    }

    [ProgId("CDN.Kontrahenci")]
    public partial class KontrahentClass : ObiektSesji, IKontrahent, IPodmiot
    {
        public static readonly string Tabela = "CDN.Kontrahenci";
        protected override string Klucz => "Knt_KntId";
        public dynamic KategoriaZak { get => Ref("CDN.Kategorie", "Kat_KatID", "Knt_KatZakID"); set => SetRef("Knt_KatZakID", (object)value); }
        public dynamic Kategoria { get => Ref("CDN.Kategorie", "Kat_KatID", "Knt_KatID"); set => SetRef("Knt_KatID", (object)value); }
        public dynamic Akronim { get => Get("Knt_Kod"); set => Set("Knt_Kod", (object)value); }
        public dynamic Nazwa1 { get => Get("Knt_Nazwa1"); set => Set("Knt_Nazwa1", (object)value); }
        public dynamic Nazwa2 { get => Get("Knt_Nazwa2"); set => Set("Knt_Nazwa2", (object)value); }
        public dynamic Nip { get => Get("Knt_Nip"); set => Set("Knt_Nip", (object)value); }
        public dynamic Pesel { get => Get("Knt_Pesel"); set => Set("Knt_Pesel", (object)value); }
        public dynamic Regon { get => Get("Knt_Regon"); set => Set("Knt_Regon", (object)value); }
        public dynamic Email { get => Get("Knt_Email"); set => Set("Knt_Email", (object)value); }
        public dynamic Telefon { get => Get("Knt_Telefon"); set => Set("Knt_Telefon", (object)value); }
        public dynamic Ulica { get => Get("Knt_Ulica"); set => Set("Knt_Ulica", (object)value); }
        public dynamic NrDomu { get => Get("Knt_NrDomu"); set => Set("Knt_NrDomu", (object)value); }
        public dynamic NrLokalu { get => Get("Knt_NrLokalu"); set => Set("Knt_NrLokalu", (object)value); }
        public dynamic KodPocztowy { get => Get("Knt_KodPocztowy"); set => Set("Knt_KodPocztowy", (object)value); }
        public dynamic Miasto { get => Get("Knt_Miasto"); set => Set("Knt_Miasto", (object)value); }
        public dynamic Poczta { get => Get("Knt_Poczta"); set => Set("Knt_Poczta", (object)value); }
        public dynamic Gmina { get => Get("Knt_Gmina"); set => Set("Knt_Gmina", (object)value); }
        public dynamic Powiat { get => Get("Knt_Powiat"); set => Set("Knt_Powiat", (object)value); }
        public dynamic Wojewodztwo { get => Get("Knt_Wojewodztwo"); set => Set("Knt_Wojewodztwo", (object)value); }
        public dynamic Kraj { get => Get("Knt_Kraj"); set => Set("Knt_Kraj", (object)value); }
        public dynamic Nieaktywny { get => Get("Knt_Nieaktywny"); set => Set("Knt_Nieaktywny", (object)value); }
        public dynamic RachunekNr { get => GetString("Knt_RachunekNr"); set => Set("Knt_RachunekNr", (object)value); }
        public dynamic SplitPay { get => GetInt("Knt_SplitPay"); set => Set("Knt_SplitPay", (object)value); }
        public dynamic MetodaKasowaSpr { get => GetInt("Knt_MetodaKasowaSpr"); set => Set("Knt_MetodaKasowaSpr", (object)value); }
        public dynamic MetodaKasowaZak { get => GetInt("Knt_MetodaKasowaZak"); set => Set("Knt_MetodaKasowaZak", (object)value); }
        public dynamic Export { get => GetInt("Knt_Export"); set => Set("Knt_Export", (object)value); }
        public dynamic Medialny { get => GetInt("Knt_Medialny"); set => Set("Knt_Medialny", (object)value); }
        public dynamic PodatekVAT { get => GetInt("Knt_PodatekVAT"); set => Set("Knt_PodatekVAT", (object)value); }
    }

    public interface IPodmiot
    {
    }

    public interface IKategoria
    {
        dynamic KodOgolny { get; set; }
        int ID { get; }
        dynamic Kod { get; set; }
        dynamic Opis { get; set; }
        dynamic RodzajZakupu { get; set; }
        dynamic StawkaVat { get; set; }
        dynamic PodzielOdliczenia { get; set; }
        dynamic PodzielOdliczeniaProcent { get; set; }
        dynamic Odliczenia { get; set; }
        dynamic KolumnaKPIR { get; set; }
    }
    public interface Kategoria : IKategoria { }

    [ProgId("CDN.Kategorie")]
    public partial class KategoriaClass : ObiektSesji, Kategoria
    {
        public static readonly string Tabela = "CDN.Kategorie";
        protected override string Klucz => "Kat_KatID";
        public dynamic KodOgolny { get => GetString("Kat_KodOgolny"); set => Set("Kat_KodOgolny", (object)value); }
        public dynamic Kod { get => GetString("Kat_KodSzczegol"); set => Set("Kat_KodSzczegol", (object)value); }
        public dynamic Opis { get => GetString("Kat_Opis"); set => Set("Kat_Opis", (object)value); }
        public dynamic RodzajZakupu { get => GetInt("Kat_RodzajZakupu"); set => Set("Kat_RodzajZakupu", (object)value); }
        public dynamic StawkaVat { get => GetString("Kat_Stawka"); set => Set("Kat_Stawka", (object)value); }
        public dynamic PodzielOdliczenia { get => GetInt("Kat_PodzielOdliczenia"); set => Set("Kat_PodzielOdliczenia", (object)value); }
        public dynamic PodzielOdliczeniaProcent { get => GetDecimal("Kat_PodzielOdliczeniaProcent"); set => Set("Kat_PodzielOdliczeniaProcent", (object)value); }
        public dynamic Odliczenia { get => GetInt("Kat_Odliczenia"); set => Set("Kat_Odliczenia", (object)value); }
        public dynamic KolumnaKPIR { get => GetInt("Kat_KolumnaKPR"); set => Set("Kat_KolumnaKPR", (object)value); }
    }

    public interface IWaluta
    {
        dynamic Nieaktualizowana { get; set; }
        dynamic Symbol { get; set; }
        int ID { get; }
        dynamic CzySystemowa { get; set; }
    }
    public interface Waluta : IWaluta { }

    [ProgId("CDN.Waluty")]
    public partial class WalutaClass : ObiektSesji, Waluta
    {
        public static readonly string Tabela = "CDN.WalNazwy";
        protected override string Klucz => "WNa_WNaID";
        public dynamic Nieaktualizowana { get => Get("WNa_Nieaktualizowana"); set => Set("WNa_Nieaktualizowana", (object)value); }
        public dynamic Symbol { get => Get("WNa_Symbol"); set => Set("WNa_Symbol", (object)value); }
        public dynamic CzySystemowa { get => Get("WNa_CzySystemowa"); set => Set("WNa_CzySystemowa", (object)value); }
    }

    public interface IAdres
    {
        dynamic Ulica { get; set; }
        dynamic NrDomu { get; set; }
        dynamic NrLokalu { get; set; }
        dynamic Miasto { get; set; }
        dynamic KodPocztowyZKreska { get; set; }
        dynamic Gmina { get; set; }
        dynamic Powiat { get; set; }
        dynamic Poczta { get; set; }
        dynamic Wojewodztwo { get; set; }
    }

    public interface ICfgGrupa
    {
        dynamic Typ { get; set; }
        dynamic Flaga { get; set; }
        dynamic Nazwa { get; set; }
    }

    [ProgId("CDN.CfgGrupy")]
    public partial class CfgGrupaClass : ObiektSesji, ICfgGrupa
    {
        public static readonly string Tabela = "CDN.CfgGrupy";
        protected override string Klucz => "CGr_CGrID";
        public dynamic Typ { get => Get("CGr_Typ"); set => Set("CGr_Typ", (object)value); }
        public dynamic Flaga { get => Get("CGr_Flaga"); set => Set("CGr_Flaga", (object)value); }
        public dynamic Nazwa { get => Get("CGr_Nazwa"); set => Set("CGr_Nazwa", (object)value); }
    }

    public interface IUrzad
    {
        dynamic Kod { get; set; }
    }
    public interface Urzad : IUrzad { }

    [ProgId("CDN.Urzedy")]
    public partial class UrzadClass : ObiektSesji, Urzad
    {
        public static readonly string Tabela = "CDN.Urzedy";
        protected override string Klucz => "Urz_UrzId";
        public dynamic Kod { get => Get("Urz_Kod"); set => Set("Urz_Kod", (object)value); }
    }

    public interface IDefinicjaDokumentu
    {
    }
    public interface DefinicjaDokumentu : IDefinicjaDokumentu { }

    [ProgId("CDN.DefinicjeDokumentow")]
    public partial class DefinicjaDokumentuClass : ObiektSesji, DefinicjaDokumentu
    {
        public static readonly string Tabela = "CDN.DokDefinicje";
        protected override string Klucz => "DDf_DDfID";
    }

    public interface INotaOdsetkowa
    {
        dynamic DataDok { get; set; }
        dynamic FormaPlatnosci { get; set; }
        dynamic NumerPelny { get; set; }
        dynamic Termin { get; set; }
        dynamic PlatnoscDokumentu { get; set; }
        dynamic Podmiot { get; set; }
        dynamic KwotaCalkowita { get; set; }
        dynamic Elementy { get; set; }
    }
    public interface NotaOdsetkowa : INotaOdsetkowa { }

    [ProgId("CDN.NotyOdsetkowe")]
    public partial class NotaOdsetkowaClass : ObiektSesji, NotaOdsetkowa
    {
        public static readonly string Tabela = "CDN.NotyOdsNag";
        protected override string Klucz => "NON_NONId";
        public dynamic DataDok { get => GetDate("NON_DataDok"); set => Set("NON_DataDok", (object)value); }
        public dynamic FormaPlatnosci { get => Ref("CDN.FormyPlatnosci", "FPl_FPlId", "NON_FPlId"); set => SetRef("NON_FPlId", (object)value); }
        public dynamic NumerPelny { get => GetString("NON_NumerPelny"); set => Set("NON_NumerPelny", (object)value); }
        public dynamic Termin { get => GetDate("NON_Termin"); set => Set("NON_Termin", (object)value); }
        public dynamic PlatnoscDokumentu { get => Sesja.CreateObject("CDN.Platnosci", "BZd_DokumentTyp=11 and BZd_DokumentID=" + ID); set => Set("NON_PlatnoscDokumentu", (object)value); }
        public dynamic Podmiot { get => Ref("CDN.Kontrahenci", "Knt_KntId", "NON_PodmiotID"); set => SetRef("NON_PodmiotID", (object)value); }
        public dynamic KwotaCalkowita { get => GetDecimal("NON_KwotaCalkowita"); set => Set("NON_KwotaCalkowita", (object)value); }
        public dynamic Elementy { get => Dzieci(typeof(global::CDNHeal.NotaOdsetkowaElementClass), "CDN.NotyOdsElem", "NOE_NONId"); set { } }
    }

    public interface INotaOdsetkowaElement
    {
        dynamic Numer { get; set; }
        dynamic DataDo { get; set; }
        dynamic DataOd { get; set; }
        dynamic Opis { get; set; }
    }

    [ProgId("CDN.NotyOdsetkoweElementy")]
    public partial class NotaOdsetkowaElementClass : ObiektSesji, INotaOdsetkowaElement
    {
        public static readonly string Tabela = "CDN.NotyOdsElem";
        protected override string Klucz => "NOE_NOEId";
        public dynamic Numer { get => GetString("NOE_Numer"); set => Set("NOE_Numer", (object)value); }
        public dynamic DataDo { get => GetDate("NOE_DataDo"); set => Set("NOE_DataDo", (object)value); }
        public dynamic DataOd { get => GetDate("NOE_DataOd"); set => Set("NOE_DataOd", (object)value); }
        public dynamic Zwloka { get => GetInt("NOE_Zwloka"); set => Set("NOE_Zwloka", (object)value); }
        public dynamic Podstawa { get => GetDecimal("NOE_Podstawa"); set => Set("NOE_Podstawa", (object)value); }
        public dynamic OdsetkiKwota { get => GetDecimal("NOE_OdsetkiKwota"); set => Set("NOE_OdsetkiKwota", (object)value); }
        public dynamic Opis { get => GetString("NOE_Opis"); set => Set("NOE_Opis", (object)value); }
        public dynamic OdsetkiStopa { get => GetDecimal("NOE_OdsetkiStopa"); set => Set("NOE_OdsetkiStopa", (object)value); }
    }
}

namespace CDNHeal
{
    /// <summary>The contractor's full name: its name lines joined; its main e-mail: its Knt_Email.</summary>
    public partial class KontrahentClass
    {
        public dynamic NazwaPelna => string.Join(" ", System.Linq.Enumerable.Where(new[] { GetString("Knt_Nazwa1"), GetString("Knt_Nazwa2"), GetString("Knt_Nazwa3") }, n => n.Length > 0));
        public dynamic EmailGl => GetString("Knt_Email");
    }

    /// <summary>The contractors of a session's database as a collection (AddNew gives a new one, saved with the session).</summary>
    public interface Kontrahenci : MelnoRio.IAdoCollection { }

    public class KontrahenciClass : MelnoRio.Kolekcja, Kontrahenci
    {
        public KontrahenciClass(MelnoRio.AdoSession sesja, System.Type type, System.Data.DataTable table) : base(sesja, type, table) { }
    }

    /// <summary>The contractor's NIP: SprawdzNIP gives 1 for a valid Polish NIP (check digit), else 0; UstawNIP stores it with its country.</summary>
    public interface INumerNIP
    {
        int SprawdzNIP(string kraj, string nip);
        void UstawNIP(string kraj, string nip, int flaga);
    }

    public partial class KontrahentClass
    {
        public static readonly System.Type TypKolekcji = typeof(KontrahenciClass);
        public INumerNIP NumerNIP => new NumerNIPKontrahenta(this);
        public dynamic Adres => new AdresKontrahenta(this);

        private class NumerNIPKontrahenta : INumerNIP
        {
            private readonly KontrahentClass k;
            public NumerNIPKontrahenta(KontrahentClass k) { this.k = k; }

            public int SprawdzNIP(string kraj, string nip)
            {
                if (!string.IsNullOrEmpty(kraj) && kraj != "PL")
                    return 1;
                string n = (nip ?? string.Empty).Replace("-", "").Replace(" ", "");
                if (n.Length != 10 || !System.Linq.Enumerable.All(n, char.IsDigit))
                    return 0;
                int[] wagi = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
                int suma = 0;
                for (int i = 0; i < 9; i++)
                    suma += wagi[i] * (n[i] - '0');
                return suma % 11 == n[9] - '0' ? 1 : 0;
            }

            public void UstawNIP(string kraj, string nip, int flaga)
            {
                k.Nip = nip;
                k.Set("Knt_NipKraj", kraj);
            }
        }

        /// <summary>The contractor's address: its own columns.</summary>
        public class AdresKontrahenta : IAdres
        {
            private readonly KontrahentClass k;
            public AdresKontrahenta(KontrahentClass k) { this.k = k; }
            public dynamic Ulica { get => k.Ulica; set => k.Ulica = value; }
            public dynamic NrDomu { get => k.NrDomu; set => k.NrDomu = value; }
            public dynamic NrLokalu { get => k.NrLokalu; set => k.NrLokalu = value; }
            public dynamic Miasto { get => k.Miasto; set => k.Miasto = value; }
            public dynamic KodPocztowy { get => k.KodPocztowy; set => k.KodPocztowy = value; }
            public dynamic KodPocztowyZKreska { get => k.KodPocztowy; set => k.KodPocztowy = value; }
            public dynamic Gmina { get => k.Gmina; set => k.Gmina = value; }
            public dynamic Powiat { get => k.Powiat; set => k.Powiat = value; }
            public dynamic Poczta { get => k.Poczta; set => k.Poczta = value; }
            public dynamic Wojewodztwo { get => k.Wojewodztwo; set => k.Wojewodztwo = value; }
        }
    }
}
