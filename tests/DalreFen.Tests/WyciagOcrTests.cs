/*
 * Checks bank statement recognition. Wyciag draws a statement as a text PDF through Pliki, Czytaj
 * runs OcrMainClassW.WyciagOCR on it and returns the WyciagBankowy, and Opis flattens each
 * position into one pipe-separated line, so a whole statement compares as a string array. Od and
 * Do span the previous calendar month, which makes the period and operation dates computed rather
 * than fixed. Variants of one layout change the account number, which the tests expect to choose
 * the bank and reader, print a wrong last balance, or move the closing balance and page number
 * into a footer layout.
 */
using Common.Enums;
using DalreFen.WyciagBnk;
using DalreFen.WyciagBnk.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

namespace DalreFen.Tests
{
    public class WyciagOcrTests
    {
        /// <summary>
        /// Od is the first day of the previous month, and Do is the day before the first of the
        /// current month.
        /// </summary>
        static readonly DateTime Od = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
        static readonly DateTime Do = Od.AddMonths(1).AddDays(-1);

        static WyciagBankowy Czytaj(string pdf)
        {
            using (var ocr = new OcrMainClassW())
            {
                Assert.True(ocr.WyciagOCR(pdf), ocr.Error);
                return ocr.Wyciag;
            }
        }

        static string Opis(Pozycja p)
        {
            // Dates print as dd.MM only and amounts with invariant dots. Null or empty fields
            // leave nothing between the pipes, and Warning ends the line as True or False.
            return string.Format(CultureInfo.InvariantCulture, "{0:dd.MM}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}",
                p.DataKsiegowania, p.TypOperacji, p.Kwota, p.KwotaPo, p.NazwaKontrahenta, p.AdresKontrahenta, p.NrKontaKontrahenta, p.Opis, p.Warning);
        }

        /// <summary>
        /// Wyciąg banku bez własnego czytnika (Santander, 1090): kolumny dat, opisu, kwoty i salda.
        /// Inny rachunek wybiera bank i jego czytnik. Ze stopką: bez linii okresu, saldo końcowe w
        /// nagłówku, numer strony pod ostatnią operacją.
        /// </summary>
        static string Wyciag(string name, string saldoPoOplacie, string rachunek = "PL61 1090 1014 0000 0712 1981 2874", bool stopka = false)
        {
            var t = new List<(double, double, string)>
            {
                (40, 50, "Wyciąg bankowy nr 11/2026"), (450, 50, "Strona 1 z 1"),
                (40, 70, "Rachunek: " + rachunek),
                (40, 85, "Waluta rachunku: PLN"),
                (40, 100, $"Okres: {Pliki.D(Od)} - {Pliki.D(Do)}"),
                (40, 115, "Saldo początkowe: 10 000,00"),
                (40, 145, "Data operacji"), (110, 145, "Data księg."), (180, 145, "Opis operacji"), (400, 145, "Kwota"), (480, 145, "Saldo po operacji"),
            };
            // y advances 12 points per description line plus 6 between operations, so each
            // operation starts below the previous one's last line.
            double y = 165;
            void Wiersz(DateTime d, string kwota, string saldo, params string[] opis)
            {
                // Dates, amount and balance go only on the operation's first line, and the
                // description lines stack beneath it in the 180 column.
                t.Add((40, y, Pliki.D(d))); t.Add((110, y, Pliki.D(d))); t.Add((400, y, kwota + " PLN")); t.Add((480, y, saldo + " PLN"));
                foreach (string o in opis) { t.Add((180, y, o)); y += 12; }
                y += 6;
            }
            // Balances run 10 000,00 + 1 500,00 = 11 500,00, then − 300,00 = 11 200,00, then −
            // 50,00 = 11 150,00, which equals the closing balance unless saldoPoOplacie differs.
            Wiersz(Od.AddDays(2), "1 500,00", "11 500,00", "Przelew przychodzący", "Jan Kowalski", "ul. Polna 1", "00-950 Warszawa", "Faktura FV/1/2026");
            Wiersz(Od.AddDays(9), "-300,00", "11 200,00", "Przelew wychodzący", "ABC Usługi Sp. z o.o.", "ul. Leśna 2", "30-001 Kraków", "61 1090 1014 0000 0712 1981 2874", "Zapłata FV/123/2026");
            Wiersz(Od.AddDays(19), "-50,00", saldoPoOplacie, "Opłata", "Opłata za prowadzenie rachunku");
            if (stopka)
            {
                // Drops the period line and both page-number lines, then puts the closing balance
                // at y 130 in the header and the page number at y 800, below the last operation.
                t.RemoveAll(x => x.Item3.StartsWith("Okres") || x.Item3.StartsWith("Strona"));
                t.Add((40, 130, "Saldo końcowe: 11 150,00"));
                t.Add((250, 800, "Strona 1 z 1"));
            }
            else
                t.Add((40, y + 10, "Saldo końcowe: 11 150,00"));
            return Pliki.Pdf(name, t);
        }

