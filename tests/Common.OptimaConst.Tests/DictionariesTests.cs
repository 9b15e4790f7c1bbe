/*
 * Checks that Dictionaries.InitParams builds its pick lists from the dictionaries in
 * OptimaContext.Instance.Slowniki. Each test first resets that process-wide context and fills only
 * the entries it needs. It then compares the lists item by item.
 */
using System.Linq;
using Optima.Common.Logic;
using Xunit;

namespace Common.OptimaConst.Tests
{
    // One class: the dictionaries come from the process-wide Optima context.
    public class DictionariesTests
    {
        [Fact]
        public void InitParams_ReadsTheCompanysPickLists()
        {
            // Reset comes first because Slowniki is shared by every test in the process.
            OptimaContext.Reset();
            var s = OptimaContext.Instance.Slowniki;
            // Keys are kept in the item text: key 13 with text 'Zakup towarów' shows as 'Zakup
            // towarów [13]'.
            s.KolumnyKPZakup[13] = "Zakup towarów";
            s.KolumnyKPZakup[14] = "Koszty uboczne";
            s.KolumnyKPSprzedaz[7] = "Sprzedaż towarów";
            s.OdliczeniaVAT[1] = "Tak";
            s.RodzajeZakupu[1] = "Towary";
            s.RodzajeSprzedazy[2] = "Usługi";
            s.StatusyKontrahenta[0] = "Krajowy";
            s.StatusyDostawcy[3] = "Dostawca";
            s.StatusyOdbiorcy[4] = "Odbiorca";

            var d = new Dictionaries();
            d.InitParams();

            Assert.Equal(new[] { "Zakup towarów [13]", "Koszty uboczne [14]" }, d.KolumnyKPRZakup.Select(x => x.ToString()));
            Assert.Equal("Sprzedaż towarów [7]", d.KolumnyKPRSprzedaz.Single().ToString());
            Assert.Equal("Tak [1]", d.OdliczeniaVAT.Single().ToString());
            Assert.Equal("Towary [1]", d.RodzajZakup.Single().ToString());
            Assert.Equal("Usługi [2]", d.RodzajSprzedaz.Single().ToString());
            Assert.Equal("Krajowy [0]", d.StatusyKontrahenta.Single().ToString());
            Assert.Equal("Dostawca [3]", d.StatusyDostawcy.Single().ToString());
            Assert.Equal("Odbiorca [4]", d.StatusyOdbiorcy.Single().ToString());
            // StrukturyVAT is not filled from Slowniki above, yet it is expected to hold the
            // values 0, 1 and 2.
            Assert.Equal(new[] { 0, 1, 2 }, d.StrukturyVAT.Select(x => x.Wartosc));
        }

        [Fact]
        public void InitParams_BuildsNewListsSoAnOldListKeepsItsItems()
        {
            OptimaContext.Reset();
            OptimaContext.Instance.Slowniki.StatusyDostawcy[1] = "Stary";
            var d = new Dictionaries();
            d.InitParams();
            var old = d.StatusyDostawcy;

            OptimaContext.Instance.Slowniki.StatusyDostawcy[2] = "Nowy";
            d.InitParams();

            // The second InitParams assigns new list objects. The list taken before therefore
            // keeps its one item, while the current list has two.
            Assert.Single(old);
            Assert.Equal(2, d.StatusyDostawcy.Count);
        }
    }
}
