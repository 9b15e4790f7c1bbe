using Common.Enums;
using Meltalix.Business.ExternalApi;
using Meltalix.Business.RESTApi;
using Meltalix.Data.Helpers;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using System;
using System.Linq;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Xml;
using Xunit;

namespace Meltalix.Business.Tests
{
    /// <summary>
    /// The product's clients against the stand-in of the outside web services (stubs/WebServices),
    /// started as a process with data written by the test, its address put in the settings.
    /// </summary>
    [Collection("PostgreSQL")]
    public class WebServicesTests
    {
        private readonly DbFixture db;

        public WebServicesTests(DbFixture db)
        {
            this.db = db;
        }

        /// <summary>
        /// A contractor's VAT status from the white list: an active subject is ACTIVE, one removed
        /// from the register before today is INACTIVE, and the account check finds its account.
        /// </summary>
        [Fact]
        public void WhiteListGivesStatusOfTheRegister()
        {
            using (var ws = new WebServicesProcess())
            {
                ws.Zapisz("wl/podmioty.json", "[{\"nip\":\"5260250274\",\"name\":\"Alfa\",\"statusVat\":\"Czynny\",\"accountNumbers\":[\"12105000997603123456789123\"]},"
                    + "{\"nip\":\"7010000009\",\"name\":\"Beta\",\"statusVat\":\"Czynny\",\"removalDate\":\"2024-01-31\"}]");
                Properties.Settings.Default["Meltalix_Business_ExternalApi_RejestrWLApi"] = ws.Url + "wl";
                var api = new RejestrWLApi();

                Assert.Equal(StatusPodatnikVat.Czynny, api.StatusVatPodatnika("5260250274"));
                Assert.Equal(StatusPodatnikVat.Niezarejestrowany, api.StatusVatPodatnika("7010000009"));
                Assert.True(api.CheckAccount("5260250274", "12105000997603123456789123"));
                Assert.False(api.CheckAccount("5260250274", "99105000997603123456789123"));
            }
        }

        /// <summary>
        /// NBP rate of a Sunday: no table that day, so the rate of the Friday before.
        /// </summary>
        [Fact]
        public void NbpGivesRateOfLastTableBeforeTheDate()
        {
            using (var ws = new WebServicesProcess())
            {
                ws.Zapisz("nbp/kursy.json", "[{\"code\":\"EUR\",\"currency\":\"euro\",\"no\":\"049/A/NBP/2024\",\"effectiveDate\":\"2024-03-08\",\"mid\":4.3012},"
                    + "{\"code\":\"EUR\",\"currency\":\"euro\",\"no\":\"050/A/NBP/2024\",\"effectiveDate\":\"2024-03-11\",\"mid\":4.3123}]");
                Properties.Settings.Default["Meltalix_Business_RESTApi_NBPRestApi"] = ws.Url + "nbp/";

                var kurs = new NBPRestApi().GetKursFromDate("EUR", new DateTime(2024, 3, 10));

                Assert.Equal(4.3012m, kurs.Kurs);
                Assert.Equal(new DateTime(2024, 3, 8), kurs.Data);
                Assert.Equal("049/A/NBP/2024", kurs.NrTabeli);
            }
        }

        /// <summary>
        /// The first-run wizard's calls with a key: the stand-in's licence service refuses it.
        /// </summary>
        [Fact]
        public void LicenceServiceRefusesTheKey()
        {
            using (var ws = new WebServicesProcess())
            {
                Properties.Settings.Default["Meltalix_Business_MeltalixService_MeltalixService"] = ws.Url + "platforma";
                var validator = new LicenseValidator(db.Context);

                var ex = Assert.ThrowsAny<SoapException>(() => validator.GetListOfPrograms(validator.GetSessionKeyByUserKey("ABCD-1234-EFGH")));

                Assert.Contains("Licencja odrzucona", ex.Message);
            }
        }

        /// <summary>
        /// The pattern of a posted document's number goes to the dictionaries service (SOAP) for the
        /// seller's NIP, with its length, first word and the user who sent it.
        /// </summary>
        [Fact]
        public void WzorzecNumeruTrafiaDoSlownika()
        {
            var rule = new Rules { Name = "Ksiegowa" };
            var user = new Users { Name = "anna", Rules = rule, Password = "x" };
            using (var tr = db.Context.DbSession.BeginTransaction())
            {
                db.Context.DbSession.Save(rule);
                db.Context.DbSession.Save(user);
                tr.Commit();
            }
            db.Context.InitLoginUser(user);
            using (var ws = new WebServicesProcess())
            {
                Properties.Settings.Default["Meltalix_Business_SlownikWS_SlownikiWebService"] = ws.Url + "slownik/SlownikiWebService.asmx";

                db.Context.SendWzorceSoap("526-025-02-74", " FV/123/2024 ");

                var wzorzec = Newtonsoft.Json.Linq.JArray.Parse(ws.Wczytaj("slownik/wzorce.json")).Single();
                Assert.Equal("5260250274", (string)wzorzec["nip"]);
                Assert.Equal(PatternBuilder.BuildPattern("FV/123/2024"), (string)wzorzec["Wzorzec"]);
                Assert.Equal(11, (int)wzorzec["Dlugosci"][0]);
                Assert.Equal("FV", (string)wzorzec["SlowaKluczowe"][0]);
                Assert.Equal("anna", (string)wzorzec["uzytkownik"]);
            }
        }

        /// <summary>
        /// The e-ZLA report request (no service here, so the envelope that Pobierz posts): well-formed
        /// SOAP 1.1 with the query in the service's namespace; a password with XML and format
        /// characters goes as it is.
        /// </summary>
        [Fact]
        public void EzlaReportRequestIsWellFormedSoap()
        {
            var koperta = typeof(EzlaSoapApi).GetMethod("ConstructSoapRequest", BindingFlags.NonPublic | BindingFlags.Instance);
            var ns = new XmlNamespaceManager(new NameTable());
            ns.AddNamespace("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            ns.AddNamespace("zus", "http://zus/zus.channel.platnikRaportyZla:wsdlPlatnikRaportyZla");

            var xml = new XmlDocument();
            xml.LoadXml((string)koperta.Invoke(new EzlaSoapApi("biuro", "haslo"), new object[] { "5260250274", new DateTime(2024, 3, 5) }));
            var zapytanie = xml.SelectSingleNode("/soapenv:Envelope/soapenv:Body/zus:PobierzRaporty", ns);
            Assert.NotNull(zapytanie);
            Assert.Equal(new[] { "biuro", "haslo", "5260250274", "2024-03-05" }, zapytanie.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText));

            xml.LoadXml((string)koperta.Invoke(new EzlaSoapApi("biuro", "P&ss<{0}>"), new object[] { "5260250274", new DateTime(2024, 3, 5) }));
            Assert.Equal("P&ss<{0}>", xml.SelectSingleNode("//zus:PobierzRaporty/haslo", ns).InnerText);
        }
    }
}
