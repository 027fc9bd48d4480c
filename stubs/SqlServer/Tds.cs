// SQL Server stand-in: the TDS side of one client connection (PRELOGIN, LOGIN7, SQL batch, RPC
// sp_executesql, transaction-manager requests, attention, connection reset) and the encoding of replies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Error raised with SQL Server's number and class; sent to the client as an ERROR token.</summary>
    public class TsqlException : Exception
    {
        public int Number;
        public byte Class;
        public TsqlException(int number, byte cls, string message) : base(message) { Number = number; Class = cls; }
    }

    /// <summary>SQL Server column type of a result column or parameter.</summary>
    public class ColType
    {
        public string Name;      // SQL Server type name, lower case (int, nvarchar, decimal…)
        public int Length;       // characters for (n)(var)char, bytes for binary, -1 = max
        public byte Precision, Scale;

        public static ColType Of(string name, int length = 0, byte prec = 0, byte scale = 0)
        {
            return new ColType { Name = name, Length = length, Precision = prec, Scale = scale };
        }

        /// <summary>Parses a declared type such as "nvarchar(50)", "decimal(18,4)", "int identity".</summary>
        public static ColType Parse(string decl)
        {
            if (decl == null) return null;
            string d = decl.Trim().ToLowerInvariant();
            string name = d, args = null;
            int p = d.IndexOf('(');
            if (p >= 0)
            {
                name = d.Substring(0, p).Trim();
                int q = d.IndexOf(')', p);
                args = q > p ? d.Substring(p + 1, q - p - 1) : d.Substring(p + 1);
            }
            int sp = name.IndexOf(' ');
            if (sp > 0) name = name.Substring(0, sp);
            var t = new ColType { Name = name };
            switch (name)
            {
                case "integer": t.Name = "int"; break;
                case "varchar": case "nvarchar": case "char": case "nchar": case "varbinary": case "binary":
                    if (args == null) t.Length = 1;
                    else if (args.Trim() == "max") t.Length = -1;
                    else t.Length = int.Parse(args.Trim());
                    break;
                case "decimal": case "numeric":
                    t.Name = "decimal";
                    t.Precision = 18; t.Scale = 0;
                    if (args != null)
                    {
                        var parts = args.Split(',');
                        t.Precision = byte.Parse(parts[0].Trim());
                        if (parts.Length > 1) t.Scale = byte.Parse(parts[1].Trim());
                    }
                    break;
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": case "float": case "real":
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "money": case "smallmoney":
                case "text": case "ntext": case "image": case "uniqueidentifier": case "timestamp":
                    break;
                default:
                    return null;
            }
            return t;
        }

        public bool IsString { get { return Name == "varchar" || Name == "nvarchar" || Name == "char" || Name == "nchar" || Name == "text" || Name == "ntext"; } }

        public override string ToString()
        {
            if (Name == "decimal") return "decimal(" + Precision + "," + Scale + ")";
            if (Name == "varchar" || Name == "nvarchar" || Name == "char" || Name == "nchar" || Name == "varbinary" || Name == "binary")
                return Name + "(" + (Length < 0 ? "max" : Length.ToString()) + ")";
            return Name;
        }
    }

    public class ResultSet
    {
        public List<string> Names = new List<string>();
        public List<ColType> Types = new List<ColType>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>What one statement produced: a result set, a row count, or nothing (DDL, SET…).</summary>
    public class StmtResult
    {
        public ResultSet Rows;
        public ushort CurCmd;     // 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update, 0 other
        public long Count = -1;   // -1: no count
    }

    public class TdsSession
    {
        const byte PktBatch = 0x01, PktRpc = 0x03, PktLogin7 = 0x10, PktPrelogin = 0x12, PktTm = 0x0E, PktAttention = 0x06, PktReply = 0x04;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
        static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);

        readonly TcpClient client;
        readonly NetworkStream net;
        readonly int spid;
        int packetSize = 4096;
        Session session;
        ulong tranDescriptor;
        static long tranCounter;

        public TdsSession(TcpClient client, int spid)
        {
            this.client = client;
            this.spid = spid;
            net = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    if ((status & 0x08) != 0 && session != null) session.Reset();
                    Handle(type, msg);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception ex) { Console.Error.WriteLine("session " + spid + ": " + ex); }
            finally
            {
                if (session != null) session.Close();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            type = 0; status = 0;
            byte[] hdr = new byte[8];
            while (true)
            {
                if (!ReadFull(hdr, 8)) return null;
                type = hdr[0]; status = (byte)(hdr[1] | (status & 0x08));
                int len = (hdr[2] << 8) | hdr[3];
                byte[] body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((hdr[1] & 0x01) != 0) break;
            }
            return ms.ToArray();
        }

        bool ReadFull(byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = net.Read(buf, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        void Send(byte[] data)
        {
            int max = packetSize - 8;
            int off = 0;
            byte pid = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                byte[] pkt = new byte[n + 8];
                pkt[0] = PktReply;
                pkt[1] = (byte)(last ? 0x01 : 0x00);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)((n + 8) & 0xFF);
                pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)(spid & 0xFF);
                pkt[6] = pid++; pkt[7] = 0;
                Buffer.BlockCopy(data, off, pkt, 8, n);
                net.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < data.Length);
        }

        void Handle(byte type, byte[] msg)
        {
            switch (type)
            {
                case PktPrelogin: Prelogin(); break;
                case PktLogin7: Login(msg); break;
                case PktBatch: Batch(msg); break;
                case PktRpc: Rpc(msg); break;
                case PktTm: Tm(msg); break;
                case PktAttention:
                    {
                        var w = new TokenWriter();
                        w.Done(0xFD, 0x20, 0, -1);
                        Send(w.ToArray());
                        break;
                    }
                default:
                    throw new IOException("unsupported packet type " + type);
            }
        }

        void Prelogin()
        {
            // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, THREADID, MARS
            var opts = new List<(byte, byte[])>
            {
                (0x00, new byte[] { 10, 50, 0x06, 0x40, 0, 0 }),
                (0x01, new byte[] { 0x02 }),
                (0x02, new byte[] { 0x00 }),
                (0x03, new byte[0]),
                (0x04, new byte[] { 0x00 }),
            };
            var ms = new MemoryStream();
            int off = opts.Count * 5 + 1;
            foreach (var (tok, data) in opts)
            {
                ms.WriteByte(tok);
                ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)(off & 0xFF));
                ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)(data.Length & 0xFF));
                off += data.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var (tok, data) in opts) ms.Write(data, 0, data.Length);
            Send(ms.ToArray());
        }

        static string LoginString(byte[] m, int pos, bool password = false)
        {
            int off = BitConverter.ToUInt16(m, pos), len = BitConverter.ToUInt16(m, pos + 2);
            if (len == 0) return string.Empty;
            byte[] b = new byte[len * 2];
            Buffer.BlockCopy(m, off, b, 0, b.Length);
            if (password)
                for (int i = 0; i < b.Length; i++)
                {
                    byte x = (byte)(b[i] ^ 0xA5);
                    b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
                }
            return Encoding.Unicode.GetString(b);
        }

        void Login(byte[] m)
        {
            int reqSize = BitConverter.ToInt32(m, 8);
            string user = LoginString(m, 40);
            // The password is decoded here but is never compared with anything, so any user and
            // password log in as long as the database exists. SQL Server authenticates the login
            // and rejects a wrong password with error 18456.
            string pwd = LoginString(m, 44, true);
            string db = LoginString(m, 68);
            var w = new TokenWriter();
            if (string.IsNullOrEmpty(db)) db = "master";
            if (!Databases.Exists(db))
            {
                w.Error(4060, 1, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
                w.Error(18456, 1, 14, "Login failed for user '" + user + "'.");
                w.Done(0xFD, 0x02, 0, -1);
                Send(w.ToArray());
                return;
            }
            session = new Session(db, user);
            w.EnvChange(1, db, "master");
            w.Info(5701, 2, 0, "Changed database context to '" + db + "'.");
            w.EnvChangeBytes(7, Collation, new byte[0]);
            if (reqSize >= 512 && reqSize <= 32767) packetSize = reqSize;
            w.EnvChange(4, packetSize.ToString(), "4096");
            // LOGINACK
            var ack = new MemoryStream();
            ack.WriteByte(1);
            ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
            byte[] prog = Encoding.Unicode.GetBytes("Microsoft SQL Server");
            ack.WriteByte((byte)(prog.Length / 2)); ack.Write(prog, 0, prog.Length);
            ack.Write(new byte[] { 10, 50, 0x06, 0x40 }, 0, 4);
            w.Token(0xAD, ack.ToArray());
            w.Done(0xFD, 0, 0, -1);
            Send(w.ToArray());
        }

        static int SkipAllHeaders(byte[] m)
        {
            return (int)BitConverter.ToUInt32(m, 0);
        }

        void Batch(byte[] m)
        {
            int p = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, p, m.Length - p);
            var w = new TokenWriter();
            Execute(w, sql, null, false);
            Send(w.ToArray());
        }

        void Execute(TokenWriter w, string sql, Dictionary<string, object> pars, bool rpc)
        {
            string oldDb = session.Database;
            var results = new List<StmtResult>();
            TsqlException err = null;
            try { session.ExecuteBatch(sql, pars, results); }
            catch (TsqlException ex) { err = ex; }
            catch (Exception ex) { err = new TsqlException(50000, 16, ex.Message); }
            if (!string.Equals(oldDb, session.Database, StringComparison.Ordinal))
            {
                w.EnvChange(1, session.Database, oldDb);
                w.Info(5701, 1, 0, "Changed database context to '" + session.Database + "'.");
            }
            byte doneTok = rpc ? (byte)0xFF : (byte)0xFD;
            for (int i = 0; i < results.Count; i++)
            {
                var r = results[i];
                bool last = i == results.Count - 1 && err == null && !rpc;
                ushort more = last ? (ushort)0 : (ushort)0x01;
                if (r.Rows != null)
                {
                    w.ColMetadata(r.Rows);
                    foreach (var row in r.Rows.Rows) w.Row(r.Rows, row);
                    w.Done(doneTok, (ushort)(more | 0x10), 0xC1, r.Rows.Rows.Count);
                }
                else if (r.Count >= 0)
                    w.Done(doneTok, (ushort)(more | 0x10), r.CurCmd, r.Count);
                else
                    w.Done(doneTok, more, r.CurCmd, 0);
            }
            if (err != null)
            {
                w.Error(err.Number, 1, err.Class, err.Message);
                if (!rpc) w.Done(0xFD, 0x02, 0, 0);
            }
            else if (results.Count == 0 && !rpc)
                w.Done(0xFD, 0, 0, 0);
            if (rpc)
            {
                w.ReturnStatus(err == null ? 0 : 1);
                w.Done(0xFE, (ushort)(err != null ? 0x02 : 0), 0, 0);
            }
        }

        void Rpc(byte[] m)
        {
            int p = SkipAllHeaders(m);
            var r = new Reader(m, p);
            int nameLen = r.U16();
            string proc = null;
            int procId = -1;
            if (nameLen == 0xFFFF) procId = r.U16();
            else proc = r.Utf16(nameLen);
            r.U16(); // option flags
            var w = new TokenWriter();
            // Only sp_executesql, whether sent by name or as procedure id 10, is run. SQL Server
            // also runs the other procedure-id calls, such as the sp_prepare, sp_execute and
            // sp_cursor families, and runs stored procedures called by name. Here all of these get
            // error 2812 instead.
            if (procId != 10 && !(proc != null && proc.Trim('[', ']').Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)))
            {
                string name = proc ?? ("#" + procId);
                w.Error(2812, 62, 16, "Could not find stored procedure '" + name + "'.");
                w.Done(0xFE, 0x02, 0, 0);
                Send(w.ToArray());
                return;
            }
            string stmt = null;
            var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int idx = 0;
            while (r.Pos < m.Length)
            {
                int nl = r.U8();
                string pname = r.Utf16(nl);
                // The parameter status byte is skipped, so output parameters are treated as input,
                // and no RETURNVALUE token is ever sent back for them. The second parameter, the
                // declaration string, is also ignored: each value keeps the type it arrived with.
                // SQL Server returns output values and converts each argument to its declared
                // type.
                r.U8(); // status
                object val = r.TypedValue();
                if (idx == 0) stmt = val as string;
                else if (idx == 1) { /* declarations: types come with the values */ }
                else pars[pname.StartsWith("@") ? pname : "@" + pname] = val;
                idx++;
            }
            Execute(w, stmt ?? string.Empty, pars, true);
            Send(w.ToArray());
        }

        void Tm(byte[] m)
        {
            int p = SkipAllHeaders(m);
            int req = BitConverter.ToUInt16(m, p);
            var w = new TokenWriter();
            byte[] none = new byte[0];
            try
            {
                switch (req)
                {
                    case 5: // begin
                        // The isolation level and transaction name that may follow the begin
                        // request are not read. SQL Server applies them to the new transaction.
                        session.BeginTransaction();
                        tranDescriptor = (ulong)System.Threading.Interlocked.Increment(ref tranCounter);
                        w.EnvChangeBytes(8, BitConverter.GetBytes(tranDescriptor), none);
                        break;
                    case 7: // commit
                        session.Commit();
                        w.EnvChangeBytes(9, none, BitConverter.GetBytes(tranDescriptor));
                        break;
                    case 8: // rollback
                        session.Rollback();
                        w.EnvChangeBytes(10, none, BitConverter.GetBytes(tranDescriptor));
                        break;
                    default:
                        // Requests 5, 7 and 8 are the only ones handled. SQL Server also answers
                        // other transaction-manager requests, such as save-transaction and
                        // distributed-transaction requests, which here fail with error 3933.
                        throw new TsqlException(3933, 16, "Transaction manager request " + req + " is not supported.");
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception ex)
            {
                var te = ex as TsqlException ?? new TsqlException(50000, 16, ex.Message);
                w.Error(te.Number, 1, te.Class, te.Message);
                w.Done(0xFD, 0x02, 0, 0);
            }
            Send(w.ToArray());
        }

        /// <summary>Reads RPC parameter values (TYPE_INFO + value) into CLR values.</summary>
        class Reader
        {
            readonly byte[] b;
            public int Pos;
            public Reader(byte[] b, int pos) { this.b = b; Pos = pos; }
            public int U8() { return b[Pos++]; }
            public int U16() { int v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
            public int I32() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
            public string Utf16(int chars) { string s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
            public byte[] Bytes(int n) { byte[] r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }

            byte[] Plp()
            {
                ulong total = BitConverter.ToUInt64(b, Pos); Pos += 8;
                if (total == 0xFFFFFFFFFFFFFFFF) return null;
                var ms = new MemoryStream();
                while (true)
                {
                    int n = I32();
                    if (n == 0) break;
                    ms.Write(b, Pos, n); Pos += n;
                }
                return ms.ToArray();
            }

            public object TypedValue()
            {
                int t = U8();
                switch (t)
                {
                    case 0x26: // INTN
                        {
                            U8(); int len = U8();
                            if (len == 0) return DBNull.Value;
                            long v = len == 1 ? b[Pos] : len == 2 ? BitConverter.ToInt16(b, Pos) : len == 4 ? BitConverter.ToInt32(b, Pos) : BitConverter.ToInt64(b, Pos);
                            Pos += len; return v;
                        }
                    case 0x30: return (long)b[Pos++];
                    case 0x34: { long v = BitConverter.ToInt16(b, Pos); Pos += 2; return v; }
                    case 0x38: { long v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
                    case 0x7F: { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
                    case 0x32: return (long)b[Pos++];
                    case 0x68: { U8(); int len = U8(); if (len == 0) return DBNull.Value; return (long)b[Pos++]; }
                    case 0x6D: // FLTN
                        {
                            U8(); int len = U8();
                            if (len == 0) return DBNull.Value;
                            double v = len == 4 ? BitConverter.ToSingle(b, Pos) : BitConverter.ToDouble(b, Pos);
                            Pos += len; return v;
                        }
                    case 0x3E: { double v = BitConverter.ToDouble(b, Pos); Pos += 8; return v; }
                    case 0x3B: { double v = BitConverter.ToSingle(b, Pos); Pos += 4; return v; }
                    case 0x6E: // MONEYN
                        {
                            U8(); int len = U8();
                            if (len == 0) return DBNull.Value;
                            long v;
                            if (len == 4) v = BitConverter.ToInt32(b, Pos);
                            else v = ((long)BitConverter.ToInt32(b, Pos) << 32) | BitConverter.ToUInt32(b, Pos + 4);
                            Pos += len; return (double)(v / 10000m);
                        }
                    case 0x6F: // DATETIMN
                        {
                            U8(); int len = U8();
                            if (len == 0) return DBNull.Value;
                            DateTime d;
                            if (len == 4) { d = new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, Pos)).AddMinutes(BitConverter.ToUInt16(b, Pos + 2)); }
                            else d = TokenWriter.FromSqlDateTime(BitConverter.ToInt32(b, Pos), BitConverter.ToUInt32(b, Pos + 4));
                            Pos += len; return Values.FormatDate(d);
                        }
                    case 0x3D: { var d = TokenWriter.FromSqlDateTime(BitConverter.ToInt32(b, Pos), BitConverter.ToUInt32(b, Pos + 4)); Pos += 8; return Values.FormatDate(d); }
                    case 0x28: // DATEN
                        {
                            int len = U8(); if (len == 0) return DBNull.Value;
                            int days = b[Pos] | (b[Pos + 1] << 8) | (b[Pos + 2] << 16); Pos += 3;
                            return Values.FormatDate(new DateTime(1, 1, 1).AddDays(days));
                        }
                    case 0x2A: // DATETIME2N
                        {
                            int scale = U8(); int len = U8(); if (len == 0) return DBNull.Value;
                            int tlen = len - 3;
                            ulong ticks = 0;
                            for (int i = 0; i < tlen; i++) ticks |= (ulong)b[Pos + i] << (8 * i);
                            Pos += tlen;
                            int days = b[Pos] | (b[Pos + 1] << 8) | (b[Pos + 2] << 16); Pos += 3;
                            double secs = ticks / Math.Pow(10, scale);
                            return Values.FormatDate(new DateTime(1, 1, 1).AddDays(days).AddTicks((long)(secs * TimeSpan.TicksPerSecond)));
                        }
                    case 0x6A: case 0x6C: // DECIMALN / NUMERICN
                        {
                            U8(); U8(); int scale = U8(); int len = U8();
                            if (len == 0) return DBNull.Value;
                            int sign = b[Pos];
                            var mag = new byte[16];
                            Buffer.BlockCopy(b, Pos + 1, mag, 0, len - 1);
                            Pos += len;
                            decimal v = new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), sign == 0, (byte)scale);
                            // Decimal and numeric parameters are turned into double here, and so
                            // are money values above. Values with more than about 15 to 17
                            // significant digits lose digits. SQL Server keeps these values exact.
                            return (double)v;
                        }
                    case 0xA7: case 0xAF: case 0xE7: case 0xEF: // (N)(VAR)CHAR
                        {
                            int max = U16(); Bytes(5);
                            bool unicode = t == 0xE7 || t == 0xEF;
                            byte[] data;
                            if (max == 0xFFFF) data = Plp();
                            else { int len = U16(); data = len == 0xFFFF ? null : Bytes(len); }
                            if (data == null) return DBNull.Value;
                            return unicode ? Encoding.Unicode.GetString(data) : Cp1252.GetString(data);
                        }
                    case 0xA5: case 0xAD: // (VAR)BINARY
                        {
                            int max = U16();
                            byte[] data;
                            if (max == 0xFFFF) data = Plp();
                            else { int len = U16(); data = len == 0xFFFF ? null : Bytes(len); }
                            return (object)data ?? DBNull.Value;
                        }
                    case 0x23: case 0x63: case 0x22: // TEXT / NTEXT / IMAGE
                        {
                            I32();
                            if (t != 0x22) Bytes(5);
                            int len = I32();
                            if (len == -1) return DBNull.Value;
                            byte[] data = Bytes(len);
                            if (t == 0x22) return data;
                            return t == 0x63 ? Encoding.Unicode.GetString(data) : Cp1252.GetString(data);
                        }
                    case 0x24: // GUID
                        {
                            U8(); int len = U8();
                            if (len == 0) return DBNull.Value;
                            return new Guid(Bytes(16)).ToString().ToUpperInvariant();
                        }
                    default:
                        throw new TsqlException(8009, 16, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x" + t.ToString("X2") + " is not supported.");
                }
            }
        }
    }

    /// <summary>Builds reply token streams.</summary>
    public class TokenWriter
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);
        readonly MemoryStream ms = new MemoryStream();

        public byte[] ToArray() { return ms.ToArray(); }
        void B(byte v) { ms.WriteByte(v); }
        void U16(int v) { B((byte)(v & 0xFF)); B((byte)((v >> 8) & 0xFF)); }
        void I32(int v) { ms.Write(BitConverter.GetBytes(v), 0, 4); }
        void I64(long v) { ms.Write(BitConverter.GetBytes(v), 0, 8); }
        void Raw(byte[] b) { ms.Write(b, 0, b.Length); }
        void BVarChar(string s) { s = s ?? ""; B((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { s = s ?? ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

        public void Token(byte tok, byte[] body) { B(tok); U16(body.Length); Raw(body); }

        public void EnvChange(byte type, string nv, string ov)
        {
            byte[] n = Encoding.Unicode.GetBytes(nv), o = Encoding.Unicode.GetBytes(ov);
            var b = new MemoryStream();
            b.WriteByte(type);
            b.WriteByte((byte)nv.Length); b.Write(n, 0, n.Length);
            b.WriteByte((byte)ov.Length); b.Write(o, 0, o.Length);
            Token(0xE3, b.ToArray());
        }

        public void EnvChangeBytes(byte type, byte[] nv, byte[] ov)
        {
            var b = new MemoryStream();
            b.WriteByte(type);
            b.WriteByte((byte)nv.Length); b.Write(nv, 0, nv.Length);
            b.WriteByte((byte)ov.Length); b.Write(ov, 0, ov.Length);
            Token(0xE3, b.ToArray());
        }

        void Message(byte tok, int number, byte state, byte cls, string text)
        {
            var b = new TokenWriter();
            b.I32(number); b.B(state); b.B(cls);
            // Every error and info message gives the server name "STANDIN", an empty procedure
            // name and line number 1. SQL Server reports its own instance name, the procedure the
            // message came from, and the line in the batch that raised it.
            b.UsVarChar(text); b.BVarChar("STANDIN"); b.BVarChar(""); b.I32(1);
            Token(tok, b.ToArray());
        }

        public void Error(int number, byte state, byte cls, string text) { Message(0xAA, number, state, cls, text); }
        public void Info(int number, byte state, byte cls, string text) { Message(0xAB, number, state, cls, text); }

        public void Done(byte tok, ushort status, ushort curcmd, long count)
        {
            B(tok); U16(status); U16(curcmd); I64(count < 0 ? 0 : count);
        }

        public void ReturnStatus(int v) { B(0x79); I32(v); }

        public void ColMetadata(ResultSet rs)
        {
            B(0x81);
            U16(rs.Names.Count);
            for (int i = 0; i < rs.Names.Count; i++)
            {
                var t = rs.Types[i];
                I32(0);          // user type
                U16(0x0001 | 0x0008); // nullable, updateable unknown
                TypeInfo(t);
                BVarChar(rs.Names[i]);
            }
        }

        void TypeInfo(ColType t)
        {
            switch (t.Name)
            {
                case "int": B(0x26); B(4); break;
                case "bigint": B(0x26); B(8); break;
                case "smallint": B(0x26); B(2); break;
                case "tinyint": B(0x26); B(1); break;
                case "bit": B(0x68); B(1); break;
                case "float": B(0x6D); B(8); break;
                case "real": B(0x6D); B(4); break;
                case "money": case "smallmoney": B(0x6E); B(8); break;
                // date, datetime2 and smalldatetime columns are all described as 8-byte DATETIMN.
                // Clients therefore see datetime values, with a time part and only datetime
                // precision. For date and datetime2, SQL Server sends DATEN and DATETIME2N, which
                // keep their own range and precision.
                case "datetime": case "smalldatetime": case "date": case "datetime2": B(0x6F); B(8); break;
                // Every decimal column gets the largest length, 17. SQL Server sizes it from the
                // precision: 5, 9, 13 or 17 bytes for precision up to 9, 19, 28 and 38. Value
                // writes the matching 17-byte form.
                case "decimal": B(0x6A); B(17); B(t.Precision); B(t.Scale); break;
                case "uniqueidentifier": B(0x24); B(16); break;
                case "varchar": case "char":
                    B(t.Name == "char" ? (byte)0xAF : (byte)0xA7);
                    U16(t.Length < 0 ? 0xFFFF : Math.Min(t.Length, 8000)); Raw(Collation); break;
                case "nvarchar": case "nchar":
                    B(t.Name == "nchar" ? (byte)0xEF : (byte)0xE7);
                    U16(t.Length < 0 ? 0xFFFF : Math.Min(t.Length * 2, 8000)); Raw(Collation); break;
                case "varbinary": case "binary": case "timestamp":
                    B(t.Name == "binary" ? (byte)0xAD : (byte)0xA5);
                    U16(t.Length < 0 ? 0xFFFF : Math.Min(Math.Max(t.Length, 1), 8000)); break;
                case "text": case "ntext":
                    B(t.Name == "text" ? (byte)0x23 : (byte)0x63);
                    // Each text, ntext or image column reports the one-part table name "t". Each
                    // value sent by Value below gets an all-zero text pointer and timestamp. SQL
                    // Server sends the real table name and a real text pointer.
                    I32(0x7FFFFFFF); Raw(Collation); B(1); UsVarChar("t"); break;
                case "image":
                    B(0x22); I32(0x7FFFFFFF); B(1); UsVarChar("t"); break;
                default:
                    throw new TsqlException(50000, 16, "type " + t.Name + " has no wire form in the stand-in");
            }
        }

        public static DateTime FromSqlDateTime(int days, uint ticks)
        {
            return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10.0 / 3.0));
        }

        public void Row(ResultSet rs, object[] row)
        {
            B(0xD1);
            for (int i = 0; i < row.Length; i++) Value(rs.Types[i], row[i]);
        }

        void Plp(byte[] data)
        {
            if (data == null) { I64(-1); return; }
            I64(data.Length);
            if (data.Length > 0) { I32(data.Length); Raw(data); }
            I32(0);
        }

        void Value(ColType t, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (t.Name)
            {
                case "int": case "bigint": case "smallint": case "tinyint":
                    {
                        int len = t.Name == "int" ? 4 : t.Name == "bigint" ? 8 : t.Name == "smallint" ? 2 : 1;
                        if (isNull) { B(0); return; }
                        long x = Values.ToLong(v);
                        B((byte)len);
                        if (len == 1) B((byte)x); else if (len == 2) U16((int)x); else if (len == 4) I32((int)x); else I64(x);
                        return;
                    }
                case "bit":
                    if (isNull) { B(0); return; }
                    B(1); B(Values.ToLong(v) != 0 ? (byte)1 : (byte)0); return;
                case "float":
                    if (isNull) { B(0); return; }
                    B(8); Raw(BitConverter.GetBytes(Values.ToDouble(v))); return;
                case "real":
                    if (isNull) { B(0); return; }
                    B(4); Raw(BitConverter.GetBytes((float)Values.ToDouble(v))); return;
                case "money": case "smallmoney":
                    {
                        if (isNull) { B(0); return; }
                        long m = (long)Math.Round(Values.ToDecimal(v) * 10000m);
                        B(8); I32((int)(m >> 32)); I32((int)(m & 0xFFFFFFFF)); return;
                    }
                case "datetime": case "smalldatetime": case "date": case "datetime2":
                    {
                        if (isNull) { B(0); return; }
                        DateTime d = Values.ToDate(v);
                        var baseD = new DateTime(1900, 1, 1);
                        int days = (int)Math.Floor((d - baseD).TotalDays);
                        var rest = d - baseD.AddDays(days);
                        uint ticks = (uint)Math.Round(rest.TotalMilliseconds * 0.3);
                        B(8); I32(days); I32((int)ticks); return;
                    }
                case "decimal":
                    {
                        if (isNull) { B(0); return; }
                        decimal x = Math.Round(Values.ToDecimal(v), t.Scale);
                        decimal scaled = Math.Abs(x);
                        for (int i = 0; i < t.Scale; i++) scaled *= 10;
                        scaled = decimal.Truncate(scaled);
                        int[] bits = decimal.GetBits(scaled);
                        B(17); B(x < 0 ? (byte)0 : (byte)1);
                        I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                        return;
                    }
                case "uniqueidentifier":
                    {
                        if (isNull) { B(0); return; }
                        Guid g = v is byte[] gb ? new Guid(gb) : Guid.Parse(v.ToString());
                        B(16); Raw(g.ToByteArray()); return;
                    }
                case "varchar": case "char": case "nvarchar": case "nchar":
                    {
                        bool uni = t.Name[0] == 'n';
                        byte[] data = null;
                        if (!isNull)
                        {
                            string s = Values.ToText(v);
                            if ((t.Name == "char" || t.Name == "nchar") && t.Length > 0 && s.Length < t.Length) s = s.PadRight(t.Length);
                            data = uni ? Encoding.Unicode.GetBytes(s) : Cp1252.GetBytes(s);
                        }
                        if (t.Length < 0) { Plp(data); return; }
                        if (data == null) { U16(0xFFFF); return; }
                        U16(data.Length); Raw(data); return;
                    }
                case "varbinary": case "binary": case "timestamp":
                    {
                        byte[] data = isNull ? null : v is byte[] bb ? bb : Encoding.UTF8.GetBytes(v.ToString());
                        if (t.Length < 0) { Plp(data); return; }
                        if (data == null) { U16(0xFFFF); return; }
                        U16(data.Length); Raw(data); return;
                    }
                case "text": case "ntext": case "image":
                    {
                        if (isNull) { B(0); return; }
                        byte[] data = t.Name == "image" ? (v is byte[] ib ? ib : Encoding.UTF8.GetBytes(v.ToString()))
                            : t.Name == "ntext" ? Encoding.Unicode.GetBytes(Values.ToText(v)) : Cp1252.GetBytes(Values.ToText(v));
                        B(16); Raw(new byte[16]); Raw(new byte[8]); I32(data.Length); Raw(data);
                        return;
                    }
            }
        }
    }
}
