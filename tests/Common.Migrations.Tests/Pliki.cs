using System.IO;
using System.Linq;
using System.Text;

namespace Common.Migrations.Tests
{
    /// <summary>
    /// Files of other programs made for the tests.
    /// </summary>
    public static class Pliki
    {
        // One EPP record: fields at the given positions, the rest empty.
        private static string Rekord(int liczbaPol, params (int poz, string wartosc)[] pola)
        {
            var r = Enumerable.Repeat(string.Empty, liczbaPol).ToArray();
            foreach (var p in pola)
                r[p.poz] = p.wartosc;
            return string.Join(",", r);
        }

        /// <summary>
        /// An EPP export (code page 1250): contractor BETA, purchase FV/123/2024 (23% and 8%), sale
        /// FS 7/2024 (23%, marked MPP); celEksportu is the INFO block's second field; znaczniki, when
        /// given, are the sale's JPK_VAT flag columns instead.
        /// </summary>
        public static string Epp(string dir, string celEksportu, string[] znaczniki = null)
        {
            var sb = new StringBuilder();
            sb.Append("[INFO]\r\n");
            sb.Append($"\"1.05\",{celEksportu},1250,\"Subiekt GT\",\"SUB\",\"Sklep\",\"Sklep Testowy Sp. z o.o.\"\r\n\r\n");
            sb.Append("[NAGLOWEK]\r\n\"KONTRAHENCI\"\r\n\r\n[ZAWARTOSC]\r\n");
            sb.Append(Rekord(28, (0, "2"), (1, "\"BETA\""), (3, "\"Beta Sp. z o.o.\""), (4, "\"Warszawa\""), (5, "\"00-950\""), (6, "\"Prosta 5\""), (7, "\"5260250274\""), (12, "\"biuro@beta.pl\""), (27, "\"Polska\"")) + "\r\n\r\n");
            sb.Append("[NAGLOWEK]\r\n");
            sb.Append(Rekord(34, (0, "\"FZ\""), (6, "\"FV/123/2024\""), (11, "\"BETA\""), (21, "20240315000000"), (33, "\"przelew\"")) + "\r\n\r\n");
            sb.Append("[ZAWARTOSC]\r\n");
            sb.Append("\"23\",23.0000,100.0000,23.0000,123.0000\r\n");
            sb.Append("\"8\",8.0000,50.0000,4.0000,54.0000\r\n\r\n");
            sb.Append("[NAGLOWEK]\r\n");
            sb.Append(Rekord(34, (0, "\"FS\""), (6, "\"FS 7/2024\""), (11, "\"BETA\""), (21, "20240320000000"), (33, "\"gotówka\"")) + "\r\n\r\n");
            sb.Append("[ZAWARTOSC]\r\n");
            sb.Append("\"23\",23.0000,200.0000,46.0000,246.0000\r\n\r\n");
            sb.Append("[NAGLOWEK]\r\n\"DOKUMENTYZNACZNIKIJPKVAT\"\r\n\r\n[ZAWARTOSC]\r\n");
            // flags: column i is code i-1 of the converter's list; MPP is column 13
            sb.Append("\"FS FS 7/2024\"," + string.Join(",", znaczniki ?? Enumerable.Range(1, 27).Select(i => i == 13 ? "1" : "0").ToArray()) + "\r\n");
            var plik = Path.Combine(dir, "dokumenty.epp");
            File.WriteAllText(plik, sb.ToString(), Encoding.GetEncoding(1250));
            return plik;
        }

        /// <summary>
        /// A Kamsoft register export (code page 1250, ';', no header): the given register rows
        /// (id;number;date;counterparty;net ZW;net 23;VAT 23;net 8;VAT 8;net 5;VAT 5;net 0, "-" for
        /// a rate not on the document), then the counterparty table with BETA as counterparty 7.
        /// </summary>
        public static string Kamsoft(string dir, params string[] rejestry)
        {
            var plik = Path.Combine(dir, "rejestr.csv");
            File.WriteAllText(plik, string.Join("\r\n", rejestry) + "\r\nKontrahenci\r\n7;Beta Sp. z o.o.;ul. Prosta 5, 00-950 Warszawa;5260250274\r\n", Encoding.GetEncoding(1250));
            return plik;
        }

