// Stand-in for Microsoft SQL Server, which cannot run here.
// A small TDS server on 127.0.0.1 for System.Data.SqlClient (the app's, under Mono): PRELOGIN without encryption,
// LOGIN7 accepted for any user, SQL batches, RPC (sp_executesql, stored procedures by name), transactions.
// Each database is a SQLite file <data folder>/<name>.db (Microsoft.Data.Sqlite), created on first use.
// T-SQL is run on SQLite after the rewrites listed at the top of Sql.cs; what cannot run is an ERROR token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine("usage: SqlServer <port> <data folder> [<model folder>]"); Environment.Exit(2); }
            if (args.Length > 2) Model = Path.GetFullPath(args[2]);
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            SQLitePCL.Batteries_V2.Init();
            string folder = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(folder);
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + args[0] + ", databases in " + folder);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new Session(client, folder).Run()) { IsBackground = true }.Start();
            }
        }

        static string Model; static readonly object NewDbLock = new object(); [ThreadStatic] static bool making;

        // The file of a folder named like the database (case-insensitive), or null
        public static string Named(string folder, string pattern, string name)
        {
            return Directory.GetFiles(folder, pattern).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
        }

        // A new database (no file yet) is made as SQL Server makes one from its model database: from the T-SQL file of the
        // model folder (3rd argument) named like the database, else its Customer.sql (batches split at lines GO).
        public static string NewDb(string folder, string safe)
        {
            string file = Path.Combine(folder, safe + ".db");
            if (Model == null || making) return file;
            lock (NewDbLock)
            {
                string made = Named(folder, "*.db", safe);
                if (made != null) return made;
                string sql = Named(Model, "*.sql", safe) ?? Path.Combine(Model, "Customer.sql");
                string tmp = Path.Combine(folder, safe + ".new"), tmpDb = tmp + ".db";
                var engine = new Engine(folder);
                making = true;
                try
                {
                    File.Delete(tmpDb);
                    engine.Use(Path.GetFileName(tmp));
                    foreach (string batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(sql), @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
                        if (batch.Trim().Length > 0) engine.RunBatch(batch, null, new TdsWriter(), false);
                }
                finally { engine.Close(); making = false; }
                File.Move(tmpDb, file);
                return file;
            }
        }
    }

    // One client connection: reads TDS messages, answers each with one tabular-result message.
    class Session
    {
        // Chinese_PRC_CI_AS: LCID 0x0804, ignore case/kana/width; VARCHAR parameters arrive in code page 936.
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        readonly TcpClient client; readonly NetworkStream ns; readonly Engine engine;
        int packetSize = 4096; byte[] tdsVersion = { 0x74, 0, 0, 4 };

        public Session(TcpClient c, string folder) { client = c; ns = c.GetStream(); engine = new Engine(folder); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type; byte[] msg = ReadMessage(out type);
                    if (msg == null) break;
                    var w = new TdsWriter();
                    try { Handle(type, msg, w); }
                    catch (Exception e) when (!(e is IOException))
                    {
                        Console.Error.WriteLine("error: " + e.Message);
                        w.Error(e is SqlFail f ? f.Number : 50000, e.Message);
                        w.Done(type == 0x03 ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0);
                    }
                    Send(0x04, w.ToArray());
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine("session: " + e); }
            finally { engine.Close(); client.Close(); }
        }

        void Handle(byte type, byte[] msg, TdsWriter w)
        {
            var r = new TdsReader(msg);
            switch (type)
            {
                case 0x12: PreLogin(w); break;
                case 0x10: Login(r, w); break;
                case 0x01: // SQL batch: ALL_HEADERS, then the text
                    r.SkipAllHeaders();
                    try { engine.RunBatch(Encoding.Unicode.GetString(msg, r.Pos, msg.Length - r.Pos), null, w, false); }
                    catch (ReturnSignal) { }
                    w.Done(0xFD, 0, 0, 0);
                    break;
                case 0x03: Rpc(r, w); break;
                case 0x0E: Transaction(r, w); break;
                case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention: nothing runs in the background
                default: throw new SqlFail("Unsupported TDS packet type " + type);
            }
        }

        void PreLogin(TdsWriter w)
        {
            // options VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID (empty), MARS (off)
            byte[][] data = { new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.B((byte)i); w.B((byte)(off >> 8)); w.B((byte)off); w.B(0); w.B((byte)data[i].Length);
                off += data[i].Length;
            }
            w.B(0xFF);
            foreach (var d in data) w.Bytes(d);
        }

        void Login(TdsReader r, TdsWriter w)
        {
            byte[] m = r.Data;
            tdsVersion = new[] { m[7], m[6], m[5], m[4] };
            int size = BitConverter.ToInt32(m, 8);
            if (size >= 512 && size <= 32767) packetSize = size;
            string db = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), 2 * BitConverter.ToUInt16(m, 70));
            engine.Use(db.Length > 0 ? db : "master");
            w.EnvChange(1, engine.Db, "master");
            w.EnvChangeBytes(7, Collation, new byte[0]);
            w.EnvChange(4, packetSize.ToString(), "4096");
            var body = new TdsWriter();
            body.B(1); body.Bytes(tdsVersion); body.BVarChar("Microsoft SQL Server"); body.Bytes(new byte[] { 16, 0, 0x07, 0xD0 });
            w.Token(0xAD, body);
            w.Done(0xFD, 0, 0, 0);
        }

        void Rpc(TdsReader r, TdsWriter w)
        {
            r.SkipAllHeaders();
            while (r.Pos < r.Data.Length)
            {
                string proc; int nameLen = r.UShort();
                if (nameLen == 0xFFFF) { int id = r.UShort(); proc = id == 10 ? "sp_executesql" : throw new SqlFail("Unsupported RPC procedure id " + id); }
                else proc = r.Unicode(nameLen);
                r.UShort(); // option flags
                var args = new List<KeyValuePair<string, object>>();
                while (r.Pos < r.Data.Length && r.Data[r.Pos] != 0x80 && r.Data[r.Pos] != 0xFF)
                {
                    string name = r.Unicode(r.B()); r.B(); // status flags (no output parameters are read back)
                    args.Add(new KeyValuePair<string, object>(name, r.TypedValue()));
                }
                int status = engine.CallProc(proc, args, w);
                w.ReturnStatus(status);
                w.Done(0xFE, 0, 0, 0);
                if (r.Pos < r.Data.Length) r.B();
            }
        }

        void Transaction(TdsReader r, TdsWriter w)
        {
            r.SkipAllHeaders();
            int req = r.UShort();
            byte[] desc = { 1, 0, 0, 0, 0, 0, 0, 0 };
            switch (req)
            {
                case 5: engine.Exec("BEGIN"); w.EnvChangeBytes(8, desc, new byte[0]); break;
                case 7: engine.Exec("COMMIT"); w.EnvChangeBytes(9, new byte[0], desc); break;
                case 8: engine.Exec("ROLLBACK"); w.EnvChangeBytes(10, new byte[0], desc); break;
                default: throw new SqlFail("Unsupported transaction request " + req);
            }
            w.Done(0xFD, 0, 0, 0);
        }

        byte[] ReadMessage(out byte type)
        {
            var ms = new MemoryStream(); type = 0;
            while (true)
            {
                byte[] h = ReadExact(8);
                if (h == null) return null;
                type = h[0];
                byte[] body = ReadExact(((h[2] << 8) | h[3]) - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        byte[] ReadExact(int n)
        {
            var b = new byte[n]; int got = 0;
            while (got < n) { int k = ns.Read(b, got, n - got); if (k <= 0) return null; got += k; }
            return b;
        }

        void Send(byte type, byte[] data)
        {
            int max = packetSize - 8, off = 0; byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                ns.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 }, 0, 8);
                ns.Write(data, off, n);
                off += n;
            } while (off < data.Length);
        }
    }

    class SqlFail : Exception
    {
        public int Number;
        public SqlFail(string msg, int number = 50000) : base(msg) { Number = number; }
    }

    // Reads the client's messages (little-endian).
    class TdsReader
    {
        public byte[] Data; public int Pos;
        public TdsReader(byte[] d) { Data = d; }
        public byte B() { return Data[Pos++]; }
        public int UShort() { int v = BitConverter.ToUInt16(Data, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(Data, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(Data, Pos); Pos += 8; return v; }
        public byte[] Take(int n) { var b = new byte[n]; Array.Copy(Data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(Data, Pos, chars * 2); Pos += chars * 2; return s; }
        public void SkipAllHeaders() { if (Data.Length >= 4 && BitConverter.ToInt32(Data, 0) is int n && n >= 4 && n <= 1000 && Pos == 0) Pos = n; }

        // One RPC parameter: TYPE_INFO then the value; returns a .NET value (null for NULL).
        public object TypedValue()
        {
            byte t = B();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: // INTN BITN FLTN DATETIMN MONEYN GUID
                    {
                        B(); int len = B();
                        if (len == 0) return null;
                        if (t == 0x26) return len == 1 ? B() : len == 2 ? (short)UShort() : len == 4 ? Int() : (object)Long();
                        if (t == 0x68) return B() != 0;
                        if (t == 0x6D) return len == 4 ? (double)BitConverter.ToSingle(Take(4), 0) : BitConverter.ToDouble(Take(8), 0);
                        if (t == 0x24) return new Guid(Take(16)).ToString().ToUpperInvariant();
                        if (t == 0x6E) return len == 4 ? Int() / 10000m : (((long)Int() << 32) | (uint)Int()) / 10000m;
                        if (len == 4) { int d = UShort(), mins = UShort(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(mins); }
                        int days = Int(); uint ticks = (uint)Int();
                        return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
                    }
                case 0x6A: case 0x6C: // DECIMALN NUMERICN
                    {
                        B(); B(); byte scale = B(); int len = B();
                        if (len == 0) return null;
                        bool pos = B() == 1; var b = new byte[16]; Array.Copy(Data, Pos, b, 0, len - 1); Pos += len - 1;
                        return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !pos, scale);
                    }
                case 0x28: { int len = B(); return len == 0 ? null : (object)DateFromDays(Take(3)); } // DATEN
                case 0x2A: // DATETIME2N
                    {
                        byte scale = B(); int len = B();
                        if (len == 0) return null;
                        var tb = new byte[8]; Array.Copy(Data, Pos, tb, 0, len - 3); Pos += len - 3;
                        long units = BitConverter.ToInt64(tb, 0); for (int i = scale; i < 7; i++) units *= 10;
                        return DateFromDays(Take(3)).AddTicks(units);
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // N/VARCHAR, N/CHAR, VARBINARY, BINARY
                    {
                        int max = UShort(); byte[] coll = (t == 0xA5 || t == 0xAD) ? null : Take(5);
                        byte[] v;
                        if (max == 0xFFFF) v = Plp();
                        else { int len = UShort(); v = len == 0xFFFF ? null : Take(len); }
                        return v == null ? null : Decode(t, v, coll);
                    }
                case 0x23: case 0x63: case 0x22: // TEXT NTEXT IMAGE
                    {
                        Int(); byte[] coll = t == 0x22 ? null : Take(5);
                        int len = Int();
                        return len == -1 ? null : Decode(t, Take(len), coll);
                    }
                default: throw new SqlFail("Unsupported parameter type 0x" + t.ToString("X2"));
            }
        }

        static DateTime DateFromDays(byte[] b) { return new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16)); }

        static object Decode(byte t, byte[] v, byte[] coll)
        {
            if (t == 0xE7 || t == 0xEF || t == 0x63) return Encoding.Unicode.GetString(v);
            if (t == 0xA7 || t == 0xAF || t == 0x23) return CodePage(coll).GetString(v);
            return v;
        }

        public static Encoding CodePage(byte[] coll)
        {
            int lcid = coll[0] | (coll[1] << 8) | ((coll[2] & 0x0F) << 16);
            int cp = lcid == 0x804 || lcid == 0x1004 ? 936 : lcid == 0x404 || lcid == 0xC04 ? 950 : lcid == 0x411 ? 932 : lcid == 0x412 ? 949 : 1252;
            return Encoding.GetEncoding(cp);
        }

        byte[] Plp()
        {
            long total = Long();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n = Int(); n != 0; n = Int()) ms.Write(Take(n), 0, n);
            return ms.ToArray();
        }
    }

    // A result column as sent: kind i=int l=bigint s=smallint t=tinyint b=bit f=float d=datetime m=decimal n=nvarchar x=varbinary
    class Col { public string Name; public char Kind; public byte Prec = 18, Scale; public bool Max; }

    // Builds a tabular-result message (tokens, little-endian).
    class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public byte[] ToArray() { return ms.ToArray(); }
        public void B(byte b) { ms.WriteByte(b); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void Short(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { Short(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void Token(byte token, TdsWriter body) { B(token); var b = body.ToArray(); Short(b.Length); Bytes(b); }

        public void EnvChange(byte type, string now, string old)
        {
            var b = new TdsWriter(); b.B(type); b.BVarChar(now); b.BVarChar(old); Token(0xE3, b);
        }
        public void EnvChangeBytes(byte type, byte[] now, byte[] old)
        {
            var b = new TdsWriter(); b.B(type); b.B((byte)now.Length); b.Bytes(now); b.B((byte)old.Length); b.Bytes(old); Token(0xE3, b);
        }
        public void Error(int number, string msg)
        {
            var b = new TdsWriter(); b.Int(number); b.B(1); b.B(16); b.UsVarChar(msg); b.BVarChar("SqlServerStandIn"); b.BVarChar(""); b.Int(1);
            Token(0xAA, b);
        }
        // token 0xFD DONE, 0xFE DONEPROC, 0xFF DONEINPROC; status 0x01 more, 0x02 error, 0x10 count valid
        public void Done(byte token, int status, int curCmd, long count) { B(token); Short(status); Short(curCmd); Long(count); }
        public void ReturnStatus(int v) { B(0x79); Int(v); }

        public void ColMetadata(List<Col> cols)
        {
            B(0x81); Short(cols.Count);
            foreach (var c in cols)
            {
                Int(0); Short(0x0001); // user type, flags: nullable
                switch (c.Kind)
                {
                    case 'i': B(0x26); B(4); break;
                    case 'l': B(0x26); B(8); break;
                    case 's': B(0x26); B(2); break;
                    case 't': B(0x26); B(1); break;
                    case 'b': B(0x68); B(1); break;
                    case 'f': B(0x6D); B(8); break;
                    case 'd': B(0x6F); B(8); break;
                    case 'm': B(0x6A); B(17); B(c.Prec); B(c.Scale); break;
                    case 'n': B(0xE7); Short(c.Max ? 0xFFFF : 8000); Bytes(Session.Collation); break;
                    case 'x': B(0xA5); Short(c.Max ? 0xFFFF : 8000); break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(List<Col> cols, object[] row)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i]; object v = row[i];
                if (v == null)
                {
                    if (c.Kind == 'n' || c.Kind == 'x') { if (c.Max) Long(-1); else Short(0xFFFF); }
                    else B(0);
                    continue;
                }
                switch (c.Kind)
                {
                    case 'i': B(4); Int((int)v); break;
                    case 'l': B(8); Long((long)v); break;
                    case 's': B(2); Short((short)v); break;
                    case 't': B(1); B((byte)v); break;
                    case 'b': B(1); B((bool)v ? (byte)1 : (byte)0); break;
                    case 'f': B(8); Bytes(BitConverter.GetBytes((double)v)); break;
                    case 'd':
                        {
                            var t = (DateTime)v; var day = t.Date;
                            B(8); Int((int)(day - new DateTime(1900, 1, 1)).TotalDays); Int((int)Math.Round((t - day).TotalMilliseconds * 0.3));
                            break;
                        }
                    case 'm':
                        {
                            decimal d = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                            var n = System.Numerics.BigInteger.Parse(Math.Abs(d).ToString("F" + c.Scale, System.Globalization.CultureInfo.InvariantCulture).Replace(".", ""));
                            var b = new byte[16]; n.ToByteArray().Take(16).ToArray().CopyTo(b, 0);
                            B(17); B(d < 0 ? (byte)0 : (byte)1); Bytes(b);
                            break;
                        }
                    case 'n': case 'x':
                        {
                            byte[] b = c.Kind == 'n' ? Encoding.Unicode.GetBytes((string)v) : (byte[])v;
                            if (!c.Max) { Short(b.Length); Bytes(b); break; }
                            Long(b.Length);
                            if (b.Length > 0) { Int(b.Length); Bytes(b); }
                            Int(0);
                            break;
                        }
                }
            }
        }
    }
}
