// The SQL side of the SQL Server stand-in: T-SQL batches run on SQLite files, one file per database.
//
// Rewrites of T-SQL that SQLite lacks (all of them; see Rewrite and the functions in Engine.Use):
//  1. N'..' -> '..';  [name] -> "name";  0xABCD -> X'ABCD';  #temp names quoted, CREATE TABLE #t -> CREATE TEMP TABLE
//  2. dbo.t -> t;  db.dbo.t / db..t -> t in the current database, else "db".t with db's file ATTACHed as db
//  3. table hints WITH (NOLOCK ...) / (NOLOCK) dropped
//  4. SELECT [DISTINCT] TOP n / TOP (n) [PERCENT] -> LIMIT n at the end of that SELECT (statement or subquery)
//  5. ISNULL( -> IFNULL(;  @@IDENTITY -> last_insert_rowid()
//  6. DATEDIFF/DATEADD/DATEPART(unit, ..) -> the same function with 'unit' quoted (functions below)
//  7. CONVERT(type, x[, style]) and CAST(x AS type) -> tsql_convert('type', x[, style])
//  8. `+` -> `||` in a chain of `+` (one level of parentheses) that holds a string literal or a string function
//  9. OBJECT_ID('x') -> (SELECT id FROM sysobjects WHERE name='x');  sys.objects -> sys_objects
// 10. CREATE/ALTER TABLE: <int type> [PRIMARY KEY] IDENTITY(a,b) -> INTEGER PRIMARY KEY AUTOINCREMENT (other PRIMARY KEY dropped);
//     (MAX), CLUSTERED, NONCLUSTERED, ON [PRIMARY], WITH (...) dropped;
//     text columns get COLLATE NOCASE (SQL Server's _CI_ collation); DEFAULT f() -> DEFAULT (f());
//     decimal(p,s) / numeric / money -> decimal REAL(p,s) (REAL affinity, so whole values divide as decimals; the scale goes out)
// 11. INSERT t -> INSERT INTO t;  TRUNCATE TABLE t -> DELETE FROM t;  BEGIN TRAN / COMMIT TRAN / ROLLBACK TRAN -> BEGIN / COMMIT / ROLLBACK
// 12. INSERT [INTO] t VALUES (..) with one value fewer than t's columns and an IDENTITY column: the other columns listed
// 13. DELETE t WHERE .. (no FROM) -> DELETE FROM t WHERE ..;  SELECT name = expr, .. -> SELECT expr AS name, ..;  the name limit -> "limit"
// 14. nested joins: JOIN b [alias] <join> c ON x ON y -> JOIN ( b [alias] <join> c ON x ) ON y
// 15. ROW_NUMBER() / RANK() / DENSE_RANK() OVER (..) -> CAST(.. AS INTEGER)
// 16. CONVERT(datetime, x) + n -> dateadd('d', n, ..)
// 17. CAST(CAST(x AS decimal(p,s)) AS varchar(n)) -> tsql_convert('varchar(n)', .., 1000 + s): the text has s decimals
// 18. a string function's result gets COLLATE NOCASE, as text columns have (rule 10); NOCASE ignores case and trailing blanks
// 19. SELECT .. INTO t FROM .. -> CREATE TABLE t AS SELECT .. FROM ..;  IDENTITY(type, a, b) in its select list -> a + (ROW_NUMBER() OVER (ORDER BY ..) - 1) * b
// 20. FROM/JOIN [dbo.]f(args) [alias] of an inline table-valued function -> FROM (its SELECT, each @parameter replaced by (its argument)) alias
// 21. SELECT @v = expr .. where expr reads an assigned variable: row by row, each row seeing what the row before left
//     (@v = expr -> tsql_set('@v', expr), @v read -> tsql_var('@v')); with ORDER BY o, the item ROW_NUMBER() OVER (ORDER BY o) is added,
//     as SQLite computes the rows of a window in its order
// 22. a `+` chain also counts as strings after (..) or ISNULL/COALESCE(..) that hold a string concatenation
// A select-list item cast to decimal(p,s) goes out as decimal(p,s).
// Functions added to SQLite: getdate, newid, len, datalength, charindex, patindex, datediff, dateadd, datepart, year, month, day,
//   left, right, stuff, tsql_convert, tsql_var, tsql_set, and each scalar function of __funcs;
//   views sysobjects (name, id, xtype U/V/P/FN/IF; name compared case-insensitively) and sys_objects (name, object_id, type).
// Handled here, not by SQLite: USE db; DECLARE @v type [= x]; SET @v = x; SELECT @v = x[, ..] [FROM ..];
//   IF cond stmt|BEGIN..END [ELSE ..]; EXEC[UTE] proc args; EXEC sp_executesql; RETURN [n]; SET options and PRINT (ignored);
//   CREATE/ALTER PROC[EDURE] name [params] AS body (stored in table __procs of the database); DROP PROC[EDURE] name;
//   CREATE/ALTER FUNCTION name ([params]) RETURNS type|TABLE AS body (table __funcs); DROP FUNCTION name. A scalar function
//   runs its body with its arguments (by position, converted to the parameters' types) and gives RETURN's value, as its type.
// Anything else SQLite rejects goes back to the caller as an error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    class Tok
    {
        public string T; public char K; public int Pos; // K: w word, q quoted name, s string, n number, v @variable, p punctuation
        public Tok(string t, char k, int pos) { T = t; K = k; Pos = pos; }
        public string U { get { return K == 'w' || K == 'v' ? T.ToUpperInvariant() : T; } }
        public bool Is(string word) { return K == 'w' && string.Equals(T, word, StringComparison.OrdinalIgnoreCase); }
        public override string ToString() { return T; }
    }

    class ReturnSignal : Exception { public object Value; public ReturnSignal(object v) { Value = v; } public int Status { get { return Value == null ? 0 : System.Convert.ToInt32(Value); } } }

    class Engine
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly string folder;
        SqliteConnection conn; sqlite3 db;
        public string Db;
        readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Engine(string folder) { this.folder = folder; }

        string FileOf(string name)
        {
            string safe = new string(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
            string found = Program.Named(folder, "*.db", safe);
            return found ?? Program.NewDb(folder, safe);
        }

        public void Close() { if (conn != null) conn.Dispose(); conn = null; }

        public void Use(string name)
        {
            Close(); attached.Clear();
            conn = new SqliteConnection("Pooling=False;Data Source=" + FileOf(name));
            conn.Open(); db = conn.Handle; Db = name;
            raw.sqlite3_busy_timeout(db, 10000);
            Exec("CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT, body TEXT)");
            Exec("CREATE TABLE IF NOT EXISTS __funcs (name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT, returns TEXT, body TEXT)");
            Exec("CREATE TEMP VIEW sysobjects AS SELECT name COLLATE NOCASE AS name, rowid AS id, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'X' END AS xtype FROM main.sqlite_master WHERE type IN ('table','view') UNION ALL SELECT name, -rowid, 'P' FROM main.__procs"
                + " UNION ALL SELECT name, -1000000 - rowid, CASE returns WHEN 'TABLE' THEN 'IF' ELSE 'FN' END FROM main.__funcs");
            Exec("CREATE TEMP VIEW sys_objects AS SELECT name, id AS object_id, xtype AS type FROM sysobjects");
            // SQL Server ignores trailing blanks when it compares strings
            conn.CreateCollation("NOCASE", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            conn.CreateFunction("getdate", () => Fmt(DateTime.Now));
            conn.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            conn.CreateFunction("len", (string s) => s == null ? (long?)null : s.TrimEnd(' ').Length);
            conn.CreateFunction("left", (string s, long n) => s == null ? null : s.Substring(0, (int)Math.Min(n, s.Length)));
            conn.CreateFunction("right", (string s, long n) => s == null ? null : s.Substring(s.Length - (int)Math.Min(n, s.Length)));
            conn.CreateFunction("stuff", (string s, long start, long n, string r) => s == null || start < 1 || start > s.Length || n < 0 ? null : s.Substring(0, (int)start - 1) + r + s.Substring((int)Math.Min(s.Length, start - 1 + n)));
            conn.CreateFunction("charindex", (object[] a) => a[0] is DBNull || a[1] is DBNull || a[0] == null || a[1] == null ? (object)DBNull.Value :
                (long)(Str(a[1]).IndexOf(Str(a[0]), a.Length > 2 ? Math.Max(0, (int)System.Convert.ToInt64(a[2]) - 1) : 0, StringComparison.OrdinalIgnoreCase) + 1));
            conn.CreateFunction("patindex", (object p, object s) => Null(p) || Null(s) ? (object)DBNull.Value : PatIndex(Str(p), Str(s)));
            conn.CreateFunction("datalength", (object v) => Null(v) ? (long?)null : v is byte[] b ? b.Length : Encoding.Unicode.GetByteCount(Str(v)));
            conn.CreateFunction("year", (object d) => Null(d) ? (long?)null : Date(d).Year);
            conn.CreateFunction("month", (object d) => Null(d) ? (long?)null : Date(d).Month);
            conn.CreateFunction("day", (object d) => Null(d) ? (long?)null : Date(d).Day);
            conn.CreateFunction("datepart", (string u, object d) => Null(d) ? (long?)null : DatePart(u, Date(d)));
            conn.CreateFunction("dateadd", (string u, long n, object d) => Null(d) ? null : Fmt(DateAdd(u, n, Date(d))));
            conn.CreateFunction("datediff", (string u, object a, object b) => Null(a) || Null(b) ? (long?)null : DateDiff(u, Date(a), Date(b)));
            conn.CreateFunction("tsql_convert", (object[] a) => Convert(Str(a[0]), a[1], a.Length > 2 && !Null(a[2]) ? System.Convert.ToInt32(a[2]) : -1));
            conn.CreateFunction("tsql_var", (string n) => { object v; assigning.Vars.TryGetValue(n, out v); return Stored(v) ?? DBNull.Value; });
            conn.CreateFunction("tsql_set", (string n, object v) => { assigning.Vars[n] = Null(v) ? null : v; return v; });
            foreach (var f in Run("SELECT name FROM __funcs WHERE returns <> 'TABLE'", new Scope(), null, false)) Register((string)f[0]);
        }

        // PATINDEX(pattern, s): the place (from 1) where the LIKE pattern (% _ [..], case ignored) first matches in s, or 0;
        // a pattern that does not start with % must match from the first character
        static long PatIndex(string p, string s)
        {
            string rest = p.TrimStart('%');
            var re = new System.Text.RegularExpressions.Regex("^" + LikeRegex(rest) + "$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            for (int i = 0; i <= (rest.Length == p.Length ? 0 : s.Length); i++)
                if (re.IsMatch(s.Substring(i))) return i + 1;
            return 0;
        }

        static string LikeRegex(string p)
        {
            var r = new StringBuilder();
            for (int i = 0; i < p.Length; i++)
            {
                int end = p[i] == '[' ? p.IndexOf(']', i + 1) : -1;
                if (p[i] == '%') r.Append(".*");
                else if (p[i] == '_') r.Append('.');
                else if (end > i + 1) { r.Append('[').Append(p.Substring(i + 1, end - i - 1).Replace("\\", "\\\\")).Append(']'); i = end; }
                else r.Append(System.Text.RegularExpressions.Regex.Escape(p[i].ToString()));
            }
            return r.ToString();
        }

        // ---------- values ----------
        static bool Null(object v) { return v == null || v is DBNull; }
        static string Str(object v) { return v is double d ? d.ToString("R", Inv) : System.Convert.ToString(v, Inv); }
        public static string Fmt(DateTime t) { return t.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv); }
        static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss" };
        static DateTime Date(object v)
        {
            string s = Str(v).Trim(); DateTime t;
            if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out t) || DateTime.TryParse(s, Inv, DateTimeStyles.None, out t)) return t;
            throw new SqlFail("Conversion failed when converting date and/or time from character string.", 241);
        }
        static string Unit(string u)
        {
            switch (u.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "y";
                case "quarter": case "qq": case "q": return "q";
                case "month": case "mm": case "m": return "M";
                case "dayofyear": case "dy": case "y": return "dy";
                case "day": case "dd": case "d": return "d";
                case "week": case "wk": case "ww": return "w";
                case "weekday": case "dw": return "dw";
                case "hour": case "hh": return "h";
                case "minute": case "mi": case "n": return "mi";
                case "second": case "ss": case "s": return "s";
                case "millisecond": case "ms": return "ms";
            }
            throw new SqlFail("'" + u + "' is not a recognized datepart option.", 155);
        }
        static long DatePart(string u, DateTime t)
        {
            switch (Unit(u))
            {
                case "y": return t.Year; case "q": return (t.Month + 2) / 3; case "M": return t.Month; case "dy": return t.DayOfYear;
                case "d": return t.Day; case "w": return (t.DayOfYear + (int)new DateTime(t.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
                case "dw": return (int)t.DayOfWeek + 1; case "h": return t.Hour; case "mi": return t.Minute; case "s": return t.Second;
                default: return t.Millisecond;
            }
        }
        static DateTime DateAdd(string u, long n, DateTime t)
        {
            switch (Unit(u))
            {
                case "y": return t.AddYears((int)n); case "q": return t.AddMonths(3 * (int)n); case "M": return t.AddMonths((int)n);
                case "d": case "dy": case "dw": return t.AddDays(n); case "w": return t.AddDays(7 * n); case "h": return t.AddHours(n);
                case "mi": return t.AddMinutes(n); case "s": return t.AddSeconds(n); default: return t.AddMilliseconds(n);
            }
        }
        static long DateDiff(string u, DateTime a, DateTime b)
        {
            switch (Unit(u))
            {
                case "y": return b.Year - a.Year; case "q": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "M": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "d": case "dy": case "dw": return (long)(b.Date - a.Date).TotalDays;
                case "w": return ((long)(b.Date - a.Date).TotalDays + (int)a.DayOfWeek) / 7;
                case "h": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "mi": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "s": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                default: return (long)(b - a).TotalMilliseconds;
            }
        }
        static long Trunc(DateTime t, long unit) { return t.Ticks - t.Ticks % unit; }

        // CONVERT(type, v, style) / CAST(v AS type)
        static object Convert(string type, object v, int style)
        {
            if (Null(v)) return DBNull.Value;
            type = type.ToLowerInvariant().Replace(" ", "");
            int paren = type.IndexOf('('); string baseType = paren < 0 ? type : type.Substring(0, paren);
            string[] args = paren < 0 ? new string[0] : type.Substring(paren + 1).TrimEnd(')').Split(',');
            switch (baseType)
            {
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname":
                    {
                        string s;
                        DateTime dt;
                        if (style >= 1000) s = System.Convert.ToDecimal(v, Inv).ToString("F" + (style - 1000), Inv);
                        else if (style >= 0 && v is string ds && ds.Trim().Length > 10 && DateTime.TryParse(ds, Inv, DateTimeStyles.None, out dt)) s = DateStyle(dt, style); // a date: the stand-in's carry a time; a varchar date stays as it is
                        else s = v is byte[] b ? Encoding.UTF8.GetString(b) : Str(v);
                        int n = args.Length == 0 ? 30 : args[0] == "max" ? int.MaxValue : int.Parse(args[0]);
                        return s.Length > n ? s.Substring(0, n) : s;
                    }
                case "int": case "bigint": case "smallint": case "tinyint":
                    {
                        if (v is long) return v;
                        if (v is double d) return (long)Math.Truncate(d);
                        long l;
                        if (long.TryParse(Str(v).Trim(), NumberStyles.Integer, Inv, out l)) return l;
                        throw new SqlFail("Conversion failed when converting the varchar value '" + Str(v) + "' to data type " + baseType + ".", 245);
                    }
                case "decimal": case "dec": case "numeric": case "money": case "smallmoney":
                    {
                        decimal m;
                        if (!decimal.TryParse(Str(v).Trim(), NumberStyles.Float, Inv, out m)) throw new SqlFail("Error converting data type varchar to numeric.", 8114);
                        int scale = baseType.EndsWith("money") ? 4 : args.Length > 1 ? int.Parse(args[1]) : 0;
                        return (double)Math.Round(m, scale, MidpointRounding.AwayFromZero);
                    }
                case "float": case "real":
                    {
                        double d;
                        if (v is long || v is double) return System.Convert.ToDouble(v);
                        if (double.TryParse(Str(v).Trim(), NumberStyles.Float, Inv, out d)) return d;
                        throw new SqlFail("Error converting data type varchar to float.", 8114);
                    }
                case "datetime": case "smalldatetime": case "date": case "datetime2":
                    return Fmt(baseType == "date" ? Date(v).Date : Date(v));
                case "bit": return v is string s2 ? (s2.Equals("true", StringComparison.OrdinalIgnoreCase) || s2.Trim() == "1" ? 1L : 0L) : (System.Convert.ToDouble(v) != 0 ? 1L : 0L);
                case "uniqueidentifier": return Str(v);
                case "varbinary": case "binary": case "image": return v is byte[] ? v : Encoding.UTF8.GetBytes(Str(v));
            }
            throw new SqlFail("Type " + type + " is not supported by the SQL Server stand-in.", 243);
        }
        static string DateStyle(DateTime t, int style)
        {
            string f;
            switch (style)
            {
                case 20: case 120: f = "yyyy-MM-dd HH:mm:ss"; break;
                case 21: case 25: case 121: f = "yyyy-MM-dd HH:mm:ss.fff"; break;
                case 23: f = "yyyy-MM-dd"; break;
                case 101: f = "MM/dd/yyyy"; break;
                case 102: f = "yyyy.MM.dd"; break;
                case 103: f = "dd/MM/yyyy"; break;
                case 111: f = "yyyy/MM/dd"; break;
                case 112: f = "yyyyMMdd"; break;
                case 8: case 24: case 108: f = "HH:mm:ss"; break;
                case 126: f = "yyyy-MM-ddTHH:mm:ss.fff"; break;
                default: throw new SqlFail("Date style " + style + " is not supported by the SQL Server stand-in.", 281);
            }
            return t.ToString(f, Inv);
        }

        // ---------- tokens ----------
        static bool WordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$'; }

        public static List<Tok> Tokenize(string s)
        {
            var r = new List<Tok>(); int i = 0;
            while (i < s.Length)
            {
                char c = s[i]; int st = i;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    int j = i + 1;
                    while (j < s.Length) { if (s[j] == '\'') { if (j + 1 < s.Length && s[j + 1] == '\'') j += 2; else break; } else j++; }
                    if (j >= s.Length) throw new SqlFail("Unclosed quotation mark after the character string '" + s.Substring(i + 1) + "'.", 105);
                    r.Add(new Tok(s.Substring(i, j - i + 1), 's', st)); i = j + 1; continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"'; int j = s.IndexOf(close, i + 1);
                    if (j < 0) throw new SqlFail("Unclosed quoted name.", 105);
                    r.Add(new Tok("\"" + s.Substring(i + 1, j - i - 1).Replace("\"", "\"\"") + "\"", 'q', st)); i = j + 1; continue;
                }
                if (c == '0' && i + 1 < s.Length && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int j = i + 2; while (j < s.Length && Uri.IsHexDigit(s[j])) j++;
                    string hex = s.Substring(i + 2, j - i - 2); if (hex.Length % 2 == 1) hex = "0" + hex;
                    r.Add(new Tok("X'" + hex + "'", 's', st)); i = j; continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int j = i; while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    if (j < s.Length && (s[j] == 'e' || s[j] == 'E') && j + 1 < s.Length && (char.IsDigit(s[j + 1]) || s[j + 1] == '-' || s[j + 1] == '+')) { j += 2; while (j < s.Length && char.IsDigit(s[j])) j++; }
                    r.Add(new Tok(s.Substring(i, j - i), 'n', st)); i = j; continue;
                }
                if (c == '@')
                {
                    int j = i + 1; while (j < s.Length && (WordChar(s[j]) || s[j] == '@')) j++;
                    r.Add(new Tok(s.Substring(i, j - i), 'v', st)); i = j; continue;
                }
                if (WordChar(c))
                {
                    int j = i; while (j < s.Length && WordChar(s[j])) j++;
                    string w = s.Substring(i, j - i);
                    r.Add(w.Contains('#') ? new Tok("\"" + w + "\"", 'q', st) : new Tok(w, 'w', st)); i = j; continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "||" || two == "!<" || two == "!>") { r.Add(new Tok(two, 'p', st)); i += 2; continue; }
                r.Add(new Tok(c.ToString(), 'p', st)); i++;
            }
            return r;
        }

        static int Close(List<Tok> t, int open) // index of the ')' matching t[open] == '('
        {
            int d = 0;
            for (int i = open; i < t.Count; i++) { if (t[i].T == "(") d++; else if (t[i].T == ")" && --d == 0) return i; }
            throw new SqlFail("Incorrect syntax: missing ')'.", 102);
        }

        // ---------- splitting a batch into statements ----------
        static readonly HashSet<string> Starters = new HashSet<string> { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "USE", "EXEC", "EXECUTE", "SET", "DECLARE", "IF", "ELSE", "BEGIN", "END", "TRUNCATE", "PRINT", "RETURN", "COMMIT", "ROLLBACK", "WHILE" };

        static List<List<Tok>> Split(List<Tok> toks)
        {
            var res = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0, caseDepth = 0;
            Action flush = () => { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); };
            foreach (var t in toks)
            {
                string u = t.U;
                if (depth == 0 && (t.T == ";" || t.Is("GO"))) { flush(); continue; }
                if (depth == 0 && t.K == 'w' && Starters.Contains(u) && Starts(u, cur, caseDepth)) flush();
                if (t.Is("CASE")) caseDepth++;
                else if (t.Is("END") && caseDepth > 0) caseDepth--;
                if (t.T == "(") depth++; else if (t.T == ")") depth--;
                cur.Add(t);
            }
            flush();
            return res;
        }

        static bool Starts(string u, List<Tok> cur, int caseDepth)
        {
            if (cur.Count == 0) return false;
            string first = cur[0].U, prev = cur[cur.Count - 1].U;
            if (cur.Count == 1 && (first == "ELSE" || first == "END")) return true;
            if (cur.Count == 1 && first == "BEGIN") return u != "TRAN" && u != "TRANSACTION";
            bool atTop(string w) { return AtTop(cur, 0, w); }
            switch (u)
            {
                case "SELECT":
                    if (prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT" || prev == "AS") return false;
                    if (first == "INSERT" && !atTop("VALUES") && !atTop("SELECT")) return false;
                    return true;
                case "INSERT": case "UPDATE": case "DELETE": return prev != "ON" && prev != ",";
                case "SET": return !(first == "UPDATE" && !atTop("SET"));
                case "EXEC": case "EXECUTE": return !(first == "INSERT" && !atTop("VALUES") && !atTop("SELECT"));
                case "IF": return prev != "TABLE" && prev != "VIEW" && prev != "PROCEDURE" && prev != "PROC" && prev != "INDEX";
                case "ELSE": case "END": return caseDepth == 0;
                default: return true;
            }
        }

        // ---------- rewriting one statement for SQLite ----------
        static readonly HashSet<string> StringFuncs = new HashSet<string> { "REPLACE", "SUBSTRING", "LTRIM", "RTRIM", "UPPER", "LOWER", "LEFT", "RIGHT", "NEWID", "CHAR", "NCHAR", "SPACE", "REPLICATE" };
        static readonly HashSet<string> Hints = new HashSet<string> { "NOLOCK", "READPAST", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "TABLOCK", "TABLOCKX", "READUNCOMMITTED", "XLOCK", "PAGLOCK", "READCOMMITTED", "NOWAIT" };
        static readonly HashSet<string> TextTypes = new HashSet<string> { "CHAR", "VARCHAR", "NCHAR", "NVARCHAR", "TEXT", "NTEXT", "SYSNAME" };
        static readonly HashSet<string> Types = new HashSet<string> { "CHAR", "VARCHAR", "NCHAR", "NVARCHAR", "TEXT", "NTEXT", "SYSNAME", "INT", "BIGINT", "SMALLINT", "TINYINT", "BIT", "DECIMAL", "NUMERIC", "MONEY", "SMALLMONEY", "FLOAT", "REAL", "DATETIME", "SMALLDATETIME", "DATE", "DATETIME2", "TIME", "VARBINARY", "BINARY", "IMAGE", "UNIQUEIDENTIFIER", "XML", "TIMESTAMP" };
        static readonly HashSet<string> ChainStop = new HashSet<string> { "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "AS", "THEN", "ELSE", "WHEN", "CASE", "END", "SET", "VALUES", "BY", "IN", "LIKE", "IS", "BETWEEN", "JOIN", "HAVING", "ORDER", "GROUP", "UNION", "ALL", "DISTINCT", "INTO", "LIMIT", "ASC", "DESC", "EXISTS", "INNER", "OUTER", "CROSS", "FULL" };

        static string TypeText(List<Tok> t, int i, out int next) // a type name at t[i], with (n[,m]) if given
        {
            string s = t[i].K == 'q' ? t[i].T.Trim('"') : t[i].T; next = i + 1;
            if (next < t.Count && t[next].T == "(") { int c = Close(t, next); s += "(" + string.Join(",", t.Skip(next + 1).Take(c - next - 1).Where(x => x.T != ",").Select(x => x.T)) + ")"; next = c + 1; }
            return s;
        }

        // 14. nested joins: JOIN b [alias] LEFT JOIN c ON x ON y -> JOIN ( b [alias] LEFT JOIN c ON x ) ON y
        static void NestedJoins(List<Tok> t)
        {
            for (int i = 0; i + 2 < t.Count; i++)
            {
                if (!t[i].Is("JOIN") || i > 0 && t[i - 1].Is("CROSS")) continue;
                int s = i + 1, j = t[s].T == "(" ? Close(t, s) + 1 : s + 1;
                if (j < t.Count && t[j].Is("AS")) j++;
                if (j < t.Count && (t[j].K == 'w' || t[j].K == 'q') && !JoinWord(t[j]) && !t[j].Is("ON")) j++;
                if (j >= t.Count || !JoinWord(t[j])) continue;
                int pending = 1, d = 0, k = j;
                for (; k < t.Count; k++)
                {
                    if (t[k].T == "(") d++;
                    else if (t[k].T == ")") { if (--d < 0) break; }
                    else if (d == 0 && t[k].Is("JOIN") && !t[k - 1].Is("CROSS")) pending++;
                    else if (d == 0 && t[k].Is("ON") && --pending == 0) break;
                    else if (d == 0 && (t[k].Is("WHERE") || t[k].Is("GROUP") || t[k].Is("ORDER") || t[k].Is("UNION") || t[k].T == ";")) break;
                }
                if (k >= t.Count || pending != 0) continue;
                t.Insert(k, new Tok(")", 'p', 0));
                t.Insert(s, new Tok("(", 'p', 0));
            }
        }

        static bool JoinWord(Tok a) { return a.Is("JOIN") || a.Is("LEFT") || a.Is("RIGHT") || a.Is("INNER") || a.Is("FULL") || a.Is("CROSS") || a.Is("OUTER"); }

        static bool IsName(Tok a, string n) { return a.Is(n) || a.K == 'q' && a.T.Equals("\"" + n + "\"", StringComparison.OrdinalIgnoreCase); }

        string Rewrite(List<Tok> src)
        {
            var t = new List<Tok>(src);
            TableFunctions(t);
            bool identity = false, isTable = t.Count > 2 && (t[0].Is("CREATE") || t[0].Is("ALTER")) && t[1].Is("TABLE");
            // 19. SELECT .. INTO t FROM .. -> CREATE TABLE t AS SELECT .. FROM ..;  IDENTITY(type, a, b) in its list -> a + (ROW_NUMBER() OVER (ORDER BY ..) - 1) * b
            if (t.Count > 0 && t[0].Is("SELECT") && Top(t, 0, "INTO") > 0)
            {
                int id = Top(t, 0, "IDENTITY"), order = Top(t, 0, "ORDER");
                if (id > 0 && id < Top(t, 0, "INTO"))
                {
                    int next; TypeText(t, id + 2, out next);
                    var num = Tokenize(t[next + 1].T + " + (ROW_NUMBER() OVER (" + (order < 0 ? "" : string.Join(" ", t.Skip(order))) + ") - 1) * " + t[next + 3].T);
                    t.RemoveRange(id, Close(t, id + 1) - id + 1); t.InsertRange(id, num);
                }
                int into = Top(t, 0, "INTO"), from = Top(t, 0, "FROM");
                var name = t.GetRange(into + 1, from - into - 1);
                t.RemoveRange(into, from - into);
                t.InsertRange(0, new[] { new Tok("CREATE", 'w', 0), new Tok("TABLE", 'w', 0) }.Concat(name).Append(new Tok("AS", 'w', 0)));
            }
            if (t.Count > 2 && t[0].Is("CREATE") && t[1].Is("TABLE") && t[2].T.StartsWith("\"#")) t.Insert(1, new Tok("TEMP", 'w', 0));
            if (t.Count > 1 && t[0].Is("INSERT") && !t[1].Is("INTO")) t.Insert(1, new Tok("INTO", 'w', 0));
            if (t.Count > 1 && t[0].Is("DELETE") && !t[1].Is("FROM") && !AtTop(t, 0, "FROM")) t.Insert(1, new Tok("FROM", 'w', 0));
            SelectAliases(t);
            NestedJoins(t);
            if (t.Count > 1 && t[0].Is("TRUNCATE") && t[1].Is("TABLE")) { t[0] = new Tok("DELETE", 'w', 0); t[1] = new Tok("FROM", 'w', 0); }
            if (t.Count > 0 && (t[0].Is("BEGIN") || t[0].Is("COMMIT") || t[0].Is("ROLLBACK"))) return t[0].T;
            for (int i = 0; i < t.Count; i++)
            {
                Tok a = t[i], b = i + 1 < t.Count ? t[i + 1] : null;
                string u = a.U;
                bool call = b != null && b.T == "(";
                // 2. database and schema prefixes
                if ((a.K == 'w' || a.K == 'q') && b != null && b.T == "." && i + 2 < t.Count && (t[i + 2].T == "." || (IsName(t[i + 2], "dbo") && i + 3 < t.Count && t[i + 3].T == ".")) && (i == 0 || t[i - 1].T != "."))
                {
                    string name = a.K == 'q' ? a.T.Substring(1, a.T.Length - 2) : a.T;
                    t.RemoveRange(i, t[i + 2].T == "." ? 2 : 3); // leaves ". table"
                    if (string.Equals(name, Db, StringComparison.OrdinalIgnoreCase)) t.RemoveAt(i);
                    else { Attach(name); t.Insert(i, new Tok("\"" + name + "\"", 'q', 0)); }
                    continue;
                }
                if (IsName(a, "dbo") && b != null && b.T == "." && (i == 0 || t[i - 1].T != ".")) { t.RemoveRange(i, 2); i--; continue; }
                if (a.Is("sys") && b != null && b.T == "." && i + 2 < t.Count && t[i + 2].Is("objects")) { t.RemoveRange(i, 3); t.Insert(i, new Tok("sys_objects", 'w', 0)); continue; }
                // 3. table hints
                if (call && i + 2 < t.Count && Hints.Contains(t[i + 2].U) && (u == "WITH" || (a.K == 'w' || a.K == 'q') && !ChainStop.Contains(u)))
                {
                    int c = Close(t, i + 1);
                    if (u == "WITH") { t.RemoveRange(i, c - i + 1); i--; } else t.RemoveRange(i + 1, c - i);
                    continue;
                }
                // 4. TOP n
                if (u == "TOP" && i > 0 && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT")))
                {
                    int end = i + 2; string n;
                    if (b.T == "(") { end = Close(t, i + 1) + 1; n = string.Join(" ", t.Skip(i + 2).Take(end - i - 3)); } else n = b.T;
                    if (end < t.Count && t[end].Is("PERCENT")) { end++; n = null; }
                    t.RemoveRange(i, end - i);
                    if (n != null)
                    {
                        int d = 0, j = i;
                        for (; j < t.Count; j++) { if (t[j].T == "(") d++; else if (t[j].T == ")" && --d < 0) break; }
                        t.Insert(j, new Tok("LIMIT " + n, 'w', 0));
                    }
                    i--; continue;
                }
                if (a.K == 'w' && u == "LIMIT") { t[i] = new Tok("\"" + a.T + "\"", 'q', a.Pos); continue; } // 13. a name in T-SQL, a keyword in SQLite
                // 5. functions and globals
                if (StringFuncs.Contains(u) && call && !isTable) t.Insert(Close(t, i + 1) + 1, new Tok("COLLATE NOCASE", 'w', 0));
                if (u == "ISNULL" && call) t[i] = new Tok("IFNULL", 'w', a.Pos);
                if (u == "@@IDENTITY") t[i] = new Tok("last_insert_rowid()", 'w', 0);
                // 15. ROW_NUMBER() / RANK() / DENSE_RANK() OVER (..) -> CAST(.. AS INTEGER): an int, so a compared '1' converts to it
                if ((u == "ROW_NUMBER" || u == "RANK" || u == "DENSE_RANK") && call && i + 4 < t.Count && t[i + 3].Is("OVER") && (i == 0 || t[i - 1].T != "CAST("))
                {
                    t.Insert(Close(t, i + 4) + 1, new Tok("AS INTEGER)", 'w', 0)); t.Insert(i, new Tok("CAST(", 'p', 0)); i++;
                }
                // 6. date units
                if ((u == "DATEDIFF" || u == "DATEADD" || u == "DATEPART") && call && i + 2 < t.Count && t[i + 2].K == 'w') t[i + 2] = new Tok("'" + t[i + 2].T + "'", 's', 0);
                // 7. CONVERT / CAST
                if (u == "CONVERT" && call)
                {
                    int next; string type = TypeText(t, i + 2, out next);
                    t.RemoveRange(i, next - i);
                    t.InsertRange(i, new[] { new Tok("tsql_convert", 'w', 0), new Tok("(", 'p', 0), new Tok("'" + type + "'", 's', 0) });
                    int c = Close(t, i + 1), e = c + 2;
                    if (type.ToLowerInvariant().EndsWith("datetime") && e < t.Count && t[c + 1].T == "+") // 16. CONVERT(datetime, x) + n -> dateadd('d', n, ..)
                    {
                        for (int d = 0; e < t.Count && !(d == 0 && (t[e].T == "," || t[e].K == 'w' && ChainStop.Contains(t[e].U))); e++) { if (t[e].T == "(") d++; else if (t[e].T == ")" && --d < 0) break; }
                        var add = new List<Tok> { new Tok("dateadd", 'w', 0), new Tok("(", 'p', 0), new Tok("'d'", 's', 0), new Tok(",", 'p', 0) };
                        add.AddRange(t.GetRange(c + 2, e - c - 2)); add.Add(new Tok(",", 'p', 0)); add.AddRange(t.GetRange(i, c - i + 1)); add.Add(new Tok(")", 'p', 0));
                        t.RemoveRange(i, e - i); t.InsertRange(i, add);
                    }
                    continue;
                }
                if (u == "CAST" && call)
                {
                    int c = Close(t, i + 1), d = 0, asAt = -1;
                    for (int j = i + 2; j < c; j++) { if (t[j].T == "(") d++; else if (t[j].T == ")") d--; else if (d == 0 && t[j].Is("AS")) asAt = j; }
                    if (asAt < 0) throw new SqlFail("Incorrect syntax near 'CAST'.", 102);
                    int next; string type = TypeText(t, asAt + 1, out next);
                    var dec = System.Text.RegularExpressions.Regex.Match(string.Join(" ", t.GetRange(i + 2, asAt - i - 2)), @"^CAST \( .* AS (DECIMAL|NUMERIC) \( \d+ , (\d+) \) \)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    t.RemoveRange(asAt, c - asAt);
                    if (dec.Success && Close(t, i + 3) == asAt - 1 && TextTypes.Contains(type.Split('(')[0].ToUpperInvariant())) // 17. text of a decimal(p,s) cast keeps s decimals
                        t.InsertRange(asAt, new[] { new Tok(",", 'p', 0), new Tok((1000 + int.Parse(dec.Groups[2].Value)).ToString(), 'n', 0) });
                    t.InsertRange(i + 2, new[] { new Tok("'" + type + "'", 's', 0), new Tok(",", 'p', 0) });
                    t[i] = new Tok("tsql_convert", 'w', 0);
                    continue;
                }
                // 9. OBJECT_ID('name')
                if (u == "OBJECT_ID" && call && i + 2 < t.Count && t[i + 2].K == 's')
                {
                    string name = t[i + 2].T.Trim('\'').Replace("[", "").Replace("]", "").Replace("dbo.", "");
                    t.RemoveRange(i, Close(t, i + 1) - i + 1);
                    t.Insert(i, new Tok("(SELECT id FROM sysobjects WHERE name='" + name + "')", 'w', 0));
                }
                // 10. table definitions
                if (isTable)
                {
                    if (u == "CLUSTERED" || u == "NONCLUSTERED") { t.RemoveAt(i); i--; continue; }
                    if (u == "ON" && b != null && b.T.Trim('"').Equals("PRIMARY", StringComparison.OrdinalIgnoreCase)) { t.RemoveRange(i, 2); i--; continue; }
                    if (u == "WITH" && call) { t.RemoveRange(i, Close(t, i + 1) - i + 1); i--; continue; }
                    if (a.K == 'q' && Types.Contains(a.T.Trim('"').ToUpperInvariant()) && i > 0 && (t[i - 1].K == 'w' || t[i - 1].K == 'q')) t[i] = a = new Tok(a.T.Trim('"'), 'w', a.Pos);
                    if (a.K == 'w' && TextTypes.Contains(a.U) && i > 0 && t[i - 1].T != "(" && t[i - 1].T != ",")
                    {
                        int j = i + 1;
                        if (j < t.Count && t[j].T == "(") { if (t[j + 1].Is("MAX")) t.RemoveRange(j, 3); else j = Close(t, j) + 1; }
                        t.InsertRange(j, new[] { new Tok("COLLATE", 'w', 0), new Tok("NOCASE", 'w', 0) });
                    }
                    if (a.K == 'w' && (u == "DECIMAL" || u == "NUMERIC" || u.EndsWith("MONEY")) && i > 0 && t[i - 1].T != "(" && t[i - 1].T != ",")
                    {
                        int j = call ? Close(t, i + 1) + 1 : i + 1;
                        if (!(j < t.Count && t[j].Is("IDENTITY") || j + 2 < t.Count && t[j].Is("PRIMARY") && t[j + 2].Is("IDENTITY"))) t.Insert(i + 1, new Tok("REAL", 'w', 0));
                    }
                    if (a.Is("MAX") && i > 0 && t[i - 1].T == "(") { t.RemoveRange(i - 1, 3); i -= 2; continue; }
                    if (u == "DEFAULT" && b != null && b.K == 'w' && i + 2 < t.Count && t[i + 2].T == "(")
                    {
                        int c = Close(t, i + 2); t.Insert(c + 1, new Tok(")", 'p', 0)); t.Insert(i + 1, new Tok("(", 'p', 0));
                    }
                    if (u == "IDENTITY")
                    {
                        if (i >= 2 && t[i - 1].Is("KEY") && t[i - 2].Is("PRIMARY")) { t.RemoveRange(i - 2, 2); i -= 2; } // INT PRIMARY KEY IDENTITY(1,1)
                        int end = call ? Close(t, i + 1) + 1 : i + 1, ti = i - 1;
                        if (t[ti].T == ")") while (t[ti].T != "(") ti--;
                        if (t[ti].T == "(") ti--;
                        t.RemoveRange(i, end - i);
                        t.InsertRange(i, new[] { new Tok("PRIMARY", 'w', 0), new Tok("KEY", 'w', 0), new Tok("AUTOINCREMENT", 'w', 0) });
                        t.RemoveRange(ti, i - ti); t.Insert(ti, new Tok("INTEGER", 'w', 0));
                        i = ti + 3; identity = true;
                        continue;
                    }
                }
            }
            for (int j = 0; identity && j < t.Count - 1; j++) // with an IDENTITY column, other PRIMARY KEY clauses go
            {
                if (!t[j].Is("PRIMARY") || !t[j + 1].Is("KEY") || j + 2 < t.Count && t[j + 2].Is("AUTOINCREMENT")) continue;
                int e = j + 2; if (e < t.Count && t[e].T == "(") e = Close(t, e) + 1;
                int s0 = j; if (j >= 2 && t[j - 2].Is("CONSTRAINT")) s0 = j - 2;
                if (e - s0 > 2 && s0 > 0 && t[s0 - 1].T == ",") s0--;
                t.RemoveRange(s0, e - s0); j = s0 - 1;
            }
            int ti2 = t.Count > 2 && t[0].Is("INSERT") ? (t[1].Is("INTO") ? 2 : 1) : -1; // 12. INSERT t VALUES (..) skips an IDENTITY column
            if (ti2 > 0 && ti2 + 3 < t.Count && t[ti2 + 1].T == "." ) ti2 += 2;
            if (ti2 > 0 && ti2 + 2 < t.Count && t[ti2 + 1].Is("VALUES") && t[ti2 + 2].T == "(")
            {
                string schema = t[ti2 - 1].T == "." ? t[ti2 - 2].T + "." : "";
                var info = Run("SELECT name, pk, type FROM " + schema + "pragma_table_info('" + t[ti2].T.Trim('"').Replace("'", "''") + "')", new Scope(), null, false);
                int given = 1, d = 0, c = Close(t, ti2 + 2);
                for (int j = ti2 + 3; j < c; j++) { if (t[j].T == "(") d++; else if (t[j].T == ")") d--; else if (d == 0 && t[j].T == ",") given++; }
                var auto = info.FirstOrDefault(r => System.Convert.ToInt32(r[1]) == 1 && string.Equals((string)r[2], "INTEGER", StringComparison.OrdinalIgnoreCase));
                if (auto != null && given == info.Count - 1)
                    t.Insert(ti2 + 1, new Tok("(" + string.Join(",", info.Where(r => r != auto).Select(r => "\"" + r[0] + "\"")) + ")", 'w', 0));
            }
            Concat(t, 0, t.Count);
            casts = CastTypes(t);
            return string.Join(" ", t.Select(x => x.T));
        }

        // The decimal(p,s) each item of a SELECT's list casts to, as SQL Server sends it (a REAL value doesn't tell the scale)
        string[] casts;
        static string[] CastTypes(List<Tok> t)
        {
            if (t.Count == 0 || !t[0].Is("SELECT")) return null;
            var r = new List<string> { null }; int d = 0;
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i].T == "(") d++; else if (t[i].T == ")") d--;
                else if (d == 0 && t[i].T == ",") r.Add(null);
                else if (d == 0 && (t[i].Is("FROM") || t[i].Is("INTO") || t[i].Is("UNION"))) break;
                else if (d == 0 && t[i].T == "*" && (t[i - 1].K == 'p' || t[i - 1].K == 'w' && ChainStop.Contains(t[i - 1].U))) return null; // t.* : columns not counted
                else if (t[i].T == "tsql_convert" && r[r.Count - 1] == null && System.Text.RegularExpressions.Regex.IsMatch(t[i + 2].T, "^'(decimal|numeric|money)", System.Text.RegularExpressions.RegexOptions.IgnoreCase)) r[r.Count - 1] = t[i + 2].T.Trim('\'');
            }
            return r.ToArray();
        }

        // 20. FROM/JOIN [dbo.]f(args) [alias] of an inline table-valued function -> FROM (its SELECT, each @parameter replaced by (its argument)) alias
        void TableFunctions(List<Tok> t)
        {
            for (int i = 1; i + 1 < t.Count; i++)
            {
                if (!(t[i - 1].Is("FROM") || t[i - 1].Is("JOIN") || t[i - 1].T == ",") || t[i].K != 'w' && t[i].K != 'q') continue;
                int n = IsName(t[i], "dbo") && i + 2 < t.Count && t[i + 1].T == "." ? i + 2 : i;
                if (n + 1 >= t.Count || t[n + 1].T != "(") continue;
                string name = t[n].T.Trim('"');
                var f = Run("SELECT params, body FROM __funcs WHERE name = @n AND returns = 'TABLE'", new Scope { Vars = { ["@n"] = name } }, null, false);
                if (f.Count == 0) continue;
                int c = Close(t, n + 1);
                var args = new List<List<Tok>>();
                for (int j = n + 2; j < c; j = ItemEnd(t, j) + 1) args.Add(t.GetRange(j, ItemEnd(t, j) - j));
                var ps = Tokenize((string)f[0][0] ?? "").Where(x => x.K == 'v').Select(x => x.T).ToList();
                if (args.Count != ps.Count) throw ArgumentCount(name, args.Count < ps.Count);
                var body = Tokenize((string)f[0][1]);
                if (body.Count > 0 && body[0].Is("RETURN")) body.RemoveAt(0);
                if (body.Count > 1 && body[0].T == "(" && Close(body, 0) == body.Count - 1) { body.RemoveAt(body.Count - 1); body.RemoveAt(0); }
                var sub = new List<Tok> { new Tok("(", 'p', 0) };
                foreach (var x in body)
                {
                    int p = x.K == 'v' ? ps.FindIndex(v => v.Equals(x.T, StringComparison.OrdinalIgnoreCase)) : -1;
                    if (p < 0) { sub.Add(x); continue; }
                    sub.Add(new Tok("(", 'p', 0)); sub.AddRange(args[p]); sub.Add(new Tok(")", 'p', 0));
                }
                sub.Add(new Tok(")", 'p', 0));
                var a = c + 1 < t.Count ? t[c + 1] : null;
                if (a == null || !(a.Is("AS") || a.K == 'q' || a.K == 'w' && !ChainStop.Contains(a.U) && !JoinWord(a) && !a.Is("EXCEPT") && !a.Is("INTERSECT")))
                    sub.Add(new Tok("\"" + name + "\"", 'q', 0));
                t.RemoveRange(i, c - i + 1); t.InsertRange(i, sub);
            }
        }

        static bool AtTop(List<Tok> t, int from, string w) { return Top(t, from, w) >= 0; }
        static int Top(List<Tok> t, int from, string w) { int d = 0; for (int i = from; i < t.Count; i++) { if (t[i].T == "(") d++; else if (t[i].T == ")") d--; else if (d == 0 && t[i].Is(w)) return i; } return -1; } // index of word w outside parentheses, or -1

        // the end of the select-list item or argument that starts at s: the index of the `,`, FROM, INTO, UNION, WHERE, ORDER, GROUP or `)` after it
        static int ItemEnd(List<Tok> t, int s)
        {
            int e = s, d = 0;
            for (; e < t.Count; e++)
            {
                if (t[e].T == "(") d++; else if (t[e].T == ")" && --d < 0) break;
                else if (d == 0 && (t[e].T == "," || t[e].Is("FROM") || t[e].Is("INTO") || t[e].Is("UNION") || t[e].Is("WHERE") || t[e].Is("ORDER") || t[e].Is("GROUP"))) break;
            }
            return e;
        }

        // 13. select-list items `name = expr` become `expr AS name`; a plain column `[t.]name` gets `AS name` (named as spelt, not as declared)
        static void SelectAliases(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                int s = i + 1;
                if (s < t.Count && (t[s].Is("DISTINCT") || t[s].Is("ALL"))) s++;
                if (s < t.Count && t[s].Is("TOP")) { s += s + 1 < t.Count && t[s + 1].T == "(" ? Close(t, s + 1) - s + 1 : 2; if (s < t.Count && t[s].Is("PERCENT")) s++; }
                while (s + 1 < t.Count)
                {
                    int e = ItemEnd(t, s);
                    if ((t[s].K == 'w' && !ChainStop.Contains(t[s].U) || t[s].K == 'q') && t[s + 1].T == "=" && e > s + 2)
                    {
                        Tok name = t[s]; t.RemoveRange(s, 2); e -= 2;
                        t.InsertRange(e, new[] { new Tok("AS", 'w', 0), name }); e += 2;
                    }
                    else if ((e == s + 1 || e == s + 3 && t[s + 1].T == ".") && (t[e - 1].K == 'w' && !ChainStop.Contains(t[e - 1].U) || t[e - 1].K == 'q'))
                    {
                        t.InsertRange(e, new[] { new Tok("AS", 'w', 0), new Tok(t[e - 1].K == 'q' ? t[e - 1].T : "\"" + t[e - 1].T + "\"", 'q', 0) }); e += 2;
                    }
                    if (e >= t.Count || t[e].T != ",") break;
                    s = e + 1;
                }
            }
        }

        // 8. `+` chains that hold strings become `||`
        static void Concat(List<Tok> t, int from, int to)
        {
            var plus = new List<int>(); bool text = false;
            for (int i = from; i <= to; i++)
            {
                Tok a = i < to ? t[i] : null;
                if (a != null && a.T == "(")
                {
                    int c = Close(t, i); Concat(t, i + 1, c);
                    if (i > from && (StringFuncs.Contains(t[i - 1].U) || t[i - 1].T == "tsql_convert" && i + 1 < c && t[i + 1].K == 's' && t[i + 1].T.ToUpperInvariant().Contains("CHAR"))) text = true;
                    else if (i == from || t[i - 1].K == 'p' || ChainStop.Contains(t[i - 1].U) || t[i - 1].U == "IFNULL" || t[i - 1].U == "COALESCE") // 22.
                        for (int j = i + 1, d = 0; j < c; j++) { if (t[j].T == "(") d++; else if (t[j].T == ")") d--; else if (d == 0 && t[j].T == "||") text = true; }
                    i = c; continue;
                }
                if (a != null && a.T == "+") { plus.Add(i); continue; }
                if (a != null && (a.K == 's' && !a.T.StartsWith("X'") || a.K == 'n' || a.K == 'v' || a.K == 'q' || a.T == "." || a.T == "-" || a.T == "*" || a.T == "/" || a.T == "%" || a.K == 'w' && !ChainStop.Contains(a.U)))
                {
                    if (a.K == 's') text = true;
                    continue;
                }
                if (text) foreach (int p in plus) t[p] = new Tok("||", 'p', t[p].Pos);
                plus.Clear(); text = false;
            }
        }

        void Attach(string name)
        {
            if (attached.Contains(name)) return;
            Exec("ATTACH DATABASE '" + FileOf(name).Replace("'", "''") + "' AS \"" + name + "\"");
            attached.Add(name);
        }

        // ---------- running ----------
        public void Exec(string sql) { Run(sql, new Scope(), null, false); }

        class Scope { public Dictionary<string, object> Vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase); }

        // Runs one SQLite statement; sends its result set and DONE to w (if any); returns the rows.
        List<object[]> Run(string sql, Scope sc, TdsWriter w, bool inProc, List<Col> colsOut = null)
        {
            sqlite3_stmt st; string tail; var cast = casts; casts = null;
            if (raw.sqlite3_prepare_v2(db, sql, out st, out tail) != raw.SQLITE_OK) throw new SqlFail(raw.sqlite3_errmsg(db).utf8_to_string() + " [" + sql + "]", 102);
            try
            {
                if (st == null || st.IsInvalid) return new List<object[]>();
                if (!string.IsNullOrWhiteSpace(tail)) throw new SqlFail("Incorrect syntax near '" + tail.Trim() + "'.", 102);
                for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
                {
                    string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string(); object v;
                    if (!sc.Vars.TryGetValue(name, out v)) throw new SqlFail("Must declare the scalar variable \"" + name + "\".", 137);
                    Bind(st, i, v);
                }
                int n = raw.sqlite3_column_count(st), rc;
                var rows = new List<object[]>();
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                        switch (raw.sqlite3_column_type(st, i))
                        {
                            case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(st, i); break;
                            case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(st, i); break;
                            case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                            case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                        }
                    rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw new SqlFail(raw.sqlite3_errmsg(db).utf8_to_string(), 50000);
                byte done = inProc ? (byte)0xFF : (byte)0xFD;
                if (n > 0)
                {
                    var cols = new List<Col>();
                    for (int i = 0; i < n; i++) cols.Add(Decide(raw.sqlite3_column_name(st, i).utf8_to_string(), raw.sqlite3_column_decltype(st, i).utf8_to_string()
                        ?? (cast != null && i < cast.Length && rows.All(r => r[i] == null || r[i] is long || r[i] is double || r[i] is string x && decimal.TryParse(x, NumberStyles.Float, Inv, out _)) ? cast[i] : null), rows, i));
                    colsOut?.AddRange(cols);
                    if (w != null)
                    {
                        w.ColMetadata(cols);
                        foreach (var r in rows) w.Row(cols, r);
                        w.Done(done, 0x11, 0xC1, rows.Count);
                    }
                }
                else if (w != null)
                {
                    string verb = sql.TrimStart().Split(' ')[0].ToUpperInvariant();
                    int cmd = verb == "INSERT" ? 0xC3 : verb == "DELETE" ? 0xC4 : verb == "UPDATE" ? 0xC5 : 0;
                    w.Done(done, cmd != 0 ? 0x11 : 0x01, cmd, cmd != 0 ? raw.sqlite3_changes(db) : 0);
                }
                return rows;
            }
            finally { st?.Dispose(); }
        }

        // a value as SQLite keeps it: bools 0/1, decimals REAL, dates text
        static object Stored(object v) { return v is bool b ? (b ? 1L : 0L) : v is float || v is decimal ? System.Convert.ToDouble(v) : v is DateTime t ? Fmt(t) : v; }

        static void Bind(sqlite3_stmt st, int i, object v)
        {
            switch (v = Stored(v))
            {
                case null: raw.sqlite3_bind_null(st, i); break;
                case string s: raw.sqlite3_bind_text(st, i, s); break;
                case byte _: case short _: case int _: case long _: raw.sqlite3_bind_int64(st, i, System.Convert.ToInt64(v)); break;
                case double d: raw.sqlite3_bind_double(st, i, d); break;
                case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                default: raw.sqlite3_bind_text(st, i, Str(v)); break;
            }
        }

        // The SQL Server type of a result column: from the declared column type, else from the values.
        // Values are converted in place to what TdsWriter.Row expects for that kind.
        static Col Decide(string name, string decl, List<object[]> rows, int i)
        {
            var c = new Col { Name = name ?? "" };
            string d = (decl ?? "").ToLowerInvariant().Trim('"');
            if (d.Contains("bigint")) c.Kind = 'l';
            else if (d.Contains("smallint")) c.Kind = 's';
            else if (d.Contains("tinyint")) c.Kind = 't';
            else if (d.Contains("int")) c.Kind = 'i';
            else if (d.StartsWith("bit")) c.Kind = 'b';
            else if (d.Contains("dec") || d.Contains("numeric") || d.Contains("money"))
            {
                c.Kind = 'm';
                var m = System.Text.RegularExpressions.Regex.Match(d, @"\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\)");
                if (d.Contains("money")) { c.Prec = 19; c.Scale = 4; }
                else if (m.Success) { c.Prec = byte.Parse(m.Groups[1].Value); c.Scale = m.Groups[2].Success ? byte.Parse(m.Groups[2].Value) : (byte)0; }
            }
            else if (d.Contains("float") || d.Contains("real") || d.Contains("double")) c.Kind = 'f';
            else if (d.Contains("date") || d.Contains("time")) c.Kind = 'd';
            else if (d.Contains("char") || d.Contains("text") || d.Contains("clob") || d.Contains("xml") || d.Contains("uniqueidentifier") || d.Contains("sysname")) c.Kind = 'n';
            else if (d.Contains("binary") || d.Contains("image") || d.Contains("blob")) c.Kind = 'x';
            else
            {
                var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
                if (vals.Count > 0 && vals.All(v => v is long)) c.Kind = vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 'i' : 'l';
                else if (vals.Count > 0 && vals.All(v => v is long || v is double)) c.Kind = 'f';
                else if (vals.Count > 0 && vals.All(v => v is byte[])) c.Kind = 'x';
                else if (vals.Count > 0 && vals.All(v => v is string x && x.Length == 23 && DateTime.TryParseExact(x, DateFormats[0], Inv, DateTimeStyles.None, out _))) c.Kind = 'd';
                else c.Kind = 'n';
            }
            foreach (var r in rows)
            {
                object v = r[i];
                if (v == null) continue;
                if (v is string e && e.Length == 0 && "ilstb".IndexOf(c.Kind) >= 0) v = 0L;   // as SQL Server stores '' in these types
                if (v is string e2 && e2.Length == 0 && c.Kind == 'd') v = "1900-01-01";
                try
                {
                    switch (c.Kind)
                    {
                        case 'i': r[i] = System.Convert.ToInt32(v is string ? long.Parse((string)v, Inv) : v); break;
                        case 'l': r[i] = System.Convert.ToInt64(v, Inv); break;
                        case 's': r[i] = System.Convert.ToInt16(v, Inv); break;
                        case 't': r[i] = System.Convert.ToByte(v, Inv); break;
                        case 'b': r[i] = v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)) : System.Convert.ToDouble(v) != 0; break;
                        case 'f': r[i] = System.Convert.ToDouble(v, Inv); break;
                        case 'm': r[i] = v is double dd ? (decimal)dd : System.Convert.ToDecimal(v, Inv); break;
                        case 'd': r[i] = Date(v); break;
                        case 'n': r[i] = v is byte[] b ? BitConverter.ToString(b).Replace("-", "") : Str(v); if (((string)r[i]).Length > 4000) c.Max = true; break;
                        case 'x': r[i] = v is byte[] ? v : Encoding.UTF8.GetBytes(Str(v)); if (((byte[])r[i]).Length > 8000) c.Max = true; break;
                    }
                }
                catch (FormatException) { throw new SqlFail("Conversion failed when converting the value '" + Str(v) + "' of column '" + name + "' to " + decl + ".", 245); }
                catch (OverflowException) { throw new SqlFail("Arithmetic overflow converting the value '" + Str(v) + "' of column '" + name + "' to " + decl + ".", 8115); }
            }
            return c;
        }

        // ---------- batches, control flow, procedures ----------
        public void RunBatch(string sql, Dictionary<string, object> pars, TdsWriter w, bool inProc)
        {
            var sc = new Scope();
            if (pars != null) foreach (var p in pars) sc.Vars[p.Key] = p.Value;
            var toks = Tokenize(sql);
            int k = 0;
            if (toks.Count > 2 && (toks[0].Is("CREATE") || toks[0].Is("ALTER")) && (toks[1].Is("PROC") || toks[1].Is("PROCEDURE") || toks[1].Is("FUNCTION"))) { DefineProc(sql, toks, w); return; }
            var st = Split(toks);
            while (k < st.Count) k = Step(st, k, sc, w, inProc, true);
        }

        void DefineProc(string sql, List<Tok> t, TdsWriter w)
        {
            int i = 2; string name = t[i].T.Trim('"'), returns = null;
            while (i + 2 < t.Count && t[i + 1].T == ".") { i += 2; name = t[i].T.Trim('"'); }
            int asAt = i + 1; while (asAt < t.Count && !t[asAt].Is("AS")) asAt++;
            int end = asAt, ret = t[1].Is("FUNCTION") ? Top(t, i + 1, "RETURNS") : -1;
            if (ret > 0)
            {
                if (t[ret + 1].K == 'v') throw new SqlFail("RETURNS @table TABLE (a multi-statement function) is not supported by the SQL Server stand-in.", 156);
                returns = TypeText(t, ret + 1, out _);
                if (returns.Equals("TABLE", StringComparison.OrdinalIgnoreCase)) returns = "TABLE";
                end = ret; asAt = Top(t, ret, "AS");
            }
            if (t[1].Is("FUNCTION") && ret < 0) throw new SqlFail("Incorrect syntax: CREATE FUNCTION without RETURNS.", 102);
            if (asAt < 0 || asAt >= t.Count) throw new SqlFail("Incorrect syntax: CREATE " + t[1].T.ToUpperInvariant() + " without AS.", 102);
            string ps = end > i + 1 ? sql.Substring(t[i + 1].Pos, t[end].Pos - t[i + 1].Pos).Trim() : "";
            if (ps.StartsWith("(") && ps.EndsWith(")")) ps = ps.Substring(1, ps.Length - 2);
            string body = asAt + 1 < t.Count ? sql.Substring(t[asAt + 1].Pos) : "";
            if (t[0].Is("CREATE") && Run("SELECT 1 FROM sysobjects WHERE name = @n AND xtype <> 'U' AND xtype <> 'V'", new Scope { Vars = { ["@n"] = name } }, null, false).Count > 0)
                throw new SqlFail("There is already an object named '" + name + "' in the database.", 2714);
            if (returns == null) Run("INSERT OR REPLACE INTO __procs (name, params, body) VALUES (@n, @p, @b)", new Scope { Vars = { ["@n"] = name, ["@p"] = ps, ["@b"] = body } }, null, false);
            else Run("INSERT OR REPLACE INTO __funcs (name, params, returns, body) VALUES (@n, @p, @r, @b)", new Scope { Vars = { ["@n"] = name, ["@p"] = ps, ["@r"] = returns, ["@b"] = body } }, null, false);
            if (returns != null && returns != "TABLE") Register(name);
            w?.Done(0xFD, 0x01, 0, 0);
        }

        // A scalar function of __funcs as a SQLite function: it looks its definition up at each call, so a dropped one fails
        void Register(string name) { conn.CreateFunction(name, (object[] a) => CallFunction(name, a)); }

        object CallFunction(string name, object[] a)
        {
            var f = Run("SELECT params, returns, body FROM __funcs WHERE name = @n AND returns <> 'TABLE'", new Scope { Vars = { ["@n"] = name } }, null, false);
            if (f.Count == 0) throw new SqlFail("Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo." + name + "\", or the name is ambiguous.", 4121);
            var decl = Tokenize((string)f[0][0] ?? ""); var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase); int n = 0;
            for (int i = 0; i < decl.Count; i++)
            {
                if (decl[i].K != 'v') continue;
                int j = i + 1 < decl.Count && decl[i + 1].Is("AS") ? i + 2 : i + 1;
                string type = TypeText(decl, j, out j);
                if (n < a.Length) { object v = Convert(type, a[n], -1); pars[decl[i].T] = v is DBNull ? null : v; }
                n++; i = j - 1;
            }
            if (a.Length != n) throw ArgumentCount(name, a.Length < n);
            try { RunBatch((string)f[0][2], pars, null, true); }
            catch (ReturnSignal r) { return Convert((string)f[0][1], r.Value, -1); }
            return DBNull.Value;
        }

        static SqlFail ArgumentCount(string name, bool tooFew)
        {
            return tooFew ? new SqlFail("An insufficient number of arguments were supplied for the procedure or function " + name + ".", 313)
                : new SqlFail("Procedure or function " + name + " has too many arguments specified.", 8144);
        }

        // Runs the statement at k (an IF with its branches, a BEGIN..END block, or one statement); returns the next index.
        int Step(List<List<Tok>> st, int k, Scope sc, TdsWriter w, bool inProc, bool run)
        {
            var s = st[k];
            if (s[0].Is("IF"))
            {
                bool c = run && System.Convert.ToInt32(Scalar("CASE WHEN " + Rewrite(s.Skip(1).ToList()) + " THEN 1 ELSE 0 END", sc)) == 1;
                k = Step(st, k + 1, sc, w, inProc, run && c);
                if (k < st.Count && st[k].Count == 1 && st[k][0].Is("ELSE")) k = Step(st, k + 1, sc, w, inProc, run && !c);
                return k;
            }
            if (s.Count == 1 && s[0].Is("BEGIN"))
            {
                k++;
                while (k < st.Count && !(st[k].Count == 1 && st[k][0].Is("END"))) k = Step(st, k, sc, w, inProc, run);
                return k + 1;
            }
            if (run) Simple(s, sc, w, inProc);
            return k + 1;
        }

        object Scalar(string expr, Scope sc)
        {
            var rows = Run("SELECT " + expr, sc, null, false);
            return rows.Count > 0 ? rows[0][0] : null;
        }

        void Simple(List<Tok> s, Scope sc, TdsWriter w, bool inProc)
        {
            string u = s[0].U;
            byte done = inProc ? (byte)0xFF : (byte)0xFD;
            switch (u)
            {
                case "USE":
                    {
                        string name = s[1].T.Trim('"'); string old = Db;
                        Use(name); w?.EnvChange(1, name, old); w?.Done(done, 0x01, 0, 0); return;
                    }
                case "SET":
                    if (s.Count > 2 && s[1].K == 'v' && s[2].T == "=") sc.Vars[s[1].T] = Scalar(Rewrite(s.Skip(3).ToList()), sc);
                    return; // SET NOCOUNT, ANSI_NULLS, XACT_ABORT ... ignored
                case "PRINT": return;
                case "RETURN": throw new ReturnSignal(s.Count > 1 ? Scalar(Rewrite(s.Skip(1).ToList()), sc) : null);
                case "WHILE": throw new SqlFail("WHILE is not supported by the SQL Server stand-in.", 156);
                case "DECLARE":
                    {
                        int i = 1;
                        while (i < s.Count && s[i].K == 'v')
                        {
                            string name = s[i].T; int d = 0, j = i + 1, eq = -1;
                            for (; j < s.Count; j++) { if (s[j].T == "(") d++; else if (s[j].T == ")") d--; else if (d == 0 && s[j].T == ",") break; else if (d == 0 && s[j].T == "=" && eq < 0) eq = j; }
                            sc.Vars[name] = eq < 0 ? null : Scalar(Rewrite(s.Skip(eq + 1).Take(j - eq - 1).ToList()), sc);
                            i = j + 1;
                        }
                        return;
                    }
                case "EXEC": case "EXECUTE": Exec(s, sc, w); return;
                case "DROP":
                    if (s.Count > 2 && (s[1].Is("PROC") || s[1].Is("PROCEDURE") || s[1].Is("FUNCTION")))
                    {
                        string name = s[s.Count - 1].T.Trim('"'), kind = s[1].Is("FUNCTION") ? "function" : "procedure";
                        Run("DELETE FROM " + (kind == "function" ? "__funcs" : "__procs") + " WHERE name = @n", new Scope { Vars = { ["@n"] = name } }, null, false);
                        if (raw.sqlite3_changes(db) == 0) throw new SqlFail("Cannot drop the " + kind + " '" + name + "', because it does not exist.", 3701);
                        w?.Done(done, 0x01, 0, 0); return;
                    }
                    break;
                case "SELECT":
                    if (s.Count > 2 && s[1].K == 'v' && s[2].T == "=") { SelectAssign(s, sc); return; }
                    break;
            }
            Run(Rewrite(s), sc, w, inProc);
        }

        // SELECT @a = x, @b = y [FROM ...]: the last row's values go to the variables; where x or y reads one of them, row by row (21.)
        Scope assigning = new Scope();
        void SelectAssign(List<Tok> s, Scope sc)
        {
            var names = new List<string>(); var q = new List<Tok> { s[0] }; var starts = new List<int>();
            int d = 0, items = 0;
            for (int i = 1; i < s.Count; i++)
            {
                if (s[i].T == "(") d++; else if (s[i].T == ")") d--; else if (d == 0 && s[i].T == ",") items++;
                if (d == 0 && (i == 1 || s[i - 1].T == ",") && s[i].K == 'v' && i + 1 < s.Count && s[i + 1].T == "=" && names.Count == items) { names.Add(s[i].T); starts.Add(q.Count); i++; continue; }
                q.Add(s[i]);
            }
            if (q.Any(x => x.K == 'v' && names.Contains(x.T, StringComparer.OrdinalIgnoreCase)))
            {
                for (int k = names.Count - 1; k >= 0; k--)
                {
                    q.Insert(ItemEnd(q, starts[k]), new Tok(")", 'p', 0));
                    q.InsertRange(starts[k], new[] { new Tok("tsql_set", 'w', 0), new Tok("(", 'p', 0), new Tok("'" + names[k] + "'", 's', 0), new Tok(",", 'p', 0) });
                }
                q = q.Select(x => x.K == 'v' && names.Contains(x.T, StringComparer.OrdinalIgnoreCase) ? new Tok("tsql_var('" + x.T + "')", 'w', 0) : x).ToList();
                int from = Top(q, 0, "FROM"), order = Top(q, 0, "ORDER");
                if (from > 0 && order > from) q.InsertRange(from, Tokenize(", ROW_NUMBER() OVER (" + string.Join(" ", q.Skip(order)) + ")"));
                var old = assigning; assigning = sc;
                try { Run(Rewrite(q), sc, null, false); } finally { assigning = old; }
                return;
            }
            var rows = Run(Rewrite(q), sc, null, false);
            if (rows.Count > 0) for (int i = 0; i < names.Count; i++) sc.Vars[names[i]] = rows[rows.Count - 1][i];
        }

        // EXEC name arg, @p = arg ...  |  EXEC (@sql)  |  EXEC sp_executesql N'..', N'@a int', @a = 1
        void Exec(List<Tok> s, Scope sc, TdsWriter w)
        {
            if (s.Count > 1 && s[1].T == "(")
            {
                RunBatch(System.Convert.ToString(Scalar(Rewrite(s.Skip(1).ToList()), sc)), sc.Vars, w, false);
                return;
            }
            int i = 1; string name = s[i].T.Trim('"');
            while (i + 2 < s.Count && s[i + 1].T == ".") { i += 2; name = s[i].T.Trim('"'); }
            if (i + 1 < s.Count && s[i + 1].T == ".") throw new SqlFail("Could not find stored procedure '" + string.Join("", s.Skip(1).Select(x => x.T)) + "'.", 2812);
            var args = new List<KeyValuePair<string, object>>();
            i++;
            while (i < s.Count)
            {
                int d = 0, j = i; string pname = "";
                if (s[i].K == 'v' && i + 1 < s.Count && s[i + 1].T == "=") { pname = s[i].T; i += 2; j = i; }
                for (; j < s.Count; j++) { if (s[j].T == "(") d++; else if (s[j].T == ")") d--; else if (d == 0 && s[j].T == ",") break; }
                var expr = s.Skip(i).Take(j - i).Where(x => !x.Is("OUTPUT") && !x.Is("OUT")).ToList();
                args.Add(new KeyValuePair<string, object>(pname, Scalar(Rewrite(expr), sc)));
                i = j + 1;
            }
            int status = CallProc(name, args, w);
            w?.ReturnStatus(status);
        }

        // sp_executesql or a stored procedure from __procs, with the call's arguments bound by name (or by position).
        public int CallProc(string proc, List<KeyValuePair<string, object>> args, TdsWriter w)
        {
            string name = proc.Split('.').Last().Trim('[', ']', '"');
            var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            string body;
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                if (args.Count == 0) throw new SqlFail("Procedure 'sp_executesql' expects parameter '@statement'.", 201);
                body = System.Convert.ToString(args[0].Value);
                foreach (var a in args.Skip(2)) pars[a.Key] = a.Value;
            }
            else
            {
                var rows = Run("SELECT params, body FROM __procs WHERE name = @n", new Scope { Vars = { ["@n"] = name } }, null, false);
                if (rows.Count == 0) throw new SqlFail("Could not find stored procedure '" + name + "'.", 2812);
                body = (string)rows[0][1];
                var decl = Tokenize((string)rows[0][0] ?? "");
                int pos = 0;
                for (int i = 0; i < decl.Count; i++)
                {
                    if (decl[i].K != 'v') continue;
                    string p = decl[i].T; int d = 0, j = i + 1, eq = -1;
                    for (; j < decl.Count; j++) { if (decl[j].T == "(") d++; else if (decl[j].T == ")") d--; else if (d == 0 && decl[j].T == ",") break; else if (d == 0 && decl[j].T == "=" && eq < 0) eq = j; }
                    var given = args.FirstOrDefault(a => a.Key.Equals(p, StringComparison.OrdinalIgnoreCase));
                    if (given.Key != null) pars[p] = given.Value;
                    else if (pos < args.Count && args[pos].Key == "") pars[p] = args[pos].Value;
                    else if (eq >= 0) pars[p] = Scalar(Rewrite(decl.Skip(eq + 1).Take(j - eq - 1).Where(x => !x.Is("OUTPUT") && !x.Is("OUT")).ToList()), new Scope());
                    else throw new SqlFail("Procedure or function '" + name + "' expects parameter '" + p + "', which was not supplied.", 201);
                    pos++; i = j;
                }
                foreach (var a in args.Where(a => a.Key != "" && !pars.ContainsKey(a.Key)))
                    throw new SqlFail(a.Key + " is not a parameter for procedure " + name + ".", 8145);
                if (args.Count(a => a.Key == "") > pos) throw ArgumentCount(name, false);
            }
            try { RunBatch(body, pars, w, true); }
            catch (ReturnSignal r) { return r.Status; }
            return 0;
        }
    }
}