        /// <summary>
        /// An Insignum register export (Optima XML): contractor BETA and one sale per given rate
        /// symbol (FS n/2024, one item of net 100.00 and VAT 0.00 at that symbol).
        /// </summary>
        public static string Insignum(string dir, params string[] symboleVat)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<ROOT>\n");
            sb.Append("<KONTRAHENCI><WERSJA>2.00</WERSJA><KONTRAHENT><CSK>1</CSK><SYMBOL>1</SYMBOL><NAZWA_PELNA_1>Beta Sp. z o.o.</NAZWA_PELNA_1>");
            sb.Append("<NAZWA_SKROCONA>BETA</NAZWA_SKROCONA><NIP>5260250274</NIP><ADRESY><ADRES><MIASTO>Warszawa</MIASTO><ULICA>Prosta</ULICA></ADRES></ADRESY></KONTRAHENT></KONTRAHENCI>\n");
            sb.Append("<REJESTRY_SPRZEDAZY><WERSJA>2.00</WERSJA>\n");
            for (int i = 0; i < symboleVat.Length; i++)
            {
                sb.Append($"<REJESTR><WYROZNIK_KOREKTA>N</WYROZNIK_KOREKTA><TRANSAKCJA>FS {i + 1}/2024</TRANSAKCJA><NIP>5260250274</NIP><DATA_WYSTAWIENIA>2024-03-15</DATA_WYSTAWIENIA>");
                sb.Append("<DATA_SPRZEDAZY>2024-03-15</DATA_SPRZEDAZY><DATA_OBOWIAZKU_PODATKOWEGO>2024-03-15</DATA_OBOWIAZKU_PODATKOWEGO>");
                sb.Append($"<POZYCJE><POZYCJA><SYMBOL_ST_VAT>{symboleVat[i]}</SYMBOL_ST_VAT><KWOTA_NETTO>100.00</KWOTA_NETTO><KWOTA_VAT>0.00</KWOTA_VAT></POZYCJA></POZYCJE><JPK /></REJESTR>\n");
            }
            sb.Append("</REJESTRY_SPRZEDAZY>\n</ROOT>\n");
            var plik = Path.Combine(dir, "rejestry.xml");
            File.WriteAllText(plik, sb.ToString());
            return plik;
        }

        /// <summary>
        /// A JPK_FA(4) file: FA/1/2024 (two 23% rows, 200 + 50) and FA/2/2024 (one 8% row, 100).
        /// </summary>
        public const string Fa4 = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<JPK xmlns=""http://jpk.mf.gov.pl/wzor/2022/02/17/02171/"" xmlns:etd=""http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2018/08/24/eD/DefinicjeTypy/"">
  <Naglowek>
    <KodFormularza kodSystemowy=""JPK_FA (4)"" wersjaSchemy=""1-0"">JPK_FA</KodFormularza>
    <WariantFormularza>4</WariantFormularza>
    <CelZlozenia>1</CelZlozenia>
    <DataWytworzeniaJPK>2024-04-02T10:00:00</DataWytworzeniaJPK>
    <DataOd>2024-03-01</DataOd>
    <DataDo>2024-03-31</DataDo>
    <KodUrzedu>1471</KodUrzedu>
  </Naglowek>
  <Podmiot1>
    <IdentyfikatorPodmiotu>
      <NIP>5260001246</NIP>
      <PelnaNazwa>Sklep Testowy Sp. z o.o.</PelnaNazwa>
    </IdentyfikatorPodmiotu>
    <AdresPodmiotu>
      <etd:KodKraju>PL</etd:KodKraju>
      <etd:Wojewodztwo>mazowieckie</etd:Wojewodztwo>
      <etd:Powiat>Warszawa</etd:Powiat>
      <etd:Gmina>Warszawa</etd:Gmina>
      <etd:NrDomu>1</etd:NrDomu>
      <etd:Miejscowosc>Warszawa</etd:Miejscowosc>
      <etd:KodPocztowy>00-001</etd:KodPocztowy>
    </AdresPodmiotu>
  </Podmiot1>
  <Faktura>
    <KodWaluty>PLN</KodWaluty>
    <P_1>2024-03-05</P_1>
    <P_2A>FA/1/2024</P_2A>
    <P_3A>Gamma S.A.</P_3A>
    <P_3B>ul. Polna 2, 30-001 Kraków</P_3B>
    <P_3C>Sklep Testowy Sp. z o.o.</P_3C>
    <P_3D>ul. Długa 1, 00-001 Warszawa</P_3D>
    <P_5B>6760001045</P_5B>
    <P_13_1>250.00</P_13_1>
    <P_14_1>57.50</P_14_1>
    <P_15>307.50</P_15>
    <RodzajFaktury>VAT</RodzajFaktury>
  </Faktura>
  <Faktura>
    <KodWaluty>PLN</KodWaluty>
    <P_1>2024-03-12</P_1>
    <P_2A>FA/2/2024</P_2A>
    <P_3A>Delta Sp. j.</P_3A>
    <P_3B>ul. Leśna 3, 80-001 Gdańsk</P_3B>
    <P_5B>5830001041</P_5B>
    <P_13_2>100.00</P_13_2>
    <P_14_2>8.00</P_14_2>
    <P_15>108.00</P_15>
    <RodzajFaktury>VAT</RodzajFaktury>
  </Faktura>
  <FakturaCtrl>
    <LiczbaFaktur>2</LiczbaFaktur>
    <WartoscFaktur>415.50</WartoscFaktur>
  </FakturaCtrl>
  <FakturaWiersz>
    <P_2B>FA/1/2024</P_2B>
    <P_7>Usługa A</P_7>
    <P_11>200.00</P_11>
    <P_12>23</P_12>
  </FakturaWiersz>
  <FakturaWiersz>
    <P_2B>FA/1/2024</P_2B>
    <P_7>Usługa B</P_7>
    <P_11>50.00</P_11>
    <P_12>23</P_12>
  </FakturaWiersz>
  <FakturaWiersz>
    <P_2B>FA/2/2024</P_2B>
    <P_7>Książka</P_7>
    <P_11>100.00</P_11>
    <P_12>8</P_12>
  </FakturaWiersz>
  <FakturaWierszCtrl>
    <LiczbaWierszyFaktur>3</LiczbaWierszyFaktur>
    <WartoscWierszyFaktur>350.00</WartoscWierszyFaktur>
  </FakturaWierszCtrl>
</JPK>";
    }
}
