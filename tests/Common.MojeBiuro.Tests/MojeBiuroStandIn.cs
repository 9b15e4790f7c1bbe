// Stand-in for the MojeBiuro REST service, for tests: an HTTP listener on 127.0.0.1 that answers the
// calls MBRestApi makes (companies, contractors, VAT codes, vehicles, countries, expenses) from what it
// keeps in memory. It holds one user account (a token and its companies); contractors and expenses are
// what the callers send. A wrong token gets status AUTH, an unknown id NOT FOUND.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Common.MojeBiuro.Tests
{
    public class MojeBiuroStandIn : IDisposable
    {
        /// <summary>
        /// Requests are served by the single background thread started in the constructor, so they
        /// are answered one at a time in arrival order.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();
        private readonly string token;
        private readonly List<JObject> companies = new List<JObject>();
        private readonly List<JObject> contractors = new List<JObject>();
        private readonly List<JObject> expenses = new List<JObject>();
        private readonly List<JObject> vatCodes = new List<JObject>();
        /// <summary>
        /// Contractors and expenses share this counter, so ids never repeat across the two lists.
        /// For example, the first added contractor gets 100 and the next added expense gets 101. A
        /// rejected add returns before the counter is used, so it does not advance it.
        /// </summary>
        private long nextId = 100;

        /// <summary>
        /// Base address without a trailing slash; the listener prefix adds one.
        /// </summary>
        public string Url { get; }
        public IReadOnlyList<JObject> Contractors => contractors;
        public IReadOnlyList<JObject> Expenses => expenses;

        public MojeBiuroStandIn(string token)
        {
            this.token = token;
            // VAT codes get ids 1 to 4 in this order: id 1 is rate 23 and id 4 (ZW) is rate 0.
            // Expense netto is computed from the rate found by these ids.
            foreach (var (label, rate) in new[] { ("23", 23m), ("8", 8m), ("5", 5m), ("ZW", 0m) })
            {
                vatCodes.Add(new JObject { ["id"] = vatCodes.Count + 1, ["label"] = label, ["rate"] = rate, ["code"] = label, ["declaration_country"] = new JObject { ["id"] = 0 } });
            }
            // Binding a TcpListener to port 0 lets the OS pick a free loopback port, which is read
            // and released before HttpListener takes it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            // A background thread, so an instance that is never disposed does not keep the test
            // process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void AddCompany(long id, string name, string nip, bool vatPayer)
        {
            // vat_payer is sent as 1 or 0, not as a JSON boolean.
            companies.Add(new JObject { ["id"] = id, ["name"] = name, ["nip"] = nip, ["vat_payer"] = vatPayer ? 1 : 0 });
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose closes the listener, and returning here ends the
                // serving thread.
                try { ctx = listener.GetContext(); }
                catch { return; }
                JObject answer;
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    answer = Answer(ctx.Request, body);
                }
                catch (Exception ex)
                {
                    // Any exception while reading or answering, such as a missing JSON node or a
                    // non-numeric id in the path, becomes status FATAL with the exception message,
                    // so the request still gets a JSON reply.
                    answer = Status("FATAL");
                    answer["message"] = ex.Message;
                }
                var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        private static JObject Status(string code) => new JObject { ["status"] = new JObject { ["code"] = code } };

        /// <summary>
        /// Builds the numbered-map shape {"status":{"code":"OK"},
        /// key:{"0":{itemKey:item0},"1":...}}. Two items give keys "0" and "1", and no items give
        /// an empty map. Callers overwrite status.code afterwards to report ERROR.
        /// </summary>
        private static JObject Keyed(string key, IEnumerable<JObject> items, string itemKey)
        {
            var map = new JObject();
            int i = 0;
            foreach (var item in items)
                map[(i++).ToString()] = new JObject { [itemKey] = item };
            var r = Status("OK");
            r[key] = map;
            return r;
        }

        private JObject Answer(HttpListenerRequest req, string body)
        {
            // The token check comes before any path matching, so a wrong or missing Bearer header
            // gets AUTH on every path, known or not.
            if (req.Headers["Authorization"] != "Bearer " + token)
                return Status("AUTH");
            string path = req.Url.AbsolutePath.TrimEnd('/');
            // A missing or non-numeric company_id parses to 0, which then fails the company check
            // below unless a company with id 0 was added.
            long.TryParse(req.QueryString["company_id"], out long companyId);
            if (path == "/user_companies/find")
            {
                var r = Status("OK");
                var map = new JObject();
                for (int i = 0; i < companies.Count; i++)
                    map[i.ToString()] = new JObject { ["user_company"] = new JObject { ["id"] = i + 1, ["right"] = "all", ["company"] = companies[i] } };
                map["parameters"] = new JObject { ["limit"] = 3000, ["page"] = 1, ["total"] = companies.Count };
                r["user_companies"] = map;
                return r;
            }
            if (path.StartsWith("/user_companies/get/"))
            {
                long id = long.Parse(path.Substring("/user_companies/get/".Length));
                var c = companies.FirstOrDefault(x => (long)x["id"] == id);
                return c == null ? Status("NOT FOUND") : Keyed("companies", new[] { c }, "company");
            }
            // Every path from here on needs the company_id of an added company, even vat_codes;
            // otherwise the answer is NOT FOUND.
            if (companies.All(x => (long)x["id"] != companyId))
                return Status("NOT FOUND");
            switch (path)
            {
                case "/contractors/find":
                    return Keyed("contractors", contractors.Where(x => (long)x["company_id"] == companyId), "contractor");
                case "/contractors/add":
                    {
                        var c = (JObject)JObject.Parse(body)["contractors"]["0"]["contractor"];
                        // An empty or missing name is answered with an errors entry on the
                        // returned contractor and status ERROR; nothing is stored.
                        if (string.IsNullOrEmpty((string)c["name"]))
                        {
                            c["errors"] = new JObject { ["0"] = new JObject { ["error"] = new JObject { ["field"] = "name", ["message"] = "Pole nie może być puste", ["method"] = new JObject { ["name"] = "add", ["parameters"] = "contractors" } } } };
                            var e = Keyed("contractors", new[] { c }, "contractor");
                            e["status"]["code"] = "ERROR";
                            return e;
                        }
                        // The parsed request object itself is stored, so Contractors shows exactly
                        // the fields sent plus id and company_id.
                        c["id"] = nextId++;
                        c["company_id"] = companyId;
                        contractors.Add(c);
                        return Keyed("contractors", new[] { c }, "contractor");
                    }
                case "/vat_codes/find":
                    return Keyed("vat_codes", vatCodes, "vat_code");
                case "/vehicles/find":
                    return Keyed("vehicles", new JObject[0], "vehicle");
                case "/declaration_countries/find":
                    return Keyed("declaration_countries", new[] { new JObject { ["id"] = 1, ["name"] = "Polska", ["code"] = "PL" } }, "declaration_country");
                case "/expenses/add":
                    {
                        var x = (JObject)JObject.Parse(body)["expenses"]["0"]["expense"];
                        long kntId = (long)x["contractor"]["id"];
                        // The contractor must exist under the same company_id, so an id from
                        // another company is refused like an unknown one.
                        if (!contractors.Any(c => (long)c["id"] == kntId && (long)c["company_id"] == companyId))
                        {
                            x["contractor"]["errors"] = new JObject { ["0"] = new JObject { ["error"] = new JObject { ["field"] = "contractor", ["message"] = "Nie znaleziono kontrahenta", ["method"] = new JObject { ["name"] = "add", ["parameters"] = "expenses" } } } };
                            // expense_parts is added when absent, so the error reply still has
                            // that member.
                            if (x["expense_parts"] == null) x["expense_parts"] = new JObject();
                            var e = Keyed("expenses", new[] { x }, "expense");
                            e["status"]["code"] = "ERROR";
                            return e;
                        }
                        decimal brutto = 0, netto = 0;
                        // Each part's netto is brutto*100/(100+rate), rounded to 2 places by
                        // decimal Math.Round's default to-even rule, and the results are summed.
                        // For example, 123 at code id 1 (23%) gives 100.00, and 108 at id 2 (8%)
                        // gives 100.00. A vat code id outside 1 to 4 makes First throw, which is
                        // answered as FATAL.
                        foreach (JProperty p in ((JObject)x["expense_parts"] ?? new JObject()).Properties())
                        {
                            var part = p.Value["expense_part"];
                            decimal b = (decimal)part["brutto"];
                            var rate = (decimal)vatCodes.First(v => (int)v["id"] == (int)part["vat_code"]["id"])["rate"];
                            brutto += b;
                            netto += Math.Round(b * 100m / (100m + rate), 2);
                        }
                        x["id"] = nextId++;
                        x["company_id"] = companyId;
                        x["brutto"] = brutto;
                        x["netto"] = netto;
                        expenses.Add(x);
                        return Keyed("expenses", new[] { x }, "expense");
                    }
            }
            // Handled after the switch because the id is part of the path; the expense must also
            // belong to the requested company.
            if (path.StartsWith("/expenses/get/"))
            {
                long id = long.Parse(path.Substring("/expenses/get/".Length));
                var x = expenses.FirstOrDefault(e => (long)e["id"] == id && (long)e["company_id"] == companyId);
                return x == null ? Status("NOT FOUND") : Keyed("expenses", new[] { x }, "expense");
            }
            return Status("NOT FOUND");
        }

        public void Dispose()
        {
            // Closing the listener unblocks GetContext in Serve, which then returns.
            listener.Close();
        }
    }
}
