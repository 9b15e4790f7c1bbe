/*
 * Defines the shapes that imported accounting data is read into, and the shared state used to
 * convert it. XmlSerializer maps a ROOT document onto contractors plus sales and purchase
 * registers. CsvHelper maps CSV rows by column position rather than by header. The converter base
 * classes each hold the target program, an error text and an output list created at construction.
 * Symfonia2Optima turns one source contractor into an existing or new Optima contractor, and
 * ZapisKB links a bank-entry field to a numbered file column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Migrations.Symfonia;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Common.Optima;
using CsvHelper.Configuration.Attributes;
using Common.Enums;

namespace Common.Migrations.Classes
{
    /// <summary>
    /// One register entry read by XmlSerializer. Each property is filled from the child element
    /// named in its attribute, not from the property name. A missing element leaves the property at
    /// its default: null for strings and nullable dates, 0 for the int fields, DateTime.MinValue
    /// for the two non-nullable dates.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "REJESTR")]
    public class Rejestr
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ID_REJESTRU")]
        public string ID_REJESTRU { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SYMBOL_DOKUMENTU")]
        public string SYMBOL_DOKUMENTU { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_WYSTAWIENIA_DOKUMENTU")]
        public DateTime? DATA_WYSTAWIENIA_DOKUMENTU { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MIESIAC")]
        public int MIESIAC { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ROK")]
        public int ROK { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SYMBOL_REJESTRU")]
        public string SYMBOL_REJESTRU { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MPZ")]
        public string MPZ { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MPK")]
        public string MPK { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ID_FIRMY")]
        public int ID_FIRMY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "WYROZNIK_FAKTURA")]
        public string WYROZNIK_FAKTURA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "WYROZNIK_KOREKTA")]
        public string WYROZNIK_KOREKTA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "WYROZNIK_RACHUNEK")]
        public string WYROZNIK_RACHUNEK { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "WYROZNIK_ZALICZKOWA")]
        public string WYROZNIK_ZALICZKOWA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "WYROZNIK_ROZLICZENIOWA")]
        public string WYROZNIK_ROZLICZENIOWA { get; set; }
        /// <summary>
        /// The property name differs from the element name; XmlSerializer matches on the TRANSAKCJA
        /// element name from the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TRANSAKCJA")]
        public string Transakcja { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KOREKTA")]
        public string KOREKTA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KONTO")]
        public string KONTO { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CSK")]
        public string CSK { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "NIP")]
        public string NIP { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PESEL")]
        public string PESEL { get; set; }
        /// <summary>
        /// Non-nullable, so an entry without this element still reads successfully but carries
        /// DateTime.MinValue.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_WYSTAWIENIA")]
        public DateTime DATA_WYSTAWIENIA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_SPRZEDAZY")]
        public DateTime? DATA_SPRZEDAZY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_OBOWIAZKU_PODATKOWEGO")]
        public DateTime DATA_OBOWIAZKU_PODATKOWEGO { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_POTWIERDZENIA_KOREKTY")]
        public string DATA_POTWIERDZENIA_KOREKTY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_WPLYWU_POTWIERDZENIA_KOREKTY")]
        public string DATA_WPLYWU_POTWIERDZENIA_KOREKTY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TERMIN_ZAPLATY")]
        public DateTime? TERMIN_ZAPLATY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_DOSTAWY")]
        public DateTime? DATA_DOSTAWY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_WPLYWU")]
        public DateTime? DATA_WPLYWU { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_VAT_DOSTAWCY")]
        public DateTime? DATA_VAT_DOSTAWCY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PLATNOSC_OD_DATY")]
        public string PLATNOSC_OD_DATY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TYP_ODLICZENIA_VAT")]
        public string TYP_ODLICZENIA_VAT { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DATA_SPRZEDAZY_ZEW")]
        public DateTime? DATA_SPRZEDAZY_ZEW { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DNI_NA_PLATNOSC")]
        public string DNI_NA_PLATNOSC { get; set; }
        /// <summary>
        /// Amounts and exchange rates stay as strings, so any numeric parsing and its culture rules
        /// fall to the code that reads them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KWOTA")]
        public string KWOTA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "WALUTA")]
        public string WALUTA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SYMBOL_WALUTY")]
        public string SYMBOL_WALUTY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KURS_KSIEG")]
        public string KURS_KSIEG { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KURS_VAT")]
        public string KURS_VAT { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KOMENTARZ")]
        public string KOMENTARZ { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OKRES_OB_PODATK_DATA_SPRZEDAZY")]
        public string OKRES_OB_PODATK_DATA_SPRZEDAZY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OKRES_OB_PODATK_DATA_WYSTAWIENIA")]
        public string OKRES_OB_PODATK_DATA_WYSTAWIENIA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OKRES_OB_PODATK_DATA_ZAPLATY")]
        public string OKRES_OB_PODATK_DATA_ZAPLATY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OKRES_OB_PODATK_DZIEN_ZAPLATY_30_SPRZ")]
        public string OKRES_OB_PODATK_DZIEN_ZAPLATY_30_SPRZ { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OKRES_OB_PODATK_DZIEN_ZAPLATY_TERM_PL")]
        public string OKRES_OB_PODATK_DZIEN_ZAPLATY_TERM_PL { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OKRES_OB_PODATK_TERMIN_ZAPLATY")]
        public string OKRES_OB_PODATK_TERMIN_ZAPLATY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OKRES_OB_PODATK_DATA_DOSTAWY")]
        public string OKRES_OB_PODATK_DATA_DOSTAWY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "FORMA_PLATNOSCI")]
        public string FORMA_PLATNOSCI { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "OBLICZANA_OD_NETTO_BRUTTO")]
        public string OBLICZANA_OD_NETTO_BRUTTO { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "NUMER_WEWNETRZNY")]
        public string NUMER_WEWNETRZNY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CZY_FISKALIZOWANY")]
        public string CZY_FISKALIZOWANY { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CZY_PODZIELONA_PLATNOSC")]
        public string CZY_PODZIELONA_PLATNOSC { get; set; }
        /// <summary>
        /// Nested element POZYCJE is read into the ListaPozycji type rather than kept as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "POZYCJE")]
        public ListaPozycji ListaPozycji { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KSIEGOWANIA")]
        public string KSIEGOWANIA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "JPK")]
        public JPK JPK { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "BLAD")]
        public string BLAD { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "NUMER_REJESTRU")]
        public string NUMER_REJESTRU { get; set; }
    }

    /// <summary>
    /// Root of a sales register file. WERSJA is read as a double, so its text must follow XML
    /// number syntax, with a dot as the decimal separator, e.g. 1.0.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "REJESTRY_SPRZEDAZY")]
    public class RejestrySprzedazy
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "WERSJA")]
        public double WERSJA { get; set; }
        /// <summary>
        /// XmlElement on a list means the REJESTR elements sit directly under the parent, repeated
        /// with no wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "REJESTR")]
        public List<Rejestr> REJESTR { get; set; }
    }

    /// <summary>
    /// Same layout as the sales register, except that WERSJA stays a string and is never parsed.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "REJESTRY_ZAKUPU")]
    public class RejestryZakupu
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "WERSJA")]
        public string WERSJA { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "REJESTR")]
        public List<Rejestr> REJESTR { get; set; }
    }

    /// <summary>
    /// Whole import document under a ROOT element. Any of the three sections may be absent, and its
    /// property then stays null, so readers must check before use.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "ROOT")]
    public class InsignumDokument
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KONTRAHENCI")]
        public Kontrahenci Kontrahenci { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "REJESTRY_SPRZEDAZY")]
        public RejestrySprzedazy RejestrySprzedazy { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "REJESTRY_ZAKUPU")]
        public RejestryZakupu RejestryZakupu { get; set; }
    }

    /// <summary>
    /// One VAT register row from a CSV file. Columns are bound by zero-based position through the
    /// Index attributes, so header text is ignored and reordering columns in the file shifts the
    /// values. Net and VAT amounts are read as strings, while Id and DataWystawienia are converted
    /// by CsvHelper and fail on text that cannot be parsed.
    /// </summary>
    public class RVatKamsoftCsv
    {
        [Index(0)]
        public int Id { get; set; }
        [Index(1)]
        public string Numer { get; set; }
        [Index(2)]
        public DateTime DataWystawienia { get; set; }
        [Index(3)]
        public string NrKontrahenta { get; set; }
        [Index(4)]
        public string NettoZw { get; set; }
        [Index(5)]
        public string Netto23 { get; set; }
        [Index(6)]
        public string Vat23 { get; set; }
        [Index(7)]
        public string Netto8 { get; set; }
        [Index(8)]
        public string Vat8 { get; set; }
        [Index(9)]
        public string Netto5 { get; set; }
        [Index(10)]
        public string Vat5 { get; set; }
        [Index(11)]
        public string Netto0 { get; set; }
    }

    /// <summary>
    /// One contractor CSV row, bound by column position; every column is kept as text, including
    /// Id.
    /// </summary>
    public class KntKamsoftCsv
    {
        [Index(0)]
        public string Id { get; set; }
        [Index(1)]
        public string NazwaKontrahenta { get; set; }
        [Index(2)]
        public string Adres { get; set; }
        [Index(3)]
        public string Nip { get; set; }
    }

    /// <summary>
    /// Names of the fields a bank-entry column can be mapped to.
    /// </summary>
    public enum NazwaPolaEnum
    {
      DataOperacji, 
      RachunekNadawcy, 
      RachunekOdbiorcy, 
      Kwota,
      TytulOperacji
    }


    /// <summary>
    /// Shared base for converters: it holds the target program passed in at construction and an
    /// error text. Derived classes write the protected field, and callers read it through Error.
    /// </summary>
    public class MainConverterCore
    {
        protected IProgramFKClass program;
        /// <summary>
        /// Starts empty, so a converter that never records a problem reports an empty Error.
        /// </summary>
        protected string error = string.Empty;
        public string Error => error;

        public MainConverterCore(IProgramFKClass program)
        {
            this.program = program;
        }
    }

    /// <summary>
    /// The register list is created in the constructor, so Rejestry is never null. The property
    /// returns the same list instance, so callers see and can modify what the converter adds.
    /// </summary>
    public class MainRejestrVatConverterCore : MainConverterCore
    {
        protected List<RejestrVatItem> rejestry;
        public List<RejestrVatItem> Rejestry => rejestry;

        public MainRejestrVatConverterCore(IProgramFKClass program) : base(program)
        {
            rejestry = new List<RejestrVatItem>();
        }
    }

    /// <summary>
    /// Same pattern as the register converter, for bank entries: the list exists from construction
    /// and ZapisyKB exposes that instance.
    /// </summary>
    public class MainZapisKBConverterCore : MainConverterCore
    {
        protected List<ZapisKBItem> zapisy_kb;
        public List<ZapisKBItem> ZapisyKB => zapisy_kb;

        public MainZapisKBConverterCore(IProgramFKClass program) : base(program)
        {
            zapisy_kb = new List<ZapisKBItem>();
        }
    }

    /// <summary>
    /// Collects output text in two separate lists that only grow; nothing here clears or merges
    /// them.
    /// </summary>
    public class ResultValues
    {
        private List<string> lines;
        private List<string> current_lines;
        public List<string> Lines => lines;
        public List<string> CurrentLines => current_lines;
        public ResultValues()
        {
            lines = new List<string>();
            current_lines = new List<string>();
        }
        public void AddLine(string line)
        {
            lines.Add(line);
        }
        public void AddCurrentLine(string line)
        {
            current_lines.Add(line);
        }
    }

    public class Symfonia2Optima
    {
        /// <summary>
        /// Converts a source contractor into the target model, reusing an existing Optima
        /// contractor where possible. If a contractor with the same NIP exists and is also found in
        /// KontrahenciList by its ItemId, that object is returned with exist set to true. Otherwise
        /// a new item is built and exist is false. When the NIP exists but the list lookup finds
        /// nothing, a new item is built as well.
        /// </summary>
        public static KontrahentItem KntSymfonia2Optima(SymfoniaKontrahentItem knt, OptimaClass optima, out bool exist)
        {
            KontrahentItem q = new KontrahentItem();

            var ex = optima.KontrahentExistByNip(knt.Nip);
            if(ex.Exist)
            {
                // List elements are cast to KontrahentItem, so this relies on the list holding
                // that type.
                var found = (KontrahentItem)optima.KontrahenciList.Where(a => a.ID == ex.ItemId).FirstOrDefault();
                if (found != null) { exist = true; return found; }
            }

            q.NIP = knt.Nip;
            // The acronym defaults to the NIP. If that code is already taken, the source ID is
            // appended to keep it distinct, e.g. NIP 1234567890 with ID 17 gives "1234567890_17".
            if (optima.KontrahentKodExist(knt.Nip))
            {
                q.Akronim = string.Format("{0}_{1}", knt.Nip, knt.ID);
            }
            else
                q.Akronim = knt.Nip;

            q.UstawNazwe(knt.Nazwa);
            q.Email = knt.Email;
            q.KodPocztowy = knt.KodPocztowy;
            q.Miejscowosc = knt.Miejscowosc;
            // The source region field fills the voivodeship, and only the first phone number is
            // carried over.
            q.Wojewodztwo = knt.Rejon;
            q.Telefon = knt.Telefon1;
            q.Ulica = knt.Ulica;

            exist = false;
            return q;
        }
    }

    /// <summary>
    /// Links one bank-entry field name to a column of the imported file, identified by both its
    /// position and its header text.
    /// </summary>
    public class ZapisKB
    {
        //Nazwa pól, które można użyć
        public string NazwaPola { get; set; } = string.Empty;
        //Nazwa kolumny
        public string NazwaKolumnyPlik { get; set; } = string.Empty;
        //Nr kolumny w pliku
        public int NumerKolumny { get; set; }



        /// <summary>
        /// Excluded from XML, so only the three underlying properties are stored. The getter joins
        /// the column number and header as "number|header", e.g. "3|Kwota".
        /// </summary>
        [XmlIgnore]
        public string WyswietlanaNazwa
        {
            get
            {
                return String.Format("{0}|{1}", NumerKolumny, NazwaKolumnyPlik);
            }
            set
            {
                // The value must split into exactly two parts, or it is ignored and nothing
                // changes. A header that itself contains '|' therefore cannot be set this way. A
                // non-numeric first part makes Convert.ToInt32 throw.
                var t = value.Split('|');
                if (t.Length == 2)
                {
                    NumerKolumny = Convert.ToInt32(t[0]);
                    NazwaKolumnyPlik = t[1];
                }
            }

        }

        public ZapisKB(string nazwa_pola, string nazwa_kolumny, int nr_kolumny)
        {
            NazwaPola = nazwa_pola;
            NazwaKolumnyPlik = nazwa_kolumny;
            NumerKolumny = nr_kolumny;

        }

        /// <summary>
        /// A parameterless constructor is needed for XmlSerializer to create instances when
        /// reading.
        /// </summary>
        public ZapisKB()
        { }
    }

    /// <summary>
    /// One bank entry after conversion, with its amount as a decimal and its kind given by
    /// TypZapisuKB.
    /// </summary>
    public class ZapisKBConvert
    {
        public DateTime Data { get; set; }
        public string RachunekBankowy { get; set; }
        public decimal Kwota { get; set; }
        public string Tytul { get; set; }
        public TypZapisuKB Typ { get; set; }
    }
}