        [Fact]
        public void WyciagCzytanyOgolnymCzytnikiem()
        {
            WyciagBankowy w = Czytaj(Wyciag("wyciag.pdf", "11 150,00"));

            Assert.Equal("61109010140000071219812874", w.NrKontaWlasciciela);
            Assert.Equal(BankEnum.SantanderBP, w.RodzajBanku);
            Assert.Equal("PLN", w.Waluta);
            Assert.Equal("11/2026", w.NrWyciagu);
            Assert.Equal(Od, w.Okres.OkresOd);
            Assert.Equal(Do, w.Okres.OkresDo);
            Assert.Equal(10000m, w.SaldoPoczatkowe);
            Assert.Equal(11150m, w.SaldoKoncowe);
            Assert.Equal(new[]
            {
                $"{Od.AddDays(2):dd.MM}|Przelew przychodzący|1500.00|11500.00|Jan Kowalski|ul. Polna 1 00-950 Warszawa||Faktura FV/1/2026|False",
                $"{Od.AddDays(9):dd.MM}|Przelew wychodzący|-300.00|11200.00|ABC Usługi Sp. z o.o.|ul. Leśna 2 30-001 Kraków|61109010140000071219812874|Zapłata FV/123/2026|False",
                $"{Od.AddDays(19):dd.MM}|Opłata|-50.00|11150.00||||za prowadzenie rachunku|False",
            }, w.Pozycje.Select(Opis));
        }

        /// <summary>
        /// Kwoty zgodne z saldami nagłówka: źle wydrukowane saldo po ostatniej operacji nie
        /// oznacza pozycji jako wątpliwej (czytnik dostaje saldo końcowe, nie dwa razy początkowe).
        /// </summary>
        [Fact]
        public void SaldoKoncoweDochodziDoCzytnika()
        {
            // The balance after the fee is printed as 11 105,00, while 11 150,00 is the value that
            // fits the header.
            WyciagBankowy w = Czytaj(Wyciag("wyciag-saldo.pdf", "11 105,00"));

            Assert.Equal(3, w.Pozycje.Count);
            Assert.DoesNotContain(w.Pozycje, p => p.Warning);
        }

        /// <summary>
        /// Ten sam wyciąg z rachunku banku spółdzielczego (8493) i jego czytnikiem: wiersz z jedną
        /// linią w kolumnie kontrahenta nie przerywa czytania pozostałych pozycji.
        /// </summary>
        [Fact]
        public void WyciagBankuSpoldzielczegoCzytanyWCalosci()
        {
            WyciagBankowy w = Czytaj(Wyciag("wyciag-bs.pdf", "11 150,00", "PL69 8493 0004 0000 0000 0012 3456"));

            Assert.Equal(BankEnum.BankSpoldzielczy, w.RodzajBanku);
            Assert.Equal(new[] { 1500m, -300m, -50m }, w.Pozycje.Select(p => p.Kwota));
        }

        /// <summary>
        /// Numer strony w stopce pod ostatnią operacją nie jest dodatkową pozycją bez daty; okres
        /// wyciągu bez linii "Okres" biorą daty operacji.
        /// </summary>
        [Fact]
        public void StopkaStronyPoOstatniejPozycji()
        {
            WyciagBankowy w = Czytaj(Wyciag("wyciag-stopka.pdf", "11 150,00", stopka: true));

            Assert.Equal(new[] { 1500m, -300m, -50m }, w.Pozycje.Select(p => p.Kwota));
            // Without a period line, OkresOd is expected from the first operation, two days after
            // Od.
            Assert.Equal(Od.AddDays(2), w.Okres.OkresOd);
        }

        [Fact]
        public void WyciagCitiWlasnymCzytnikiem()
        {
            // This layout differs from Wyciag: dd/MM dates open each operation, amounts use comma
            // thousands and dot decimals, and the account follows the IBAN phrase. A SALDO KOŃCOWE
            // row closes the list.
            string pdf = Pliki.Pdf("citi.pdf", new List<(double, double, string)>
            {
                (40, 50, "Wyciąg nr 11/2026"),
                (40, 70, "Waluta: PLN"),
                (40, 85, $"Okres: {Pliki.D(Od)} - {Pliki.D(Do)}"),
                (40, 100, "Saldo początkowe 10,000.00"),
                (40, 120, "Numer Rachunku w formacie IBAN PL04 1030 1508 0000 0000 0812 3456"),
                (40, 140, $"{Od.AddDays(2):dd/MM} PRZELEW PRZYCHODZĄCY"), (400, 140, "1,500.00"), (480, 140, "11,500.00"),
                (60, 152, "JAN KOWALSKI 61 1090 1014 0000 0712 1981 2874 FAKTURA FV/1/2026"),
                (40, 170, $"{Od.AddDays(9):dd/MM} OPŁATA"), (400, 170, "-50.00"), (480, 170, "11,450.00"),
                (60, 182, "OPŁATA ZA PROWADZENIE RACHUNKU"),
                (40, 200, $"{Do:dd/MM} SALDO KOŃCOWE"), (480, 200, "11,450.00"),
            });

            WyciagBankowy w = Czytaj(pdf);

            Assert.Equal(BankEnum.CitiBank, w.RodzajBanku);
            Assert.Equal("04103015080000000008123456", w.NrKontaWlasciciela);
            Assert.Equal(11450m, w.SaldoKoncowe);
            // The expected positions have no operation type and keep the upper-case descriptions.
            // The closing row gives SaldoKoncowe 10 000 + 1 500 − 50 = 11 450 and is not listed as
            // a position.
            Assert.Equal(new[]
            {
                $"{Od.AddDays(2):dd.MM}||1500.00|11500.00|JAN KOWALSKI||61109010140000071219812874|FAKTURA FV/1/2026|False",
                $"{Od.AddDays(9):dd.MM}||-50.00|11450.00||||OPŁATA ZA PROWADZENIE RACHUNKU|False",
            }, w.Pozycje.Select(Opis));
        }
    }
}
