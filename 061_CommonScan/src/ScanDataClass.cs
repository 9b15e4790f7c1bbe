/*
 * Represents one scanned invoice in a list: the stored DaneFaktury row, the parsed Faktura, and
 * the amounts and dates shown with it. The constructor, or PoliczRozpocznanieInit after the
 * properties are set, deserializes DaneFaktury.NewXml into a second Faktura. It then scores how
 * closely the parsed Faktura matches it and stores the percentage in ProcentRozpoznania. DataDokF
 * parses the document date and sets DataFound as a side effect, so DataFound is meaningful only
 * after DataDokF has been read.
 */
using Common.Enums;
using Common.Functions;
using Meltalix.DB.Model;
using DalreFen.DaneFaktury;
using System;

namespace Common.Scan
{
    public class ScanDataClass
    {
        private Faktura faktura_old;
        public ScanDataClass() { }
        /// <summary>
        /// DataWplywu stays null for a null or empty data_wplywu. dane_faktury must not be null
        /// because its NewXml is read.
        /// </summary>
        public ScanDataClass(DaneFaktury dane_faktury, Faktura faktura, string data_wplywu, string numer_dokumentu, decimal netto, decimal vat, decimal brutto, int id_wpis)
        {
            DaneFaktury = dane_faktury;
            Faktura = faktura;
            if (!string.IsNullOrEmpty(data_wplywu))
            {
                DataWplywu = Converters.StringToDate(data_wplywu);
            }
            NumerDokumentu = numer_dokumentu;
            Netto = netto;
            Vat = vat;
            Brutto = brutto;
            ID_Wpis = id_wpis;
            // faktura_old stays null when NewXml is empty, and PoliczRozpoznanie then returns 0.
            if (!string.IsNullOrEmpty(dane_faktury.NewXml))
            {
                faktura_old = Faktura.DeserializeXml(dane_faktury.NewXml);
            }
            ProcentRozpoznania = PoliczRozpoznanie(faktura_old, Faktura, netto);
        }

        /// <summary>
        /// Recomputes the score from the current DaneFaktury, Faktura and Netto; DaneFaktury must
        /// be set. When NewXml is empty, faktura_old keeps whatever value it already had.
        /// </summary>
        public void PoliczRozpocznanieInit()
        {
            if (!string.IsNullOrEmpty(DaneFaktury.NewXml))
            {
                faktura_old = Faktura.DeserializeXml(DaneFaktury.NewXml);
            }
            ProcentRozpoznania = PoliczRozpoznanie(faktura_old, Faktura, Netto);
        }

