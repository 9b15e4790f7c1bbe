// Stand-in for SQL Server (see Program.cs): one client connection spoken to in TDS 7.4 as
// System.Data.SqlClient uses it: prelogin (no encryption offered), login7 with a SQL login checked
// against the stand-in's logins, SQL batches, RPC (sp_executesql and stored procedures with output
// parameters), result sets, errors. With MARS the TDS messages come inside SMP sessions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    internal class SqlError : Exception
    {
        public SqlError(int number, string message, byte cls = 16) : base(message)
        {
            Number = number;
            Class = cls;
        }

        public int Number { get; }
        public byte Class { get; }
    }

    internal class TdsConnection
    {
        private const int PacketSize = 4096;
        private readonly Stream stream;
        private readonly Server server;
        private readonly Dictionary<int, MemoryStream> smpIn = new Dictionary<int, MemoryStream>();
        private readonly Dictionary<int, uint> smpSeq = new Dictionary<int, uint>();
        private readonly Dictionary<int, List<byte>> message = new Dictionary<int, List<byte>>();
        private bool mars;
        private Session session;

        public TdsConnection(TcpClient client, Server server)
        {
            stream = client.GetStream();
            this.server = server;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    int first = stream.ReadByte();
                    if (first < 0) return;
                    if (first == 0x53 && mars)
                    {
                        var h = ReadExact(15);
                        int flags = h[0], sid = BitConverter.ToUInt16(h, 1);
                        int len = BitConverter.ToInt32(h, 3);
                        uint seq = BitConverter.ToUInt32(h, 7);
                        var data = ReadExact(len - 16);
                        if ((flags & 0x04) != 0) { smpIn.Remove(sid); continue; }
                        if ((flags & 0x01) != 0) { smpIn[sid] = new MemoryStream(); smpSeq[sid] = 0; continue; }
                        if ((flags & 0x08) == 0) continue;
                        Smp(0x02, sid, new byte[0], smpSeq[sid]);
                        var ms = smpIn[sid];
                        ms.Write(data, 0, data.Length);
                        var buf = ms.ToArray();
                        int used = 0;
                        while (buf.Length - used >= 8)
                        {
                            int plen = (buf[used + 2] << 8) | buf[used + 3];
                            if (buf.Length - used < plen) break;
                            Packet(sid, buf[used], buf[used + 1], buf, used + 8, plen - 8);
                            used += plen;
                        }
                        smpIn[sid] = new MemoryStream();
                        smpIn[sid].Write(buf, used, buf.Length - used);
                    }
                    else
                    {
                        var h = ReadExact(7);
                        int plen = (h[1] << 8) | h[2];
                        var data = ReadExact(plen - 8);
                        Packet(-1, (byte)first, h[0], data, 0, data.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                stream.Dispose();
            }
        }

        private byte[] ReadExact(int n)
        {
            var b = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = stream.Read(b, got, n - got);
                if (r <= 0) throw new IOException("closed");
                got += r;
            }
            return b;
        }

        private void Packet(int sid, byte type, byte status, byte[] buf, int off, int len)
        {
            if (!message.TryGetValue(sid, out var m)) message[sid] = m = new List<byte>();
            for (int i = 0; i < len; i++) m.Add(buf[off + i]);
            if ((status & 0x01) == 0) return;
            message.Remove(sid);
            var body = m.ToArray();
            var w = new TokenWriter();
            switch (type)
            {
                case 0x12: Prelogin(body, w); break;
                case 0x10: Login(body, w); break;
                case 0x01: Batch(body, w); break;
                case 0x03: Rpc(body, w); break;
                // SQL Server answers a begin-transaction request with an ENVCHANGE carrying a
                // transaction descriptor; here every such request gets only a DONE.
                case 0x0E: w.Done(0, 0, 0); break; // transaction manager requests: no transactions kept
                case 0x06: w.Done(0x20, 0, 0); break;
                // Any other packet type, such as bulk load or SSPI, is dropped with no reply,
                // where SQL Server would answer it.
                default: return;
            }
            Send(sid, w.ToArray());
        }

        private void Prelogin(byte[] body, TokenWriter w)
        {
            // the client's MARS option decides the framing of what follows
            for (int i = 0; i < body.Length && body[i] != 0xFF; i += 5)
                if (body[i] == 4)
                    mars = body[(body[i + 1] << 8) | body[i + 2]] != 0;
            var opts = new List<Tuple<byte, byte[]>>
            {
                Tuple.Create((byte)0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                Tuple.Create((byte)1, new byte[] { 2 }),
                Tuple.Create((byte)2, new byte[] { 0 }),
                Tuple.Create((byte)3, new byte[0]),
                Tuple.Create((byte)4, new byte[] { (byte)(mars ? 1 : 0) }),
            };
            int offset = opts.Count * 5 + 1;
            foreach (var o in opts)
            {
                w.Byte(o.Item1); w.UShortBE(offset); w.UShortBE(o.Item2.Length);
                offset += o.Item2.Length;
            }
            w.Byte(0xFF);
            foreach (var o in opts) w.Bytes(o.Item2);
        }

        private static string Field(byte[] b, int at)
        {
            int off = BitConverter.ToUInt16(b, at), len = BitConverter.ToUInt16(b, at + 2);
            return Encoding.Unicode.GetString(b, off, len * 2);
        }

        private void Login(byte[] b, TokenWriter w)
        {
            string user = Field(b, 40), db = Field(b, 68);
            int poff = BitConverter.ToUInt16(b, 44), plen = BitConverter.ToUInt16(b, 46) * 2;
            var pw = new byte[plen];
            for (int i = 0; i < plen; i++)
            {
                int x = b[poff + i] ^ 0xA5;
                pw[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
            }
            string pass = Encoding.Unicode.GetString(pw);
            if (!server.CheckLogin(user, pass))
            {
                w.Error(new SqlError(18456, "Login failed for user '" + user + "'.", 14), server.Name);
                w.Done(0x02, 0, 0);
                return;
            }
            session = new Session(server);
            try
            {
                if (!string.IsNullOrEmpty(db)) session.Use(db);
            }
            catch (SqlError e)
            {
                w.Error(new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.", 11), server.Name);
                w.Done(0x02, 0, 0);
                session = null;
                return;
            }
            w.EnvChange(1, session.Database ?? "master", "master");
            w.EnvCollation();
            w.EnvChange(2, "us_english", "");
            // The packet size is always 4096, and the size the client asks for in login7 is never
            // read; SQL Server adopts the requested size.
            w.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
            // LOGINACK: SQL Server 2019's version, TDS 7.4
            var ack = new TokenWriter();
            ack.Byte(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 }); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            var a = ack.ToArray();
            w.Byte(0xAD); w.UShort(a.Length); w.Bytes(a);
            w.Done(0, 0, 0);
        }

        private static int SkipHeaders(byte[] b)
        {
            return b.Length >= 4 ? BitConverter.ToInt32(b, 0) : 0;
        }

        private void Batch(byte[] b, TokenWriter w)
        {
            int off = SkipHeaders(b);
            var sql = Encoding.Unicode.GetString(b, off, b.Length - off);
            Execute(w, () => session.ExecuteBatch(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), w), false);
        }

        private void Execute(TokenWriter w, Action run, bool proc)
        {
            try
            {
                if (session == null) throw new SqlError(18456, "Login failed.", 14);
                run();
                w.Done(proc ? 0xFE : 0xFD, 0, 0, 0);
            }
            catch (SqlError e)
            {
                w.Error(e, server.Name);
                w.Done(proc ? 0xFE : 0xFD, 0x02, 0, 0);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                w.Error(new SqlError(50000, e.Message), server.Name);
                w.Done(proc ? 0xFE : 0xFD, 0x02, 0, 0);
            }
        }

        private void Rpc(byte[] b, TokenWriter w)
        {
            var r = new TdsReader(b, SkipHeaders(b));
            string proc;
            int nameLen = r.UShort();
            if (nameLen == 0xFFFF)
            {
                int id = r.UShort();
                // Only ids 10 and 13 get names, and ExecuteRpc handles just sp_executesql, so
                // sp_prepexec and others such as sp_prepare or sp_execute end in error 2812
                // instead of running.
                proc = id == 10 ? "sp_executesql" : id == 13 ? "sp_prepexec" : "proc" + id;
            }
            else
            {
                proc = r.Unicode(nameLen);
            }
            // The option flags, such as recompile or no-metadata, are read and ignored.
            r.UShort();
            var pars = new List<RpcParam>();
            while (!r.End)
            {
                var p = new RpcParam { Name = r.Unicode(r.Byte()) };
                p.Output = (r.Byte() & 0x01) != 0;
                r.Value(p);
                pars.Add(p);
            }
            Execute(w, () => session.ExecuteRpc(proc, pars, w), true);
        }

        private void Send(int sid, byte[] data)
        {
            int max = PacketSize - 8;
            int pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - pos);
                var p = new byte[n + 8];
                p[0] = 0x04;
                p[1] = (byte)(pos + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // Bytes 4 and 5, the SPID, stay zero, whereas SQL Server puts the session's
                // process id there.
                p[6] = id++;
                Buffer.BlockCopy(data, pos, p, 8, n);
                if (sid >= 0)
                {
                    smpSeq[sid] = smpSeq[sid] + 1;
                    Smp(0x08, sid, p, smpSeq[sid]);
                }
                else
                {
                    stream.Write(p, 0, p.Length);
                }
                pos += n;
            } while (pos < data.Length);
            stream.Flush();
        }

        private void Smp(byte flags, int sid, byte[] payload, uint seq)
        {
            var h = new byte[16 + payload.Length];
            h[0] = 0x53; h[1] = flags;
            BitConverter.GetBytes((ushort)sid).CopyTo(h, 2);
            BitConverter.GetBytes(h.Length).CopyTo(h, 4);
            BitConverter.GetBytes(seq).CopyTo(h, 8);
            // the window: how far the client may send; kept wide open
            BitConverter.GetBytes(0x7FFFFFFFu).CopyTo(h, 12);
            Buffer.BlockCopy(payload, 0, h, 16, payload.Length);
            stream.Write(h, 0, h.Length);
        }
    }
}
