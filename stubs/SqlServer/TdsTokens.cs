// Stand-in for SQL Server (see Program.cs): the TDS tokens it writes (result sets, return values,
// errors, environment changes) and the RPC parameter values it reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    internal class RpcParam
    {
        public string Name;
        public bool Output;
        public object Value;
    }

    internal class ResultSet
    {
        public List<string> Columns = new List<string>();
        public List<object[]> Rows = new List<object[]>();
    }

    internal class TdsReader
    {
        private readonly byte[] b;
        private int p;

        public TdsReader(byte[] b, int p)
        {
            this.b = b;
            this.p = p;
        }

        public bool End => p >= b.Length;
        public byte Byte() => b[p++];
        public int UShort() { int v = BitConverter.ToUInt16(b, p); p += 2; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, p, r, 0, n); p += n; return r; }
        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        public void Value(RpcParam par)
        {
            byte t = Byte();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        Byte();
                        int n = Byte();
                        par.Value = n == 0 ? null : Fixed(t, Bytes(n));
                        break;
                    }
                case 0x6A: case 0x6C:
                    {
                        Byte(); Byte(); int scale = Byte();
                        int n = Byte();
                        if (n == 0) { par.Value = null; break; }
                        var v = Bytes(n);
                        var mag = new BigInteger(v.Skip(1).Concat(new byte[] { 0 }).ToArray());
                        var d = (decimal)mag / (decimal)Math.Pow(10, scale);
                        par.Value = v[0] == 1 ? d : -d;
                        break;
                    }
                case 0x28:
                    {
                        int n = Byte();
                        par.Value = n == 0 ? null : (object)new DateTime(1, 1, 1).AddDays(Bytes(3).Select((x, i) => x << (8 * i)).Sum());
                        break;
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = Byte();
                        int n = Byte();
                        if (n == 0) { par.Value = null; break; }
                        var v = Bytes(n);
                        int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long ticks = 0;
                        for (int i = tl - 1; i >= 0; i--) ticks = (ticks << 8) | v[i];
                        var time = TimeSpan.FromTicks(ticks * (long)Math.Pow(10, 7 - scale));
                        if (t == 0x29) { par.Value = time; break; }
                        // For a datetimeoffset (0x2B), the two offset bytes after the date are
                        // never read, so the value becomes a plain DateTime without its offset;
                        // SQL Server keeps the offset.
                        int days = v[tl] | (v[tl + 1] << 8) | (v[tl + 2] << 16);
                        par.Value = new DateTime(1, 1, 1).AddDays(days).Add(time);
                        break;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        bool text = t != 0xA5 && t != 0xAD;
                        if (text) Bytes(5);
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            long total = BitConverter.ToInt64(b, p); p += 8;
                            if (total == -1) { par.Value = null; break; }
                            var ms = new MemoryStream();
                            while (true)
                            {
                                int n = BitConverter.ToInt32(b, p); p += 4;
                                if (n == 0) break;
                                ms.Write(Bytes(n), 0, n);
                            }
                            data = ms.ToArray();
                        }
                        else
                        {
                            int n = UShort();
                            if (n == 0xFFFF) { par.Value = null; break; }
                            data = Bytes(n);
                        }
                        // Non-Unicode text is decoded with code page 1250 whatever collation the
                        // parameter carries (its five collation bytes are skipped above), whereas
                        // SQL Server decodes it by that collation.
                        par.Value = !text ? (object)data : (t == 0xE7 || t == 0xEF) ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(1250).GetString(data);
                        break;
                    }
                default:
                    // Types not handled above, such as xml or table-valued parameters, are
                    // rejected here with error 8016, although SQL Server accepts them.
                    throw new SqlError(8016, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter " + par.Name + ": data type 0x" + t.ToString("X2") + " is unknown.");
            }
        }

        private static object Fixed(byte t, byte[] v)
        {
            switch (t)
            {
                case 0x26: return v.Length == 1 ? v[0] : v.Length == 2 ? BitConverter.ToInt16(v, 0) : v.Length == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                case 0x68: return v[0] != 0;
                case 0x6D: return v.Length == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                case 0x6E:
                    return v.Length == 4 ? BitConverter.ToInt32(v, 0) / 10000m
                        : (((long)BitConverter.ToInt32(v, 0) << 32) | BitConverter.ToUInt32(v, 4)) / 10000m;
                case 0x6F:
                    if (v.Length == 4)
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(BitConverter.ToInt32(v, 4) * 10 / 3.0);
                default: return new Guid(v);
            }
        }
    }

    internal class TokenWriter
    {
        private static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x33 }; // Polish_CI_AS
        private readonly MemoryStream ms = new MemoryStream();

        public byte[] ToArray() => ms.ToArray();
        public void Byte(int v) => ms.WriteByte((byte)v);
        public void Bytes(byte[] v) => ms.Write(v, 0, v.Length);
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void UShortBE(int v) { Byte(v >> 8); Byte(v); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, string now, string old)
        {
            var t = new TokenWriter();
            t.Byte(type); t.BVarChar(now); t.BVarChar(old);
            var a = t.ToArray();
            Byte(0xE3); UShort(a.Length); Bytes(a);
        }

        public void EnvCollation()
        {
            // The collation change always reports the fixed collation above, not the database's
            // own collation as SQL Server does.
            Byte(0xE3); UShort(1 + 1 + 5 + 1); Byte(7); Byte(5); Bytes(Collation); Byte(0);
        }

        public void Done(int token, int status, long rows, int cmd = 0xC1)
        {
            Byte(token); UShort(status); UShort(cmd); Long(rows);
        }

        public void Done(int status, int cmd, long rows)
        {
            Done(0xFD, status, rows, cmd);
        }

        public void Error(SqlError e, string serverName)
        {
            var t = new TokenWriter();
            // The state is always 1, the procedure name is empty and the line number is 1. SQL
            // Server reports the real state, procedure and line.
            t.Int(e.Number); t.Byte(1); t.Byte(e.Class); t.UsVarChar(e.Message); t.BVarChar(serverName); t.BVarChar(""); t.Int(1);
            var a = t.ToArray();
            Byte(0xAA); UShort(a.Length); Bytes(a);
        }

        /// <summary>Writes a result set, each column typed after its first value that is not null.</summary>
        public void Result(ResultSet rs)
        {
            var types = new byte[rs.Columns.Count];
            for (int c = 0; c < types.Length; c++)
                types[c] = TypeOf(rs.Rows.Select(r => r[c]).FirstOrDefault(v => v != null && !(v is DBNull)));
            Byte(0x81); UShort(types.Length);
            for (int c = 0; c < types.Length; c++)
            {
                Int(0); UShort(0x0009); // nullable, updatable unknown
                TypeInfo(types[c]);
                BVarChar(rs.Columns[c] ?? "");
            }
            foreach (var row in rs.Rows)
            {
                Byte(0xD1);
                for (int c = 0; c < types.Length; c++)
                    Value(types[c], row[c]);
            }
            Done(0xFD, 0x11, rs.Rows.Count);
        }

        public void ReturnValue(int ordinal, string name, object value)
        {
            var t = TypeOf(value);
            Byte(0xAC); UShort(ordinal); BVarChar(name); Byte(1); Int(0); UShort(0x0009);
            TypeInfo(t);
            Value(t, value);
        }

        private static byte TypeOf(object v)
        {
            // Columns and return values are typed by the .NET value rather than by a declared
            // column type as in SQL Server. Byte and short go out as int, and float goes out as
            // double. Anything else, including strings and null, goes out as nvarchar(max).
            if (v is int || v is short || v is byte) return 1;
            if (v is long) return 2;
            if (v is bool) return 3;
            if (v is double || v is float) return 4;
            if (v is decimal) return 5;
            if (v is DateTime) return 6;
            if (v is Guid) return 7;
            if (v is byte[]) return 8;
            return 0;
        }

        private void TypeInfo(byte t)
        {
            switch (t)
            {
                case 1: Byte(0x26); Byte(4); break;
                case 2: Byte(0x26); Byte(8); break;
                case 3: Byte(0x68); Byte(1); break;
                case 4: Byte(0x6D); Byte(8); break;
                // Every decimal is sent as decimal(38,4) and rounded to four places when written,
                // rather than with the declared precision and scale that SQL Server reports.
                case 5: Byte(0x6C); Byte(17); Byte(38); Byte(4); break;
                case 6: Byte(0x6F); Byte(8); break;
                case 7: Byte(0x24); Byte(16); break;
                case 8: Byte(0xA5); UShort(0xFFFF); break;
                default: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
            }
        }

        private void Value(byte t, object v)
        {
            bool nul = v == null || v is DBNull;
            switch (t)
            {
                case 1: if (nul) Byte(0); else { Byte(4); Int(Convert.ToInt32(v)); } break;
                case 2: if (nul) Byte(0); else { Byte(8); Long(Convert.ToInt64(v)); } break;
                case 3: if (nul) Byte(0); else { Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); } break;
                case 4: if (nul) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
                case 5:
                    if (nul) { Byte(0); break; }
                    {
                        var d = Math.Round(Convert.ToDecimal(v), 4);
                        var mag = new BigInteger(Math.Abs(d) * 10000m).ToByteArray();
                        Byte(17); Byte(d < 0 ? 0 : 1);
                        var buf = new byte[16];
                        Buffer.BlockCopy(mag, 0, buf, 0, Math.Min(16, mag.Length));
                        Bytes(buf);
                    }
                    break;
                case 6:
                    if (nul) { Byte(0); break; }
                    {
                        var d = Convert.ToDateTime(v);
                        Byte(8); Int((d.Date - new DateTime(1900, 1, 1)).Days); Int((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    }
                    break;
                case 7: if (nul) Byte(0); else { Byte(16); Bytes(((Guid)v).ToByteArray()); } break;
                default:
                    if (nul) { Long(-1); break; }
                    {
                        var data = t == 8 ? (byte[])v : Encoding.Unicode.GetBytes(Session.Text(v));
                        Long(data.Length);
                        if (data.Length > 0) { Int(data.Length); Bytes(data); }
                        Int(0);
                    }
                    break;
            }
        }
    }
}
