using System;
using System.Linq;
using System.Web.Services.Protocols;
using Meltalix.Tests.Shared;
using Xunit;

namespace Meltalix.Business.Tests
{
    [Collection("PostgreSQL")]
    public class LicenceTests
    {
        private readonly DbFixture db;

        public LicenceTests(DbFixture db)
        {
            this.db = db;
        }

        /// <summary>
        /// The licence service stand-in refuses every call (SOAP fault), as the real one does for
        /// an unknown key. With no stored expiry date the validator must ask the service and the
        /// refusal reaches the caller, which closes the program.
        /// </summary>
        [Fact]
        public void RefusedLicenceIsReportedToTheCaller()
        {
            const string fault = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>Licencja odrzucona</faultstring></soap:Fault></soap:Body></soap:Envelope>";
            using (var service = new LocalHttpStandIn((path, body) => Tuple.Create(500, "text/xml; charset=utf-8", fault)))
            {
                Properties.Settings.Default["Meltalix_Business_MeltalixService_MeltalixService"] = service.Url + "service.soap";
                var ctx = db.Context;
                ctx.LoadLicencja();
                Assert.Equal(DateTime.MinValue, ctx.Licencja.KoniecLinecji);

                var validator = new LicenseValidator(ctx);
                var ex = Assert.ThrowsAny<SoapException>(() => validator.LicenseValidate());

                Assert.Contains("Licencja odrzucona", ex.Message);
                Assert.Contains(service.Requests, r => r.Contains("getMeltalixSessionKey"));
                Assert.False(validator.CloseApp);
            }
        }
    }
}
