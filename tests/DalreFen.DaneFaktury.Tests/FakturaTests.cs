/*
 * Round-trips a fully filled Faktura through its XML serializer and checks Check() on complete and
 * incomplete data. Kompletna builds the invoice both tests start from. The first test serializes
 * it, reads it back and serializes again, then spot-checks fields the reader must fill: DataVal
 * from the text put in Termin.Name, the flags and the gross total.
 */
using DalreFen.DaneFaktury;
using Xunit;

namespace DalreFen.DaneFaktury.Tests
{
    public class FakturaTests
    {
        static Faktura Kompletna()
        {
            var f = new Faktura();
            f.Kontrahent.NIP = "5260250274";
            f.NrFaktury.NrFaktury = "FV 12/03/2024";
            f.Data.Data = "05-03-2024";
            f.Termin.Name = "19-03-2024";
            f.Platnosc.Platnosc = "przelew";
            f.EwidencjaId = 3;
            f.Items.Add(new ValuesItems { Name = "OO", Item = true });
            f.KodyJpkVAT.Add(new KodJpkVatClass { Text = "TP" });
            f.PozycjeFvat.PozycjaNr = new[]
            {
                new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23", StawkaVatMob = StawkaVatMob.VAT23 },
                new NrPozycjiClass { LpPozycji = 2, KwotaNetto = 50m, StawkaVat = "NP", StawkaVatMob = StawkaVatMob.NieOpodatkowane }
            };
            return f;
        }

        [Fact]
        public void XmlZapisanaIOdczytanaJestRowna()
        {
            var f = Kompletna();
            string xml = Faktura.SerializeObject(f);

            var g = Faktura.DeserializeXml(xml);

            // Comparing the second serialization with the first catches any field the reader drops
            // or changes.
            Assert.Equal(xml, Faktura.SerializeObject(g));
            Assert.Equal("5260250274", g.Kontrahent.NIP);
            Assert.True(g.NrFaktury.FlagaNrFaktury);
            Assert.Equal(new System.DateTime(2024, 3, 19), g.Termin.DataVal);
            Assert.Equal(3, g.EwidencjaId);
            Assert.True(g.IsInverted);
            Assert.Equal(StawkaVatMob.np, g.PozycjeFvat.PozycjaNr[1].StawkaVatMob);
            // The gross total traced from Kompletna is 100 + 23 for the first row, plus 50 for the
            // second row, which has no VAT amount, giving 173.
            Assert.Equal(173m, g.PozycjeFvat.BruttoRazem);
        }

        [Fact]
        public void CheckKompletnaINiekompletna()
        {
            var f = Kompletna();
            Assert.True(f.Check());

            // Clearing only the invoice number, with everything else still filled, must be enough
            // to make Check fail.
            f.NrFaktury.NrFaktury = string.Empty;
            Assert.False(f.Check());
        }
    }
}
