/*
 * Checks how RegonGusDownloader turns registry answers into a client's KlientGus row with its PKD
 * codes. The first test serves fixed XML from an HttpListener on a free local port. It answers the
 * entity lookup by NIP and the PKD lookup by the REGON that the entity answer returned. The second
 * test serves the same kind of data from a WebServicesProcess fed with JSON files. Both point the
 * service at their server through the BIR_SERVICE_URL environment variable, run the download
 * inside a committed transaction, and clear the session before reading the stored row.
 */
using BIRService;
using Common.CRM.Helpers;
using Meltalix.DB.Model;
using Meltalix.Tests.Shared;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Common.CRM.Tests
{
    public class GusTests
    {
        /// <summary>
        /// A client's register data is read from the GUS registry (a stand-in on 127.0.0.1 that
        /// answers by NIP and by REGON) and stored as the client's KlientGus row with its PKD
        /// codes; the register's missing start date stays unset.
        /// </summary>
        [Fact]
        public void DanePobraneZGusZapisaneUKlienta()
        {
            // Binding to port 0 lets the system pick a free port, and stopping the TcpListener
            // right away frees that port for the HttpListener.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            var zapytania = new System.Collections.Generic.List<string>();
            new Thread(() =>
            {
                try
                {
                    // The loop ends only when GetContext throws after http.Stop(), and both
                    // exceptions caught below end the background thread quietly.
                    while (true)
                    {
                        var c = http.GetContext();
                        zapytania.Add(c.Request.Url.PathAndQuery);
                        // Only two requests get an answer: /podmiot with the client's NIP, and
                        // /pkd with the REGON carried in the first answer. So the PKD lookup
                        // succeeds only if the downloader queries with the REGON read from the
                        // entity data.
                        string xml = c.Request.Url.AbsolutePath == "/podmiot" && c.Request.QueryString["nip"] == "6770317026"
                            ? "<DanePodmiotu><Nazwa>KLIENT SP. Z O.O.</Nazwa><Wojewodztwo>MAŁOPOLSKIE</Wojewodztwo><Powiat>Kraków</Powiat><Gmina>Kraków-Śródmieście</Gmina><Miejscowosc>Kraków</Miejscowosc><Regon>123456785</Regon>"
                              + "<Dane><Ulica>ul. Długa</Ulica><NrDomu>5</NrDomu><NrLokalu>2</NrLokalu><KodPocztowyKreska>31-147</KodPocztowyKreska><Telefon>123456789</Telefon><Email>biuro@klient.test</Email><Poczta>Kraków</Poczta><StronaWWW>klient.test</StronaWWW>"
                              + "<DataWpisuDoRejEwid>2015-03-02</DataWpisuDoRejEwid><DataPowstania>2015-03-01T00:00:00</DataPowstania><DataRozpoczeciaDzial>0001-01-01T00:00:00</DataRozpoczeciaDzial></Dane></DanePodmiotu>"
                            : c.Request.Url.AbsolutePath == "/pkd" && c.Request.QueryString["regon"] == "123456785"
                            ? "<PkdPodmiotu><PKD><PkdItem><Kod>6920Z</Kod><Nazwa>DZIAŁALNOŚĆ RACHUNKOWO-KSIĘGOWA</Nazwa><Przewazajace>1</Przewazajace></PkdItem><PkdItem><Kod>6201Z</Kod><Nazwa>DZIAŁALNOŚĆ ZWIĄZANA Z OPROGRAMOWANIEM</Nazwa><Przewazajace>0</Przewazajace></PkdItem></PKD></PkdPodmiotu>"
                            : null;
                        // The status code is set before anything is written, since HttpListener
                        // sends the headers with the first write to the body.
                        c.Response.StatusCode = xml == null ? 404 : 200;
                        if (xml != null)
                        {
                            var b = Encoding.UTF8.GetBytes(xml);
                            c.Response.OutputStream.Write(b, 0, b.Length);
                        }
                        c.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            // The variable is set after the server is listening and before the downloader runs; it
            // is process-wide, and the second test overwrites it.
            Environment.SetEnvironmentVariable("BIR_SERVICE_URL", "http://127.0.0.1:" + port);

            var context = CrmTestDb.NewContext();
            var s = context.DbSession;
            var k = new Kontrahenci { Nazwa = "Klient", NIP = "6770317026", OptimaLogin = "KLIENT", Aktywny = true };
            using (var t = s.BeginTransaction())
            {
                s.Save(k);
                t.Commit();
            }
            using (var t = s.BeginTransaction())
            {
                // This server never looks at the key; it chooses its answer only from the path and
                // the query.
                new RegonGusDownloader(s).DownloadOneKlient(new BIRSearchService("klucz", true), k);
                t.Commit();
            }
            // The server is stopped only after the commit, so the whole download runs while it is
            // still answering.
            http.Stop();
            s.Clear();

            // Single means one download gives exactly one KlientGus row for the client.
            var gus = s.Get<Kontrahenci>(k.ID).KlientGus.Single();
            Assert.Equal("KLIENT SP. Z O.O.", gus.Nazwa);
            Assert.Equal("123456785", gus.REGON);
            // DataWpisu comes from DataWpisuDoRejEwid, which has no time part in the answer.
            Assert.Equal(new DateTime(2015, 3, 2), gus.DataWpisu);
            Assert.Equal(new DateTime(2015, 3, 1), gus.DataPowstania);
            // The answer's DataRozpoczeciaDzial is 0001-01-01, the DateTime.MinValue text, and the
            // downloader stores null instead of that date.
            Assert.Null(gus.DataRozpDzial);
            Assert.Equal("31-147", gus.KodPocztowy);
            Assert.Equal("Kraków", gus.Poczta);
            Assert.Equal("klient.test", gus.StronaWWW);
            // Kraj does not appear in the answer, so this POLSKA is filled in on the downloader's
            // side.
            Assert.Equal("POLSKA", gus.Kraj);
            // The codes are ordered here so the assert does not depend on the order of the stored
            // PKD rows.
            var pkd = gus.KlientPKD.OrderBy(p => p.Kod).ToList();
            Assert.Equal(new[] { "6201Z", "6920Z" }, pkd.Select(p => p.Kod));
            // Przewazajace keeps the 1 the answer gives for this code, while the other code has 0.
            Assert.Equal(1, pkd.Single(p => p.Kod == "6920Z").Przewazajace);
            context.CloseDb();
        }

        /// <summary>
        /// The same download from the registry of the stub/WebServices stand-in (a process whose
        /// companies and accepted key are files): the company of the client's NIP and its PKD codes.
        /// </summary>
        [Fact]
        public void DanePobraneZUslugiZastepczej()
        {
            // Disposing the process at the end of the block shuts the service down only after the
            // asserts have run.
            using (var ws = new WebServicesProcess())
            {
                // The key file holds the key the process accepts, the same one passed to
                // BIRSearchService below.
                ws.Zapisz("bir/klucze.json", "[\"klucz-ws\"]");
                ws.Zapisz("bir/podmioty.json", "[{\"Nip\":\"6770317027\",\"Regon\":\"123456786\",\"Nazwa\":\"DRUGI KLIENT SA\",\"Wojewodztwo\":\"MAŁOPOLSKIE\",\"Powiat\":\"Kraków\",\"Gmina\":\"Kraków\",\"Miejscowosc\":\"Kraków\","
                    + "\"Dane\":{\"Ulica\":\"ul. Krótka\",\"NrDomu\":\"1\",\"NrLokalu\":\"\",\"KodPocztowyKreska\":\"31-148\",\"Telefon\":\"\",\"Email\":\"\",\"Poczta\":\"Kraków\",\"StronaWWW\":\"\",\"DataWpisuDoRejEwid\":\"2016-04-02\",\"DataPowstania\":\"2016-04-01T00:00:00\",\"DataRozpoczeciaDzial\":\"2016-04-01T00:00:00\"},\"PKD\":[{\"Kod\":\"6920Z\",\"Nazwa\":\"DZIAŁALNOŚĆ RACHUNKOWO-KSIĘGOWA\",\"Przewazajace\":1}]}]");
                // The service base is the process URL plus bir, the folder the two files were
                // written to.
                Environment.SetEnvironmentVariable("BIR_SERVICE_URL", ws.Url + "bir");

                var context = CrmTestDb.NewContext();
                var s = context.DbSession;
                var k = new Kontrahenci { Nazwa = "Drugi", NIP = "6770317027", OptimaLogin = "DRUGI", Aktywny = true };
                using (var t = s.BeginTransaction())
                {
                    s.Save(k);
                    t.Commit();
                }
                using (var t = s.BeginTransaction())
                {
                    new RegonGusDownloader(s).DownloadOneKlient(new BIRSearchService("klucz-ws", true), k);
                    t.Commit();
                }
                s.Clear();

                var gus = s.Get<Kontrahenci>(k.ID).KlientGus.Single();
                Assert.Equal("DRUGI KLIENT SA", gus.Nazwa);
                Assert.Equal("31-148", gus.KodPocztowy);
                // The single PKD item in the file gives exactly one stored code.
                Assert.Equal("6920Z", gus.KlientPKD.Single().Kod);
                context.CloseDb();
            }
        }
    }
}