        /// <summary>
        /// Adds weights for matching fields: NIP 0.25, invoice number 0.15, date 0.10, payment form
        /// 0.05 and net amounts 0.45. NIP and number mismatches still earn per-character credit.
        /// The sum is rounded to two places and multiplied by 100, and a null Faktura on either
        /// side gives 0. The default netto of decimal.MinValue means the stored net total is not
        /// overridden.
        /// </summary>
        public static decimal PoliczRozpoznanie(Faktura faktura_old, Faktura faktura, decimal netto = decimal.MinValue)
        {
            decimal p = 0;
            if (faktura_old == null || faktura == null)
                return p;

            // An identical NIP gives the full 0.25; otherwise each position holding the same
            // character in both NIPs adds 0.025, so two 10-character NIPs that differ in one digit
            // score 0.225. Kontrahent must be non-null on both sides, and after a mismatch both
            // NIPs must be non-null.
            if (faktura?.Kontrahent.NIP == faktura_old?.Kontrahent.NIP)
                p += 0.25m;
            else
            {
                var p2 = 0.025m;
                for (int i = 0; i < faktura.Kontrahent.NIP.Length; i++)
                {
                    if (faktura_old.Kontrahent.NIP.Length > i && faktura.Kontrahent.NIP[i] == faktura_old.Kontrahent.NIP[i])
                        p += p2;
                }
            }

            // Credit for a differing number is spread over the length of the new number: with 10
            // characters, each position that matches the old number adds 0.015.
            if (faktura_old.NrFaktury?.NrFaktury == faktura.NrFaktury?.NrFaktury)
                p += 0.15m;
            else
            if (faktura.NrFaktury.NrFaktury.Length > 0)
            {
                var p2 = (0.15m) / faktura.NrFaktury.NrFaktury.Length;
                for (int i = 0; i < faktura.NrFaktury.NrFaktury.Length; i++)
                {
                    if (faktura_old.NrFaktury.NrFaktury.Length > i && faktura.NrFaktury.NrFaktury[i] == faktura_old.NrFaktury.NrFaktury[i])
                        p += p2;
                }
            }


            var data_old = faktura_old.Data?.DataVal;
            var data_new = faktura.Data?.DataVal;

            // Equal dates add 0.10 unless they are DateTime.MinValue; two null dates also count as
            // equal and add it.
            if (data_old == data_new && data_new != DateTime.MinValue)
                p += 0.1m;

            // Equal payment texts, including both null, add 0.05.
            if (faktura.Platnosc?.Platnosc == faktura_old.Platnosc?.Platnosc)
                p += 0.05m;

            decimal netto_old =0, netto_new =0;
            // Without summary rows on either side the score ends here, so the net part adds
            // nothing.
            if (faktura.PozycjeFvat == null ||faktura_old.PozycjeFvat == null)
                return (Math.Round(p,2) * 100);

            if (faktura.PozycjeFvat.PozycjaNr == null || faktura_old.PozycjeFvat.PozycjaNr == null)
                return (Math.Round(p,2) * 100);

            // With 3 rate rows p4 is 0.15 and each equal net amount or equal rate adds 0.075; an
            // empty array gives 0.
            var p4 = faktura.PozycjeFvat.PozycjaNr.Length > 0 ? 0.45m / faktura.PozycjeFvat.PozycjaNr.Length : 0m;
            var p5 = p4 / 2;
            // netto_old holds the parsed Faktura's total and netto_new the stored one's. A
            // supplied netto replaces the stored total, so the check becomes the parsed total
            // against that figure.
            netto_old += faktura.PozycjeFvat.NettoRazem;
            netto_new += faktura_old.PozycjeFvat.NettoRazem;
            if(netto != decimal.MinValue)
            {
                netto_new = netto;
            }
            // Equal totals give the full 0.45. Otherwise rows are compared by index, each matching
            // net amount and each matching rate earning p5, and rows beyond the end of the stored
            // array earn nothing.
            if (netto_old == netto_new)
                p += 0.45m;
            else
            {
                for (int i = 0; i < faktura.PozycjeFvat.PozycjaNr.Length; i++)
                {
                    if (faktura_old.PozycjeFvat.PozycjaNr?.Length > i)
                    {
                        if (faktura_old.PozycjeFvat.PozycjaNr[i].KwotaNetto == faktura.PozycjeFvat.PozycjaNr[i].KwotaNetto)
                            p += p5;
                        if (faktura_old.PozycjeFvat.PozycjaNr[i].StawkaVat == faktura.PozycjeFvat.PozycjaNr[i].StawkaVat)
                            p += p5;
                    }
                }
            }
            // Rounding happens before scaling, so 0.6375 becomes 0.64 and the result is 64.
            return (Math.Round(p, 2) * 100);

        }
        public Meltalix.DB.Model.DaneFaktury DaneFaktury { get; set; }
        public Faktura Faktura { get; set; }
        /// <summary>
        /// Returns null when there is no Faktura, no Data or no date text. Unparsable text returns
        /// DateTime.MinValue instead of throwing. DataFound is updated only by reads that reach
        /// parsing.
        /// </summary>
        public DateTime? DataDokF
        {
            get
            {
                if (Faktura?.Data == null)
                    return null;
                if (string.IsNullOrEmpty(Faktura.Data.Data))
                    return null;
                DateTime? data = null;
                try
                {
                    data = Converters.StringToDate(Faktura.Data.Data);
                }
                catch
                {
                    data = DateTime.MinValue;
                }
                DataFound = data != DateTime.MinValue;
                return data;
            }
        }
        /// <summary>
        /// Empty when DaneFaktury or its KatalogWeb is missing. Otherwise the text must parse as an
        /// integer, which is cast to KatalogMeltalixApi and shown through its description
        /// attribute.
        /// </summary>
        public string KatalogWeb => DaneFaktury == null ? string.Empty : string.IsNullOrEmpty(DaneFaktury.KatalogWeb) ?
            string.Empty : ((KatalogMeltalixApi)(Convert.ToInt32(DaneFaktury.KatalogWeb))).DescriptionAttr();
        public bool DataFound { get; private set; }
        public DateTime? DataWplywu { get; set; }
        public DateTime? DataDokumentu { get; set; }
        public decimal Netto { get; set; }
        public decimal Vat { get; set; }
        public decimal Brutto { get; set; }
        public string NumerDokumentu { get; set; } = string.Empty;
        public decimal ProcentRozpoznania { get; private set; }
        public int ID_Wpis { get; set; } = -1;
        public bool IsPosition { get; set; }
        public string IdKsiegowe { get; set; } = string.Empty;
        public TimeSpan CzasWprowadzania => GetCzasWprowadzenia();

        public int KontrahentStatus { get; set; }

        public string SearchCol { get; set; } = string.Empty;
        /// <summary>
        /// Converts the stored CzasWprowadzenia milliseconds into a TimeSpan, or zero when the row
        /// or the value is missing; for example, 90000 gives one minute thirty seconds.
        /// </summary>
        public TimeSpan GetCzasWprowadzenia()
        {
            if (DaneFaktury == null)
                return TimeSpan.Zero;
            if (!DaneFaktury.CzasWprowadzenia.HasValue)
                return TimeSpan.Zero;
            return TimeSpan.FromMilliseconds(DaneFaktury.CzasWprowadzenia.Value);
        }




    }
}
