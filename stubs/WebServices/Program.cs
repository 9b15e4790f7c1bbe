// Stand-in for the outside web services the product calls (none can be reached from here): one
// HTTP listener on 127.0.0.1 and the port given on the command line, answering from a folder of
// JSON files that whoever stands in for the outside world fills, and storing there what the
// product sends. Each service has its own path under the listener, which its address setting names:
//   /wl/       MF white list (VAT status, bank accounts)          Uslugi.BialaLista
//   /nbp/      NBP exchange rates (table A)                        Uslugi.Nbp
//   /bir/      GUS registry, the protocol of stubs/BIRService      Uslugi.Gus
//   /sms       SMSApi (form post of stubs/SMSApi)                  Uslugi.Sms
//   /ksef/api  KSeF (API v1 online)                                 Ksef
//   /mojebiuro/ MojeBiuro REST service                           MojeBiuro
//   /platforma the product's platform SOAP service; its licence calls are always refused  Platforma
//   /vies      VIES, the EU VAT-number check                      Vies
//   /statusvat MF VAT status (WeryfikacjaVAT) from the white list's register  StatusVat
//   /slownik/  dictionaries service (SOAP .asmx and GalmeLix's REST)   Slowniki
//   /crbr      CRBR, the register of beneficial owners             Crbr
//   /enadawca  e-Nadawca, the postal operator's sending service    ENadawca
//   /eva       the EVA OCR service's login                          Eva
//   /panel     the online panel of documents scanned online         Panel
//   /emszmal   emSzmal bank statements                              EmSzmal
// Usage: mono WebServices.exe <port> <data folder>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace WebServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("Użycie: mono WebServices.exe <port> <folder danych>");
                return 1;
            }
            var dane = new Dane(args[1]);
            var platforma = new Platforma(dane);
            var uslugi = new Uslugi(dane);
            var mojeBiuro = new MojeBiuro(dane);
            var ksef = new Ksef(dane);
            var eNadawca = new ENadawca(dane);
            var panel = new Panel(dane);
            var emSzmal = new EmSzmal(dane);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Nasłuch: http://127.0.0.1:" + port + "/ dane: " + dane.Folder);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Obsluz(ctx, platforma, mojeBiuro, ksef, uslugi, dane, eNadawca, panel, emSzmal));
            }
        }

        private static void Obsluz(HttpListenerContext ctx, Platforma platforma, MojeBiuro mojeBiuro, Ksef ksef, Uslugi uslugi, Dane dane, ENadawca eNadawca, Panel panel, EmSzmal emSzmal)
        {
            Odpowiedz odp;
            try
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string path = ctx.Request.Url.AbsolutePath;
                Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery);
                if (path.StartsWith("/platforma"))
                    odp = platforma.Obsluz(body);
                else if (path.StartsWith("/ksef/api/"))
                    odp = ksef.Obsluz(ctx.Request, path, body);
                else if (path.StartsWith("/mojebiuro"))
                    odp = mojeBiuro.Obsluz(ctx.Request, path, body);
                else if (path.StartsWith("/vies"))
                    odp = new Vies(dane).Obsluz(body);
                else if (path.StartsWith("/statusvat"))
                    odp = new StatusVat(dane).Obsluz(ctx.Request, body);
                else if (path.StartsWith("/slownik/"))
                    odp = new Slowniki(dane).Obsluz(ctx.Request, path, body);
                else if (path.StartsWith("/crbr"))
                    odp = new Crbr(dane).Obsluz(body);
                else if (path.StartsWith("/enadawca/"))
                    odp = eNadawca.Obsluz(body);
                else if (path.StartsWith("/eva/"))
                    odp = new Eva(dane).Obsluz(ctx.Request.HttpMethod, path, body);
                else if (path.StartsWith("/panel/"))
                    odp = panel.Obsluz(ctx.Request, path, body);
                else if (path.StartsWith("/emszmal/"))
                    odp = emSzmal.Obsluz(ctx.Request, path, body);
                else
                    odp = uslugi.Obsluz(ctx.Request, path, body);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                odp = new Odpowiedz(500, "text/plain; charset=utf-8", ex.Message);
            }
            byte[] bytes = odp.Bajty ?? Encoding.UTF8.GetBytes(odp.Tresc);
            ctx.Response.StatusCode = odp.Status;
            ctx.Response.ContentType = odp.Typ;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    public class Odpowiedz
    {
        public Odpowiedz(int status, string typ, string tresc)
        {
            Status = status;
            Typ = typ;
            Tresc = tresc;
        }

        public int Status { get; }
        public string Typ { get; }
        public string Tresc { get; }
        public byte[] Bajty { get; set; }

        public static Odpowiedz Json(object o, int status = 200)
        {
            return new Odpowiedz(status, "application/json; charset=utf-8", Newtonsoft.Json.JsonConvert.SerializeObject(o));
        }
    }
}
