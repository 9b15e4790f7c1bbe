// Stand-in for the SQL Server of the InsERT GT and nexo installations, which the connectors (005,
// 037) and 041's helpers reach through System.Data.SqlClient. A TDS listener on 127.0.0.1 whose
// databases are the company stores of stubs/InsertGT and stubs/InsERT.Sfera (see Store.cs).
// Usage: SqlServer.exe --port 14330 [--name 127.0.0.1,14330] [--gt-dir DIR] [--sfera-dir DIR]
//        --login user:password [--login ...]
// --name is the server as the clients name it (their Data Source), which names the stores'
// folders: GT's <INSERT_GT_DATA_DIR or temp/InsertGT>/<name>, nexo's <SFERA_DATA_DIR>/<name>.
// The same settings may come from the environment: SQLSERVER_PORT, SQLSERVER_LOGINS (user:password;...).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var server = new Server();
            int port = int.TryParse(Environment.GetEnvironmentVariable("SQLSERVER_PORT"), out var ep) ? ep : 1433;
            string name = null;
            foreach (var l in (Environment.GetEnvironmentVariable("SQLSERVER_LOGINS") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                AddLogin(server, l);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--name": name = args[i + 1]; break;
                    case "--gt-dir": server.GtDir = args[i + 1]; break;
                    case "--sfera-dir": server.SferaDir = args[i + 1]; break;
                    case "--login": AddLogin(server, args[i + 1]); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            server.Name = name ?? "127.0.0.1," + port;
            if (server.GtDir == null)
            {
                var dir = Environment.GetEnvironmentVariable("INSERT_GT_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "InsertGT");
                var safe = Path.GetInvalidFileNameChars().Concat(new[] { ':', '\\', '/' }).Aggregate(server.Name, (s, c) => s.Replace(c, '_'));
                server.GtDir = Path.Combine(dir, safe);
            }
            if (server.SferaDir == null)
            {
                var dir = Environment.GetEnvironmentVariable("SFERA_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "InsERT", "Sfera");
                server.SferaDir = Path.Combine(dir, string.Concat(server.Name.Select(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' ? c : '_')));
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1," + port);
            Console.Out.Flush();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new TdsConnection(client, server).Run()) { IsBackground = true }.Start();
            }
        }

        private static void AddLogin(Server server, string s)
        {
            int i = s.IndexOf(':');
            if (i > 0) server.Logins[s.Substring(0, i)] = s.Substring(i + 1);
        }
    }
}
