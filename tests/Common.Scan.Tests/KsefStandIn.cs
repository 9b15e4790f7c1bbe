// Stand-in for the KSeF service (API v1 online, the calls KSeF.Logic makes), on 127.0.0.1: it
// checks the client's token (decrypted with its private key) and serves the FA XML files given to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Common.Scan.Tests
{
    /// <summary>
    /// Serves KSeF-like endpoints with HttpListener on a background thread. The tests fill
    /// Invoices, hand Url and PublicKey to the client through environment variables, and dispose
    /// the object to stop serving.
    /// </summary>
    public class KsefStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Each instance gets a new 2048-bit key pair. The client encrypts its token with
        /// PublicKey, and Serve decrypts it with the private half.
        /// </summary>
        private readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);
        private readonly string token;
        private readonly string nip;
        /// <summary>
        /// Only the latest challenge and session are kept, and a new one replaces the previous
        /// value.
        /// </summary>
        private string challenge;
        private string session;

        /// <summary>KSeF number → (subject type, invoicing date, FA XML).</summary>
        public Dictionary<string, Tuple<string, DateTime, string>> Invoices { get; } = new Dictionary<string, Tuple<string, DateTime, string>>();
        public string Url { get; }
        public string PublicKey => rsa.ToXmlString(false);

        public KsefStandIn(string token, string nip)
        {
            this.token = token;
            this.nip = nip;
            // A TcpListener on port 0 gets a free loopback port from the system and is stopped at
            // once, so HttpListener can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // Url ends in /api while the listener prefix is the root, so every path matched below
            // starts with /api.
            Url = $"http://127.0.0.1:{port}/api";
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            // Requests are served one at a time. Once Dispose closes the listener, GetContext
            // throws and the loop returns.
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); } catch { return; }
                string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                int status = 200;
                string answer;
                string path = c.Request.Url.AbsolutePath;
                try
                {
                    if (path == "/api/online/Session/AuthorisationChallenge")
                    {
                        challenge = Guid.NewGuid().ToString("N");
                        answer = new JObject { ["timestamp"] = DateTime.UtcNow, ["challenge"] = challenge }.ToString();
                    }
                    else if (path == "/api/online/Session/InitToken")
                    {
                        // The InitToken body is read with regular expressions, taking the first
                        // match of each tag. An absent tag gives an empty string, and an empty
                        // token then fails decryption and lands in the 400 branch.
                        var ch = Regex.Match(body, "<Challenge>(.*?)</Challenge>").Groups[1].Value;
                        var id = Regex.Match(body, "<ns2:Identifier>(.*?)</ns2:Identifier>").Groups[1].Value;
                        var enc = Regex.Match(body, "<Token>(.*?)</Token>").Groups[1].Value;
                        // Decryption uses PKCS#1 v1.5 padding. Only the text before the first '|'
                        // is compared with the token, so whatever the client appends after the bar
                        // is ignored.
                        var plain = Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(enc), false));
                        // A stale challenge, another NIP or a wrong token gives 401, which the
                        // wrong-token test expects in the exception message.
                        if (ch != challenge || id != nip || plain.Split('|')[0] != token)
                        {
                            status = 401;
                            answer = "{\"exception\":\"Nieprawidłowy token\"}";
                        }
                        else
                        {
                            session = Guid.NewGuid().ToString("N");
                            answer = new JObject { ["sessionToken"] = new JObject { ["token"] = session } }.ToString();
                        }
                    }
                    else if (c.Request.Headers["SessionToken"] != session || session == null)
                    {
                        status = 401;
                        answer = "{}";
                    }
                    else if (path == "/api/online/Query/Invoice/Sync")
                    {
                        var q = JObject.Parse(body)["queryCriteria"];
                        var from = (DateTime)q["invoicingDateFrom"];
                        var to = (DateTime)q["invoicingDateTo"];
                        // An invoice matches when its subject type equals the query's and its date
                        // lies in the inclusive from..to range. Only the reference numbers are
                        // returned.
                        var list = Invoices.Where(i => i.Value.Item1 == (string)q["subjectType"] && i.Value.Item2 >= from && i.Value.Item2 <= to)
                            .Select(i => new JObject { ["ksefReferenceNumber"] = i.Key });
                        answer = new JObject { ["invoiceHeaderList"] = new JArray(list) }.ToString();
                    }
                    else if (path.StartsWith("/api/online/Invoice/Get/"))
                    {
                        // The reference number is the URL-decoded rest of the path, and the stored
                        // FA XML is returned unchanged.
                        var key = Uri.UnescapeDataString(path.Substring("/api/online/Invoice/Get/".Length));
                        if (Invoices.TryGetValue(key, out var inv)) answer = inv.Item3; else { status = 404; answer = "{}"; }
                    }
                    else
                    {
                        status = 404;
                        answer = "{}";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while handling, such as malformed JSON or failed decryption,
                    // becomes a 400 response with the exception message as its body.
                    status = 400;
                    answer = ex.Message;
                }
                var bytes = Encoding.UTF8.GetBytes(answer);
                c.Response.StatusCode = status;
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            // Closing the listener ends the serving loop.
            listener.Close();
        }
    }
}
