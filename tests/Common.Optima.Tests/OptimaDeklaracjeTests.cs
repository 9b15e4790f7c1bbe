/*
 * Checks that OptimaDeklaracje, after a login to the host built by OptimaFixture.FillHost, reads a
 * month's declaration headers and JPK files from the company database and turns each into a
 * BoolDeklFlag. The test writes its rows straight into the host tables, logs in, loads one month
 * for the fixture's company and compares the flag of each declaration.
 */
using ADODB;
using Common.Enums;
using System;
using Xunit;

namespace Common.Optima.Tests
{
    [Collection("Optima")]
    public class OptimaDeklaracjeTests
    {
        private readonly OptimaFixture fx;

        public OptimaDeklaracjeTests(OptimaFixture fx)
        {
            this.fx = fx;
            // Rebuilds the host before each test, so rows inserted by one test never reach the
            // next.
            OptimaFixture.FillHost();
        }

        [Fact]
        public void LoadDeklaracje_ReadsTheMonthsDeclarationsAndTheirStatus()
        {
            var db = new Connection(OptimaFixture.Baza);
            db.Execute("INSERT INTO CDN.Firma (Fir_Numer, Fir_Wartosc) VALUES (1771, '1')");
            db.Execute("INSERT INTO CDN.Firma (Fir_Numer, Fir_Wartosc) VALUES (1768, '1')");
            db.Execute("INSERT INTO CDN.Firma (Fir_Numer, Fir_Wartosc) VALUES (1773, '0')");
            db.Execute("INSERT INTO CDN.DeklNag (DkN_DkNID, DkN_RokMiesiac, DkN_TypDeklar, DkN_EDekl_Status) VALUES (1, '202403', 1, '200')");
            db.Execute("INSERT INTO CDN.DeklNag (DkN_DkNID, DkN_RokMiesiac, DkN_TypDeklar, DkN_EDekl_Status) VALUES (2, '202403', 10, '301')");
            // This header lies in the month before the loaded range, so it takes no part in the
            // flags read below.
            db.Execute("INSERT INTO CDN.DeklNag (DkN_DkNID, DkN_RokMiesiac, DkN_TypDeklar, DkN_EDekl_Status) VALUES (3, '202402', 1, '')");
            db.Execute("INSERT INTO CDN.PlikiJPK (Jpk_Rok, Jpk_Miesiac, JPK_Typ, JPK_Status, JPK_DataUtworzenia) VALUES (2024, 3, 'JPK_V7M', '3', 20240410)");
            var optima = new OptimaClass();
            optima.Init(fx.Context);
            // Zaloguj must succeed first, because OptimaDeklaracje is built on the logged-in
            // OptimaClass.
            Assert.True(optima.Zaloguj(string.Empty, OptimaFixture.Firma, OptimaFixture.Operator, OptimaFixture.Haslo, false, null, out string err), optima.Error?.ToString());

            var d = new OptimaDeklaracje(optima);
            d.LoadDeklaracje(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), OptimaFixture.Firma);

            Assert.Equal(BoolDeklFlag.Potwierdzony, d.Vat7.Flag);
            Assert.Equal(BoolDeklFlag.Blad, d.Pit4.Flag);
            Assert.Equal(BoolDeklFlag.NieDotyczy, d.Pit5.Flag);
            Assert.Equal(BoolDeklFlag.NieDotyczy, d.VatUE.Flag);
            Assert.Equal(BoolDeklFlag.Potwierdzony, d.JpkV7.Flag);
        }
    }
}
