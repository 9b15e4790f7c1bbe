using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using Common.Enums;
using Common.Functions;
using DalreFen.DaneFaktury;
using Meltalix.Data.EDI.ExchangeDoc;
using Meltalix.Data.Helpers;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Xunit;

namespace Meltalix.Data.Tests
{
    public class DataTests
    {
        [Fact]
        public void BuildPattern_NumberOfSameShapeMatches()
        {
            var pattern = PatternBuilder.BuildPattern("FV/12/2024");
            Assert.Equal(@"[a-zA-Z]+/\d+/\d+", pattern);
            Assert.Matches("^" + pattern + "$", "FS/7/2025");
            Assert.DoesNotMatch("^" + pattern + "$", "FS-7/2025");
            Assert.Equal("[0-9]{3}", PatternBuilder.BuildPattern("123"));
        }

        [Fact]
        public void SqlConnectionVars_PasswordEncryptedAndConnectionStringBuilt()
        {
            var vars = new SqlConnectionVars(DbType.SqlServer) { Server = @"srv\SQL", User = "sa", Password = "tajne", DbName = "CDN_Firma" };
            var json = vars.GetConnJson();
            Assert.DoesNotContain("tajne", json);

            var loaded = new SqlConnectionVars(DbType.SqlServer);
            loaded.LoadJsonObject(json);
            var csb = new SqlConnectionStringBuilder(loaded.GetConnString());
            Assert.Equal(@"srv\SQL", csb.DataSource);
            Assert.Equal("CDN_Firma", csb.InitialCatalog);
            Assert.Equal("sa", csb.UserID);
            Assert.Equal("tajne", csb.Password);

            loaded.WinAuth = true;
            csb = new SqlConnectionStringBuilder(loaded.GetConnString());
            Assert.True(csb.IntegratedSecurity);
            Assert.Equal("", csb.UserID);
        }

        [Fact]
        public void PozycjaVat_AmountsFollowTheRate()
        {
            var stawki = new List<StawkaVat>
            {
                new StawkaVat { ID = 1, Nazwa = "23%", Wartosc = 23 },
                new StawkaVat { ID = 2, Nazwa = "8%", Wartosc = 8 },
                new StawkaVat { ID = 3, Nazwa = "5%", Wartosc = 5 },
            };
            var p = new PozycjaVatBase(stawki) { IdStawka = 1, KwotaNetto = 100m };
            Assert.Equal(new[] { 100m, 23m, 123m }, new[] { p.KwotaNetto, p.KwotaVat, p.KwotaBrutto });
            Assert.Equal(StawkaVatMob.V23, p.StawkaVatMob);

            p.IdStawka = 2;
            Assert.Equal(new[] { 100m, 8m, 108m }, new[] { p.KwotaNetto, p.KwotaVat, p.KwotaBrutto });
            Assert.Equal(StawkaVatMob.V8, p.StawkaVatMob);

            p.IdStawka = 3;
            p.KwotaBrutto = 210m;
            Assert.Equal(new[] { 200m, 10m, 210m }, new[] { p.KwotaNetto, p.KwotaVat, p.KwotaBrutto });
            Assert.Equal(StawkaVatMob.V5, p.StawkaVatMob);
        }

        [Fact]
        public void PozycjaVat_UnknownRateIdKeepsTheRate()
        {
            var stawki = new List<StawkaVat> { new StawkaVat { ID = 1, Nazwa = "23%", Wartosc = 23 } };
            var p = new PozycjaVatBase(stawki) { IdStawka = 1, KwotaNetto = 100m };

            p.IdStawka = 9;
            Assert.Equal(new[] { 100m, 23m, 123m }, new[] { p.KwotaNetto, p.KwotaVat, p.KwotaBrutto });
            p.KwotaNetto = 200m;
            Assert.Equal(new[] { 200m, 46m, 246m }, new[] { p.KwotaNetto, p.KwotaVat, p.KwotaBrutto });
        }

        [Fact]
        public void RejestrVat_TotalsSumTheLines()
        {
            var r = new RejestrVatItem();
            r.AddPozycja(100m, 23m, 123m, 1, StawkiVAT.Stawka23);
            r.AddPozycja(50.55m, 4.04m, 54.59m, 2, StawkiVAT.Stawka8);
            Assert.Equal(150.55m, r.NettoRazem);
            Assert.Equal(27.04m, r.VatRazem);
            Assert.Equal(177.59m, r.BruttoRazem);
        }

        [Fact]
        public void Podatek_EdekXmlReadsBack()
        {
            var p = new Podatek(new DaneDeklaracji())
            {
                Typ = TypDeklaracji.VAT7, NIP = "5260001246", Deklaracja = "VAT-7", Kwota = 1234.56m,
                Rok = "2024", Miesiac = "2", DataDeklaracji = "2024-03-25", Wersjaformularza = 1
            };
            var doc = Serialization.DeserializeXmlString<ExchangeDocument>(p.EdekXml);
            Assert.Equal("VAT-7", doc.Type);
            Assert.Equal(TypDeklaracji.VAT7.DescriptionAttr(), doc.FormType);
            Assert.Equal("5260001246", doc.NipPayer);
            Assert.Equal(1234.56m, doc.TotalSum);
            Assert.Equal("2", doc.MonthDoc);
            Assert.Equal("2024", doc.YearDoc);
            Assert.Equal(1, doc.FormVersion);
        }

        [Fact]
        public void Customer_SavedAndLoadedFromFile()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                new Customer
                {
                    Name = "Firma Testowa", NIP = "5260001246",
                    People = new[] { new Person { FirstName = "Jan", LastName = "Kowalski" } },
                    Addresses = new Address { City = "Warszawa", Zip = "00-001" },
                    Phones = new Phone { Number = "600100200" },
                    Emails = new Email { Email1 = "biuro@example.com" }
                }.SaveToFile(file);

                var c = Customer.LoadFromFile(file);
                Assert.Equal("Firma Testowa", c.Name);
                Assert.Equal("Kowalski", Assert.Single(c.People).LastName);
                Assert.Equal("00-001", c.Addresses.Zip);
                Assert.Equal("600100200", c.Phones.Number);
                Assert.Equal("biuro@example.com", c.Emails.Email1);
            }
            finally
            {
                File.Delete(file);
            }

            Assert.False(Customer.Deserialize("<Podmiot/>", out Customer bad, out Exception ex));
            Assert.Null(bad);
            Assert.IsType<InvalidOperationException>(ex);
        }
    }
}
