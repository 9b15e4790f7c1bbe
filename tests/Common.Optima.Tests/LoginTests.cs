/*
 * Tests two ways of logging OptimaClass in. The first runs Init and then Zaloguj with the company
 * in one call, and checks the company data, registers, default currency and contractors. The
 * second logs the operator in first, then runs Init and then ZmienFirme, and checks the company
 * name and contractor list.
 */
using System.Linq;
using Xunit;

namespace Common.Optima.Tests
{
    [Collection("Optima")]
    public class LoginTests
    {
        private readonly OptimaFixture fx;

        public LoginTests(OptimaFixture fx)
        {
            this.fx = fx;
            OptimaFixture.FillHost();
        }

        [Fact]
        public void Zaloguj_OpensTheCompanyAndLoadsItsLists()
        {
            var optima = new OptimaClass();
            optima.Init(fx.Context);

            // This overload takes an empty first argument, the company, operator, password, false
            // and null.
            bool ok = optima.Zaloguj(string.Empty, OptimaFixture.Firma, OptimaFixture.Operator, OptimaFixture.Haslo, false, null, out string err);

            Assert.True(ok, optima.Error?.ToString());
            Assert.Equal("Biuro Testowe Sp. z o.o.", optima.Firma.Nazwa1);
            Assert.Equal("5260001246", optima.Firma.NIP);
            Assert.Equal(new[] { "ZAKUP" }, optima.RejestryZakup);
            Assert.Equal(new[] { "SPRZEDAŻ" }, optima.RejestrySprzedazy);
            Assert.Equal("PLN", optima.WalutaDomyslna.Nazwa);
            Assert.Single(optima.KontrahenciList);
        }

        [Fact]
        public void ZalogujOperatora_ThenZmienFirme_AsLoginUserPassDoes()
        {
            var optima = new OptimaClass();

            Assert.True(optima.Zaloguj(OptimaFixture.Operator, OptimaFixture.Haslo, null), optima.Error?.ToString());
            // Init comes between the operator login and ZmienFirme, following the order the test
            // name gives.
            optima.Init(fx.Context);
            Assert.True(optima.ZmienFirme(OptimaFixture.Firma, true), optima.Error?.ToString());

            Assert.Equal(OptimaFixture.Firma, optima.NazwaFirmy);
            Assert.Equal(new[] { "ALFA" }, optima.KontrahenciList.Select(k => k.Akronim));
        }
    }
}
