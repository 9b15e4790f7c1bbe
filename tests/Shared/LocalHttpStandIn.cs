// Stand-in web services for the tests: a plain HTTP listener on 127.0.0.1 that answers each
// request through the handler the test gives (status, content type, body) and keeps the paths asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Meltalix.Business.Tests
{
    /// <summary>
    /// Serves one request at a time on a single background thread, so a slow handler delays every
    /// later request; the serving thread writes Requests under a lock on the list itself.
    /// </summary>
    public class LocalHttpStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<string, string, Tuple<int, string, string>> handler;
        private readonly Thread thread;

        public List<string> Requests { get; } = new List<string>();
        public string Url { get; }

        /// <summary>
        /// handler(path and query, request body) gives (status, content type, body).
        /// </summary>
        public LocalHttpStandIn(Func<string, string, Tuple<int, string, string>> handler)
        {
            this.handler = handler;
            // The OS picks a free loopback port for the probe, which is then stopped so
            // HttpListener can bind that same port under the prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // As a background thread it does not keep the test process alive if Dispose is never
            // called.
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch
                {
                    // GetContext throws once Dispose closes the listener; returning ends the loop
                    // and the thread.
                    return;
                }

                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string path = ctx.Request.Url.PathAndQuery;
                lock (Requests)
                {
                    // Each entry is the path and query, a space, then the body, e.g. "/api?x=1
                    // {}"; an empty body leaves a trailing space.
                    Requests.Add(path + " " + body);
                }

                var answer = handler(path, body);
                byte[] bytes = Encoding.UTF8.GetBytes(answer.Item3);
                ctx.Response.StatusCode = answer.Item1;
                ctx.Response.ContentType = answer.Item2;
                // The length comes from the encoded bytes, not the string, since UTF-8 letters
                // such as Polish ones take more than one byte.
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
