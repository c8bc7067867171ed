// SQL Server stand-in: one client connection speaking TDS 7.x (MS-TDS): PRELOGIN without
// encryption, LOGIN7 with a user and password check, SQL batches, RPC sp_executesql with typed
// parameters, transaction manager requests and attention. Replies are token streams: LOGINACK,
// ENVCHANGE, COLMETADATA, ROW, DONE, DONEPROC, DONEINPROC, RETURNSTATUS and ERROR.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    sealed class Options
    {
        public int Port = 11433;
        public string User = "sa", Password = "caldera", Catalog = "CALDERA", File = "CALDERA.db", Script;
    }

    sealed class TdsSession
    {
        const byte Batch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;
        // Chinese_PRC_CI_AS: LCID 0x0804, ignore case, kana and width; sort id 0. Varchar travels in code page 936.
        static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        static readonly Encoding Ucs2 = Encoding.Unicode;
        static int lastSpid = 50;

        readonly Stream net;
        readonly Options opt;
        readonly int spid = System.Threading.Interlocked.Increment(ref lastSpid);
        int packetSize = 4096;
        Engine engine;

        public TdsSession(Stream net, Options opt) { this.net = net; this.opt = opt; }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var msg = Read(out byte type, out byte status);
                    if (msg == null) break;
                    var w = new TokenWriter();
                    if ((status & 0x18) != 0 && engine != null)
                    {
                        // Reset connection: a pooled connection is taken again; what it left open is undone.
                        if ((status & 0x10) == 0) { var c = engine.Reset(); if (c != null) w.Tran(c); }
                        w.EnvChange(18, new byte[] { 0 }, new byte[] { 0 });
                    }
                    switch (type)
                    {
                        case PreLogin: Send(PreLoginReply()); continue;
                        case Login7: if (!Login(msg)) return; continue;
                        case Batch: RunBatch(msg, w); break;
                        case Rpc: RunRpc(msg, w); break;
                        case TransactionManager: RunTm(msg, w); break;
                        // Attention is only acknowledged. Each request has already run to its end
                        // before the next packet is read, so nothing is cancelled, whereas SQL
                        // Server stops the request that is running.
                        case Attention: w.Done(0xFD, 0x20, 0, null); break;
                        // Other packet types, such as bulk load, which SQL Server serves, throw
                        // here and end the session through the general catch.
                        default: throw new InvalidDataException("unexpected packet type " + type);
                    }
                    Send(w.ToArray());
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine("session " + spid + ": " + e); }
            finally
            {
                engine?.Dispose();
                net.Dispose();
            }
        }

        byte[] Read(out byte type, out byte status)
        {
            var data = new MemoryStream();
            var head = new byte[8];
            type = status = 0;
            while (true)
            {
                if (!Fill(head)) return null;
                type = head[0];
                status = (byte)(status | head[1]);
                int len = head[2] << 8 | head[3];
                var body = new byte[len - 8];
                if (!Fill(body)) return null;
                data.Write(body, 0, body.Length);
                if ((head[1] & 1) != 0) break;
            }
            return data.ToArray();
        }

        bool Fill(byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = net.Read(buf, got, buf.Length - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        void Send(byte[] data)
        {
            int max = packetSize - 8, off = 0;
            byte id = 1;
            do
            {
                int len = Math.Min(max, data.Length - off);
                bool last = off + len >= data.Length;
                var p = new byte[len + 8];
                p[0] = Reply;
                p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((len + 8) >> 8);
                p[3] = (byte)(len + 8);
                p[4] = (byte)(spid >> 8);
                p[5] = (byte)spid;
                p[6] = id++;
                Buffer.BlockCopy(data, off, p, 8, len);
                net.Write(p, 0, p.Length);
                off += len;
            } while (off < data.Length);
            net.Flush();
        }

        /// <summary>VERSION, ENCRYPTION = not supported, INSTOPT = ok, THREADID, MARS = off.</summary>
        static byte[] PreLoginReply()
        {
            var options = new (byte token, byte[] data)[]
            {
                (0, new byte[] { 11, 0, 0x08, 0x34, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }),
            };
            var ms = new MemoryStream();
            int off = options.Length * 5 + 1;
            foreach (var (token, data) in options)
            {
                ms.WriteByte(token);
                ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
                ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)data.Length);
                off += data.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var (_, data) in options) ms.Write(data, 0, data.Length);
            return ms.ToArray();
        }

        static string Field(byte[] m, int at)
        {
            int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
            return Ucs2.GetString(m, off, len * 2);
        }

        bool Login(byte[] m)
        {
            uint tdsVersion = BitConverter.ToUInt32(m, 4);
            int size = BitConverter.ToInt32(m, 8);
            bool extension = (m[27] & 0x10) != 0;
            string user = Field(m, 40), database = Field(m, 68);
            int pwOff = BitConverter.ToUInt16(m, 44), pwLen = BitConverter.ToUInt16(m, 46) * 2;
            var pw = new byte[pwLen];
            for (int i = 0; i < pwLen; i++)
            {
                int b = m[pwOff + i] ^ 0xA5;
                pw[i] = (byte)((b << 4 | b >> 4) & 0xFF);
            }
            string password = Ucs2.GetString(pw);
            var w = new TokenWriter();
            if (!string.Equals(user, opt.User, StringComparison.OrdinalIgnoreCase) || password != opt.Password)
            {
                w.Error(18456, 14, "Login failed for user '" + user + "'.");
                w.Done(0xFD, 0x02, 0, null);
                Send(w.ToArray());
                return false;
            }
            if (database != "" && !database.Equals(opt.Catalog, StringComparison.OrdinalIgnoreCase))
            {
                w.Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                w.Error(18456, 14, "Login failed for user '" + user + "'.");
                w.Done(0xFD, 0x02, 0, null);
                Send(w.ToArray());
                return false;
            }
            engine = new Engine(opt.File, opt.Catalog);
            if (size >= 512 && size <= 32767) packetSize = size;
            w.EnvChange(1, TokenWriter.BVarChar(opt.Catalog), TokenWriter.BVarChar("master"));
            w.EnvChange(2, TokenWriter.BVarChar("us_english"), TokenWriter.BVarChar(""));
            w.EnvChange(7, Prefix(Collation), new byte[] { 0 });
            w.EnvChange(4, TokenWriter.BVarChar(packetSize.ToString()), TokenWriter.BVarChar(packetSize.ToString()));
            // The reply echoes whatever TDS version the client asked for, together with a fixed
            // server version, where SQL Server answers with the version it supports.
            w.LoginAck(tdsVersion);
            // A FEATUREEXTACK holding only its terminator acknowledges none of the features the
            // client asked for, unlike SQL Server, which acknowledges the ones it supports.
            if (extension) w.Raw(0xAE, 0xFF);
            w.Done(0xFD, 0, 0, null);
            Send(w.ToArray());
            return true;
        }

        static byte[] Prefix(byte[] b) => new[] { (byte)b.Length }.Concat(b).ToArray();

        /// <summary>ALL_HEADERS (TDS 7.2 and later) come first in batches, RPCs and TM requests.</summary>
        static int SkipHeaders(byte[] m) => m.Length >= 4 && BitConverter.ToInt32(m, 0) <= m.Length && BitConverter.ToInt32(m, 0) >= 4 ? BitConverter.ToInt32(m, 0) : 0;

        void RunBatch(byte[] m, TokenWriter w)
        {
            int off = SkipHeaders(m);
            string sql = Ucs2.GetString(m, off, m.Length - off);
            Write(w, engine.Run(sql, new Dictionary<string, Param>()), false);
        }

        void RunTm(byte[] m, TokenWriter w)
        {
            int off = SkipHeaders(m);
            int request = BitConverter.ToUInt16(m, off);
            try
            {
                // Only begin (5), commit (7) and rollback (8) are served. Save transaction and the
                // distributed transaction requests that SQL Server accepts get error 50000, and
                // the isolation level and name sent with a begin are not read.
                TranChange c = request switch
                {
                    5 => engine.TranCount > 0 ? throw new SqlError(3902, "A transaction is already open on this connection.") : engine.Begin(),
                    7 => engine.TranCount > 1 ? throw new SqlError(3902, "Nested transactions cannot be committed here.") : engine.Commit(),
                    8 => engine.Rollback(),
                    _ => throw new SqlError(50000, "Transaction manager request " + request + " is not supported."),
                };
                if (c != null) w.Tran(c);
                // A commit or rollback with fBeginXact (after its transaction name) begins the next
                // transaction at once, as ODBC's manual-commit mode asks.
                if ((request == 7 || request == 8) && off + 3 + m[off + 2] * 2 < m.Length && (m[off + 3 + m[off + 2] * 2] & 1) != 0) w.Tran(engine.Begin());
                w.Done(0xFD, 0, 0, null);
            }
            catch (SqlError e)
            {
                w.Error(e.Number, 16, e.Message);
                w.Done(0xFD, 0x02, 0, null);
            }
        }

        void RunRpc(byte[] m, TokenWriter w)
        {
            var r = new Reader(m) { Pos = SkipHeaders(m) };
            int nameLen = r.U16();
            // Only ProcID 10 is known. Other special procedure ids that SQL Server runs, such as
            // sp_prepare, sp_execute or sp_prepexec, become "?" and get error 2812 below.
            string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(nameLen);
            r.U16();
            var args = new List<(string name, Param value)>();
            while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF)
            {
                string name = r.Str(r.U8());
                // The status byte of each parameter is skipped, so output parameters are read as
                // inputs and never come back in a RETURNVALUE token as they do from SQL Server.
                r.U8();
                args.Add((name.ToLowerInvariant(), r.Value()));
            }
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
            {
                w.Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
                w.Done(0xFE, 0x02, 0, null);
                return;
            }
            // Parameters may come by position (FreeTDS): they take the names that @params declares.
            var declared = args.Count > 1 ? System.Text.RegularExpressions.Regex.Matches(args[1].value.Value as string ?? "", @"(?:^|,)\s*(@[\w#$@]+)")
                .Select(x => x.Groups[1].Value.ToLowerInvariant()).ToList() : new List<string>();
            var ps = new Dictionary<string, Param>();
            for (int i = 2; i < args.Count; i++)
                ps[args[i].name != "" ? args[i].name : i - 2 < declared.Count ? declared[i - 2] : "@p" + (i - 1)] = args[i].value;
            var outcome = engine.Run(args[0].value.Value as string ?? "", ps);
            Write(w, outcome, true);
            w.ReturnStatus(outcome.OfType<SqlError>().Any() ? -6 : 0);
            w.Done(0xFE, (ushort)(outcome.OfType<SqlError>().Any() ? 0x02 : 0), 0, null);
        }

        static void Write(TokenWriter w, List<object> outcome, bool inProc)
        {
            var dones = outcome.OfType<Done>().ToList();
            foreach (var o in outcome)
            {
                switch (o)
                {
                    case ResultSet rs: w.Result(rs); break;
                    case TranChange c: w.Tran(c); break;
                    case SqlError e:
                        w.Error(e.Number, 16, e.Message);
                        w.Done(inProc ? (byte)0xFF : (byte)0xFD, (ushort)(0x02 | (inProc ? 0x01 : 0)), 0, null);
                        break;
                    case Done d:
                        bool more = inProc || d != dones.Last() || outcome.Last() != d;
                        w.Done(inProc ? (byte)0xFF : (byte)0xFD, (ushort)((more ? 0x01 : 0) | (d.Count.HasValue ? 0x10 : 0)), d.CurCmd, d.Count);
                        break;
                }
            }
            if (!inProc && (outcome.Count == 0 || !(outcome.Last() is Done))) w.Done(0xFD, 0, 0, null);
        }
    }

    /// <summary>Reads RPC parameter values: TYPE_INFO then the value, for the types the client sends.</summary>
    sealed class Reader
    {
        readonly byte[] m;
        public int Pos;
        public Reader(byte[] m) { this.m = m; }
        public byte U8() => m[Pos++];
        public int U16() { int v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(m, Pos, b, 0, n); Pos += n; return b; }
        public string Str(int chars) { string s = Encoding.Unicode.GetString(m, Pos, chars * 2); Pos += chars * 2; return s; }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(m, Pos);
            Pos += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int len; (len = I32()) != 0;) ms.Write(Bytes(len), 0, len);
            return ms.ToArray();
        }

        static Encoding CodePage(byte[] collation)
        {
            int lcid = collation[0] | collation[1] << 8 | (collation[2] & 0x0F) << 16;
            // Only these few LCIDs map to a code page. Any other collation, for example a Cyrillic
            // one, decodes varchar parameters as code page 1252, where SQL Server uses the code
            // page of that collation.
            int cp = lcid switch { 0x0804 or 0x1004 => 936, 0x0404 or 0x0C04 or 0x1404 => 950, 0x0411 => 932, 0x0412 => 949, _ => 1252 };
            return Encoding.GetEncoding(cp);
        }

        public Param Value()
        {
            byte type = U8();
            switch (type)
            {
                case 0x30: return Num(U8());
                case 0x32: return Num(U8() != 0 ? 1 : 0);
                case 0x34: return Num(BitConverter.ToInt16(Bytes(2), 0));
                case 0x38: return Num(I32());
                case 0x7F: return Num(BitConverter.ToInt64(Bytes(8), 0));
                case 0x3E: return new Param { Value = BitConverter.ToDouble(Bytes(8), 0) };
                case 0x3B: return new Param { Value = (double)BitConverter.ToSingle(Bytes(4), 0) };
                case 0x3D: return Date(Bytes(8));
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E:
                    {
                        U8();
                        int len = U8();
                        if (len == 0) return new Param();
                        var b = Bytes(len);
                        return type switch
                        {
                            0x26 => Num(len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0)),
                            0x68 => Num(b[0] != 0 ? 1 : 0),
                            0x6D => new Param { Value = len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0) },
                            0x6F => Date(b),
                            0x24 => new Param { Value = new Guid(b).ToString().ToUpperInvariant(), IsText = true },
                            _ => new Param { Value = (double)(len == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4))) / 10000.0 },
                        };
                    }
                case 0x6A: case 0x6C:
                    {
                        U8(); U8();
                        int scale = U8(), len = U8();
                        if (len == 0) return new Param();
                        bool positive = U8() == 1;
                        var mag = new BigInteger(Bytes(len - 1).Concat(new byte[] { 0 }).ToArray());
                        double v = (double)mag / Math.Pow(10, scale);
                        return new Param { Value = positive ? v : -v };
                    }
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = type == 0x28 ? 0 : U8();
                        int len = U8();
                        if (len == 0) return new Param();
                        var b = Bytes(len);
                        // For datetimeoffset the last two bytes hold the offset and are not read.
                        // The value keeps its UTC date and time and loses the offset, which SQL
                        // Server would keep.
                        int dateAt = type == 0x28 ? 0 : len - (type == 0x2B ? 5 : 3);
                        long ticks = 0;
                        if (type != 0x28)
                        {
                            ulong t = 0;
                            for (int i = dateAt - 1; i >= 0; i--) t = t << 8 | b[i];
                            ticks = (long)t * (long)Math.Pow(10, 7 - scale);
                        }
                        var day = type == 0x29 ? DateTime.MinValue : DateTime.MinValue.AddDays(b[dateAt] | b[dateAt + 1] << 8 | b[dateAt + 2] << 16);
                        return new Param { Value = day.AddTicks(ticks).ToString(Engine.DateFormat), IsText = type == 0x29 };
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = U16();
                        bool text = type != 0xA5 && type != 0xAD;
                        byte[] collation = text ? Bytes(5) : null;
                        byte[] b;
                        if (max == 0xFFFF) b = Plp();
                        else { int len = U16(); b = len == 0xFFFF ? null : Bytes(len); }
                        if (b == null) return new Param { IsText = text };
                        if (!text) return new Param { Value = b };
                        string s = type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : CodePage(collation).GetString(b);
                        return new Param { Value = s, IsText = true };
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        I32();
                        byte[] collation = type != 0x22 ? Bytes(5) : null;
                        int len = I32();
                        if (len == -1) return new Param { IsText = type != 0x22 };
                        var b = Bytes(len);
                        if (type == 0x22) return new Param { Value = b };
                        return new Param { Value = type == 0x63 ? Encoding.Unicode.GetString(b) : CodePage(collation).GetString(b), IsText = true };
                    }
                // Parameter types not listed here, such as xml, sql_variant or table-valued
                // parameters, which SQL Server accepts, throw past RunRpc and end the whole
                // session.
                default: throw new InvalidDataException("parameter type 0x" + type.ToString("X2") + " is not supported");
            }
        }

        static Param Num(long v) => new Param { Value = v };

        static Param Date(byte[] b)
        {
            var d = new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0));
            if (b.Length == 8) d = d.AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
            else d = d.AddMinutes(BitConverter.ToUInt16(b, 2)).AddDays(BitConverter.ToUInt16(b, 0) - BitConverter.ToInt32(b, 0));
            return new Param { Value = d.ToString(Engine.DateFormat) };
        }
    }

    /// <summary>Builds a reply's token stream.</summary>
    sealed class TokenWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        public TokenWriter() { w = new BinaryWriter(ms, Encoding.Unicode); }
        public byte[] ToArray() { w.Flush(); return ms.ToArray(); }
        public void Raw(params byte[] b) => w.Write(b);

        public static byte[] BVarChar(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();
        static byte[] UsVarChar(string s) => BitConverter.GetBytes((ushort)s.Length).Concat(Encoding.Unicode.GetBytes(s)).ToArray();

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        public void Tran(TranChange c)
        {
            var id = new byte[] { 8 }.Concat(BitConverter.GetBytes(c.Id)).ToArray();
            if (c.Type == 8) EnvChange(8, id, new byte[] { 0 });
            else EnvChange(c.Type, new byte[] { 0 }, id);
        }

        public void LoginAck(uint tdsVersion)
        {
            var name = BVarChar("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + name.Length + 4));
            w.Write((byte)1);
            // LOGIN7 carries the version little-endian, LOGINACK big-endian.
            w.Write(BitConverter.GetBytes(tdsVersion).Reverse().ToArray());
            w.Write(name);
            w.Write(new byte[] { 11, 0, 0x08, 0x34 });
        }

        public void Error(int number, byte severity, string message)
        {
            var body = new MemoryStream();
            var b = new BinaryWriter(body);
            b.Write(number);
            b.Write((byte)1);
            b.Write(severity);
            b.Write(UsVarChar(message));
            // The server name here is fixed, and the line number written below is always 1, where
            // SQL Server reports the line of the batch that failed.
            b.Write(BVarChar("CALDERA-STANDIN"));
            b.Write(BVarChar(""));
            b.Write(1);
            b.Flush();
            w.Write((byte)0xAA);
            w.Write((ushort)body.Length);
            w.Write(body.ToArray());
        }

        public void Done(byte token, ushort status, ushort curCmd, long? count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(curCmd);
            w.Write(count ?? 0L);
        }

        public void ReturnStatus(int value)
        {
            w.Write((byte)0x79);
            w.Write(value);
        }

        public void Result(ResultSet rs)
        {
            w.Write((byte)0x81);
            w.Write((ushort)rs.Columns.Count);
            foreach (var c in rs.Columns)
            {
                w.Write(0);
                w.Write((ushort)((c.Nullable ? 0x01 : 0) | (c.Updatable ? 0x08 : 0) | (c.Identity ? 0x10 : 0)));
                var fixedType = Fixed(c);
                if (fixedType != 0) w.Write(fixedType);
                else switch (c.Type)
                {
                    case "int": case "bigint": case "smallint": case "tinyint": w.Write((byte)0x26); w.Write((byte)Size(c)); break;
                    case "bit": w.Write((byte)0x68); w.Write((byte)1); break;
                    case "float": case "real": w.Write((byte)0x6D); w.Write((byte)Size(c)); break;
                    case "datetime": w.Write((byte)0x6F); w.Write((byte)8); break;
                    // Every decimal column is declared with the 17-byte length. SQL Server sizes
                    // it by precision instead, using 5, 9, 13 or 17 bytes, so values here always
                    // take the full width.
                    case "decimal": w.Write((byte)0x6A); w.Write((byte)17); w.Write(c.Precision); w.Write(c.Scale); break;
                    case "varbinary": w.Write((byte)0xA5); w.Write((ushort)(c.Size < 0 || c.Size > 8000 ? 0xFFFF : c.Size)); break;
                    default:
                        w.Write((byte)0xE7);
                        w.Write((ushort)(c.Size < 0 || c.Size > 4000 ? 0xFFFF : c.Size * 2));
                        w.Write(new byte[] { 0x04, 0x08, 0xD0, 0x00, 0x00 });
                        break;
                }
                w.Write(BVarChar(c.Name));
            }
            foreach (var row in rs.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++) Value(rs.Columns[i], row[i]);
            }
        }

        static int Size(Column c) => c.Type switch { "int" => 4, "bigint" => 8, "smallint" => 2, "tinyint" => 1, "bit" => 1, "real" => 4, _ => 8 };

        /// <summary>A column without nulls travels in the fixed-length type (INT4, FLT8, DATETIME ...), as SQL Server sends it.</summary>
        static byte Fixed(Column c) => c.Nullable ? (byte)0 : (byte)(c.Type switch
        {
            "int" => 0x38, "bigint" => 0x7F, "smallint" => 0x34, "tinyint" => 0x30, "bit" => 0x32, "float" => 0x3E, "real" => 0x3B, "datetime" => 0x3D, _ => 0,
        });

        void Value(Column c, object v)
        {
            bool isNull = v is DBNull || v == null;
            bool var = c.Type == "nvarchar" || c.Type == "varbinary";
            if (Fixed(c) != 0 && isNull) throw new InvalidOperationException("NULL in the NOT NULL column " + c.Name);
            if (Fixed(c) == 0 && !var) w.Write((byte)(isNull ? 0 : c.Type == "decimal" ? 17 : Size(c)));
            if (isNull && !var) return;
            switch (c.Type)
            {
                case "int": case "bigint": case "smallint": case "tinyint":
                    w.Write(BitConverter.GetBytes(System.Convert.ToInt64(v)), 0, Size(c));
                    return;
                case "bit": w.Write((bool)v ? (byte)1 : (byte)0); return;
                case "float": w.Write((double)v); return;
                case "real": w.Write((float)v); return;
                case "datetime":
                    {
                        var d = (DateTime)v;
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                        if (ticks >= 300L * 86400) { ticks -= 300L * 86400; days++; }
                        w.Write(days);
                        w.Write((uint)ticks);
                        return;
                    }
                case "decimal":
                    {
                        decimal d = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                        var mag = BigInteger.Abs(new BigInteger(d * (decimal)Math.Pow(10, c.Scale)));
                        w.Write((byte)(d < 0 ? 0 : 1));
                        var b = mag.ToByteArray();
                        var full = new byte[16];
                        Buffer.BlockCopy(b, 0, full, 0, Math.Min(16, b.Length));
                        w.Write(full);
                        return;
                    }
                case "varbinary": Var(c, isNull ? null : (byte[])v, 8000); return;
                default: Var(c, isNull ? null : Encoding.Unicode.GetBytes((string)v), 4000); return;
            }
        }

        void Var(Column c, byte[] b, int limit)
        {
            if (c.Size >= 0 && c.Size <= limit)
            {
                w.Write(b == null ? (ushort)0xFFFF : (ushort)b.Length);
                if (b != null) w.Write(b);
                return;
            }
            // PLP: total length, chunks, a zero-length terminator.
            if (b == null) { w.Write(ulong.MaxValue); return; }
            w.Write((ulong)b.Length);
            if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
            w.Write(0);
        }
    }
}
