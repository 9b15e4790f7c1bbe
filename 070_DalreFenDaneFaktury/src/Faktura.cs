using DalreFen.DaneFaktury.Attributes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Dane faktury: wypełnia je OCR (właściwości z AnalizeAttribute, w kolejności OrderIndex) albo
    /// okno skanu; zapisywane w bazie jako XML (SerializeObject / DeserializeXml).
    /// </summary>
    public class Faktura
    {
        [Analize(AnalizeDataType.Nip, 1)]
        public Kontrahent Kontrahent { get; set; } = new Kontrahent();

        /// <summary>
        /// Druga strona faktury (np. sprzedawca, gdy Kontrahent jest nabywcą).
        /// </summary>
        public Kontrahent Kontrahent2 { get; set; }

        /// <summary>
        /// Kod waluty, np. "PLN", "EUR".
        /// </summary>
        [Analize(AnalizeDataType.Waluta, 2)]
        public string Currency { get; set; } = string.Empty;

        /// <summary>
        /// Data faktury.
        /// </summary>
        [Analize(AnalizeDataType.Data, 3)]
        public DataElement Data { get; set; } = new DataElement();

        [Analize(AnalizeDataType.NumerFaktury, 4)]
        public NrFakturyClass NrFaktury { get; set; } = new NrFakturyClass();

        [Analize(AnalizeDataType.Termin_platnosci, 5)]
        public TerminClass Termin { get; set; } = new TerminClass();

        [Analize(AnalizeDataType.FormaPlatnosci, 6)]
        public PlatnoscClass Platnosc { get; set; } = new PlatnoscClass();

        [Analize(AnalizeDataType.NumerKonta, 7)]
        public TekstFaktury NumerKonta { get; set; } = new TekstFaktury();

        [Analize(AnalizeDataType.NumerRejestracyjny, 8)]
        public TekstFaktury NumerRejestracyjny { get; set; } = new TekstFaktury();

        [Analize(AnalizeDataType.IsKorekta, 9)]
        public bool IsKorekta { get; set; }

        [Analize(AnalizeDataType.MetodaKasowa, 10)]
        public bool MetodaKasowa { get; set; }

        [Analize(AnalizeDataType.MPP, 11)]
        public bool MPP { get; set; }

        [Analize(AnalizeDataType.KodyJpkVAT, 12)]
        public List<KodJpkVatClass> KodyJpkVAT { get; set; } = new List<KodJpkVatClass>();

        /// <summary>
        /// Szukane na końcu: korzysta z NIP kontrahenta i waluty.
        /// </summary>
        [Analize(AnalizeDataType.PozycjeFaktury, 13)]
        public PozycjeFvat PozycjeFvat { get; set; } = new PozycjeFvat();

        public List<PozycjaDetail> PozycjeDetails { get; set; } = new List<PozycjaDetail>();

        public DataElement DataDostawy { get; set; } = new DataElement();

        public RejestrTyp Typ { get; set; }

        public string KorektaNumer { get; set; }

        public string MiejsceWystawienia { get; set; }

        public string DataWystawienia { get; set; }

        public string DataZakupu { get; set; }

        public string DataOperacji { get; set; }

        public string DataKursu { get; set; }

        public string ObowiazekPodatkowy { get; set; }

        public string PrawoDoOdliczenia { get; set; }

        /// <summary>
        /// Okres deklaracji VAT, np. "202403".
        /// </summary>
        public string OkresVAT { get; set; }

        public bool RozliczajWDeklaracjiVAT { get; set; }

        public DateTime? DataZaplaty { get; set; }

        public bool Zaplacono { get; set; }

        public bool TerminCheck { get; set; }

        public KategoriaClass Kategoria { get; set; } = new KategoriaClass();

        /// <summary>
        /// Kategoria podpowiedziana przez EVA.
        /// </summary>
        public KategoriaClass KategoriaEva { get; set; } = new KategoriaClass();

        public string Rejestr { get; set; }

        public string Platnik { get; set; }

        public string Opis { get; set; }

        public string Uwagi { get; set; }

        /// <summary>
        /// ID pozycji słowników programu FK, jak je podaje okno (int albo tekst).
        /// </summary>
        public object WaluteId { get; set; }

        public object EwidencjaId { get; set; }

        public object RodzajId { get; set; }

        public object PrzypadekSzczegolny { get; set; }

        public object Odliczenia { get; set; }

        /// <summary>
        /// Rodzaj transakcji.
        /// </summary>
        public int Export { get; set; }

        public bool JPK_FA { get; set; }

        public bool PlatnoscVatPLN { get; set; }

        public bool NiePodlegaKsiegowaniu { get; set; }

        public bool VatRozliczanyPrzezUslugobiorce { get; set; }

        public bool VatRozlUslugodawca { get; set; }

        /// <summary>
        /// Dodatkowe wartości pod nazwą, np. "OO" - odwrotne obciążenie.
        /// </summary>
        public List<ValuesItems> Items { get; set; } = new List<ValuesItems>();

        /// <summary>
        /// Dane wpisane lub poprawione przez użytkownika, nie tylko z OCR.
        /// </summary>
        public bool IsCorrect { get; set; }

        /// <summary>
        /// 1, gdy faktura składa się z kilku plików.
        /// </summary>
        public int MultiPage { get; set; }

        /// <summary>
        /// Odwrotne obciążenie: pozycja "OO" w Items ustawiona na true.
        /// </summary>
        [XmlIgnore]
        public bool IsInverted
        {
            get { return Items.Any(q => q.Name == "OO" && q.Item != null && Convert.ToBoolean(q.Item)); }
        }

        /// <summary>
        /// Faktura w walucie innej niż PLN.
        /// </summary>
        [XmlIgnore]
        public bool ForeignInvoice
        {
            get { return !string.IsNullOrEmpty(Currency) && !Currency.Equals("PLN", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// Czy odczytano to, bez czego faktury nie da się wprowadzić: NIP kontrahenta, numer, datę i
        /// choć jedną pozycję z kwotą netto.
        /// </summary>
        public bool Check()
        {
            if (string.IsNullOrEmpty(Kontrahent?.NIP))
                return false;
            if (string.IsNullOrEmpty(NrFaktury?.NrFaktury))
                return false;
            if (Data?.DataVal == null)
                return false;
            if (PozycjeFvat?.PozycjaNr == null || !PozycjeFvat.PozycjaNr.Any(q => q != null && q.KwotaNetto != decimal.Zero))
                return false;
            return true;
        }

        public static string SerializeObject(Faktura f)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Faktura));
            using (StringWriter sw = new StringWriter())
            {
                serializer.Serialize(sw, f);
                return sw.ToString();
            }
        }

        public static Faktura DeserializeXml(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Faktura));
            using (StringReader sr = new StringReader(xml))
            {
                return (Faktura)serializer.Deserialize(sr);
            }
        }
    }
}
