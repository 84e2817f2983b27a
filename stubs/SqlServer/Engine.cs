// Part of the SQL Server stand-in: runs T-SQL batches, RPCs and the stored procedures on SQLite.
using System.Collections.Concurrent;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string msg) : base(msg) { Number = number; }
}

sealed class Engine
{
    public readonly Catalog Cat = new();
    public readonly Rewriter Rw;
    readonly string connStr;
    readonly ConcurrentDictionary<string, (string, string)[]> origins = new();

    public Engine(string dbPath)
    {
        Rw = new Rewriter(Cat);
        connStr = new SqliteConnectionStringBuilder { DataSource = dbPath, Pooling = false, DefaultTimeout = 30 }.ToString();
    }

    public SqliteConnection Open()
    {
        var c = new SqliteConnection(connStr); c.Open();
        Functions.Register(c);
        return c;
    }

    public (string Table, string Col)[] Origins(string sql, SqliteDataReader r)
    {
        if (origins.TryGetValue(sql, out var o) && o.Length == r.FieldCount) return o;
        o = new (string, string)[r.FieldCount];
        try
        {
            var st = r.GetSchemaTable();
            for (int i = 0; i < st.Rows.Count && i < o.Length; i++)
                o[i] = (st.Rows[i]["BaseTableName"] as string, st.Rows[i]["BaseColumnName"] as string);
        }
        catch (Exception) { }
        origins[sql] = o;
        return o;
    }

    /// Loads the schema's types; creates the tables and views and loads the data when the SQLite file is new.
    public void Init(string schemaPath, string dataPath)
    {
        using var db = Open();
        using (var cmd = db.CreateCommand()) { cmd.CommandText = "PRAGMA journal_mode=WAL"; cmd.ExecuteNonQuery(); }
        bool empty;
        using (var cmd = db.CreateCommand()) { cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE type IN ('table','view') AND name <> 'sqlite_sequence'"; empty = (long)cmd.ExecuteScalar() == 0; }
        if (schemaPath == null || !File.Exists(schemaPath)) { Console.Error.WriteLine("schema file not found: " + schemaPath); return; }
        var ddl = new List<(string Sql, string Original)>(); var other = new List<string>();
        foreach (var chunk in Catalog.SplitGo(File.ReadAllText(schemaPath)))
        {
            var t = Lexer.Lex(chunk);
            try
            {
                if (t.Count > 2 && t[0].Is("create") && t[1].Is("table")) ddl.Add((Cat.DefineTable(t), chunk));
                else if (t.Count > 2 && t[0].Is("create") && t[1].Is("view")) ddl.Add((Cat.DefineView(t, Rw), chunk));
                else if (t.Count > 0) other.Add(chunk);
            }
            catch (Exception e) { Console.Error.WriteLine("schema: cannot read statement:\n" + chunk.Trim() + "\n-- " + e.Message); }
        }
        if (!empty) return;
        var s = new Session(this, db);
        using (var tx = db.CreateCommand()) { tx.CommandText = "BEGIN"; tx.ExecuteNonQuery(); }
        foreach (var (sql, orig) in ddl)
        {
            try { using var cmd = db.CreateCommand(); cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
            catch (SqliteException e) { Console.Error.WriteLine("schema: failed:\n" + orig.Trim() + "\n-- as: " + sql + "\n-- " + e.Message); }
        }
        foreach (var chunk in other) s.ExecBatch(chunk, null, new TokenWriter(), false);
        int n = 0;
        if (dataPath != null && File.Exists(dataPath))
            foreach (var chunk in Catalog.SplitGo(File.ReadAllText(dataPath))) { s.ExecBatch(chunk, null, new TokenWriter(), false); n++; }
        using (var tx = db.CreateCommand()) { tx.CommandText = "COMMIT"; tx.ExecuteNonQuery(); }
        Console.Error.WriteLine($"loaded {ddl.Count} tables/views from {schemaPath}" + (dataPath != null && File.Exists(dataPath) ? $" and {n} batches from {dataPath}" : ""));
    }
}

/// One client connection's state: its SQLite connection, transaction and SET NOCOUNT.
sealed class Session
{
    readonly Engine e;
    readonly SqliteConnection db;
    public bool InTran; public long TranId; bool nocount;
    static long tranSeq;

    public Session(Engine engine, SqliteConnection conn) { e = engine; db = conn; }

    sealed class Ctx { public Dictionary<string, object> P; public TokenWriter W; public bool InProc; }

    public void Reset()
    {
        if (InTran) { Exec("ROLLBACK"); InTran = false; }
        nocount = false;
    }

    void Exec(string sql) { using var c = db.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    /// Runs a T-SQL batch; on an error writes an ERROR token and stops. Returns false on error.
    public bool ExecBatch(string sql, Dictionary<string, object> prms, TokenWriter w, bool inProc)
    {
        var ctx = new Ctx { P = prms ?? new(), W = w, InProc = inProc };
        List<Node> nodes;
        try { nodes = Script.Parse(Lexer.Lex(sql)); }
        catch (Exception ex) { Fail(w, inProc, new SqlError(102, "Incorrect syntax: " + ex.Message), sql, null); return false; }
        try { RunNodes(nodes, ctx); return true; }
        catch (StmtFailure f) { Fail(w, inProc, f.Inner, f.Original, f.Rewritten); return false; }
    }

    sealed class StmtFailure : Exception
    {
        public SqlError Inner; public string Original, Rewritten;
        public StmtFailure(SqlError inner, string orig, string rew) { Inner = inner; Original = orig; Rewritten = rew; }
    }

    void Fail(TokenWriter w, bool inProc, SqlError err, string original, string rewritten)
    {
        Console.Error.WriteLine("statement failed: " + err.Message + "\n  T-SQL:  " + original?.Trim().Replace("\n", "\n          ") + (rewritten != null ? "\n  SQLite: " + rewritten : ""));
        w.Error(err.Number, 16, err.Message);
        w.Done(inProc ? (byte)0xFF : (byte)0xFD, TokenWriter.DoneError | TokenWriter.DoneMore, 0, 0);
    }

    void RunNodes(List<Node> nodes, Ctx ctx)
    {
        foreach (var n in nodes)
        {
            if (n is IfNode f)
            {
                string cond = "SELECT CASE WHEN " + e.Rw.Rewrite(f.Cond) + " THEN 1 ELSE 0 END";
                object v;
                try { using var cmd = Cmd(cond, ctx); v = cmd.ExecuteScalar(); }
                catch (SqliteException ex) { throw new StmtFailure(new SqlError(ex.SqliteErrorCode == 1 ? 102 : 50000, ex.Message), "IF " + Lexer.Join(f.Cond), cond); }
                RunNodes(System.Convert.ToInt64(v) != 0 ? f.Then : f.Else, ctx);
            }
            else RunStatement(((StmtNode)n).Toks, ctx);
        }
    }

    SqliteCommand Cmd(string sql, Ctx ctx)
    {
        var cmd = db.CreateCommand(); cmd.CommandText = sql;
        foreach (var kv in ctx.P) cmd.Parameters.AddWithValue(kv.Key, kv.Value ?? DBNull.Value);
        return cmd;
    }

    byte DoneToken(Ctx ctx) => ctx.InProc ? (byte)0xFF : (byte)0xFD;

    void Done(Ctx ctx, ushort cmd, long count, bool counted) =>
        ctx.W.Done(DoneToken(ctx), (ushort)(TokenWriter.DoneMore | (counted ? TokenWriter.DoneCount : 0)), cmd, counted ? count : 0);

    void RunStatement(List<Tok> t, Ctx ctx)
    {
        if (t.Count == 0) return;
        var f = t[0];
        string original = Lexer.Join(t);
        try
        {
            if (f.Is("set"))
            {
                if (t.Count > 2 && t[1].Is("nocount")) nocount = t[2].Is("on");
                else if (t.Count > 1 && t[1].K == TK.Param) throw new SqlError(137, "Variables are not supported by this stand-in.");
                // Every other SET, such as DATEFIRST or XACT_ABORT, ends here with no effect,
                // where SQL Server applies the option.
                return;
            }
            // PRINT here sends no informational message to the client, unlike SQL Server, and USE
            // does not switch databases.
            if (f.Is("use") || f.Is("print") || f.Is("go") || f.Is("end") || f.Is("return")) return;
            if (f.Is("begin") || f.Is("commit") || f.Is("rollback"))
            {
                // A BEGIN inside an open transaction does not nest, and COMMIT or ROLLBACK with
                // none open is passed over, where SQL Server counts nesting levels and raises
                // errors 3902 and 3903 for the unmatched ones.
                if (f.Is("begin") && !InTran) { Exec("BEGIN IMMEDIATE"); InTran = true; TranId = Interlocked.Increment(ref tranSeq); }
                else if (f.Is("commit") && InTran) { Exec("COMMIT"); InTran = false; }
                else if (f.Is("rollback") && InTran) { Exec("ROLLBACK"); InTran = false; }
                return;
            }
            // Every DBCC command is handled as CHECKIDENT and answered with a bare DONE, so none
            // of the informational messages SQL Server sends for DBCC go out.
            if (f.Is("dbcc")) { CheckIdent(t); Done(ctx, 0, 0, false); return; }
            if (f.Is("exec") || f.Is("execute")) { ExecProcText(t, ctx); return; }
            if (f.Is("truncate"))
            {
                string tbl = t[^1].Name;
                Exec("DELETE FROM [" + tbl + "]"); Exec("DELETE FROM sqlite_sequence WHERE name = '" + tbl.Replace("'", "''") + "' COLLATE NOCASE");
                Done(ctx, 0, 0, false); return;
            }
            // SQL Server allows local variables; here a DECLARE fails the batch with error 137.
            if (f.Is("declare")) throw new SqlError(137, "Variables are not supported by this stand-in.");
            RunSql(e.Rw.RewriteToks(t), t, ctx, original);
        }
        catch (SqlError err) { throw new StmtFailure(err, original, null); }
    }

    void RunSql(List<Tok> rewritten, List<Tok> original, Ctx ctx, string originalText, string suffix = "")
    {
        string sql = Lexer.Join(rewritten) + suffix;
        try
        {
            using var cmd = Cmd(sql, ctx);
            using var r = cmd.ExecuteReader();
            ushort curCmd = original.Count > 0 ? (original[0].Is("insert") ? (ushort)0xC3 : original[0].Is("delete") ? (ushort)0xC4 : original[0].Is("update") ? (ushort)0xC5 : (ushort)0xC1) : (ushort)0;
            if (r.FieldCount > 0)
            {
                int rows = WriteResult(sql, original, r, ctx.W);
                Done(ctx, 0xC1, rows, true);
            }
            else
            {
                while (r.Read()) { }
                r.Close();
                Done(ctx, curCmd, Math.Max(0, r.RecordsAffected), !nocount && curCmd != 0xC1);
            }
        }
        catch (SqliteException ex)
        {
            // Error numbers follow SQL Server's for the cases SQLite's message text reveals, with
            // 50000 for the rest, but only the conversion error gets SQL Server-style wording;
            // other messages keep SQLite's text.
            int num = ex.Message.Contains("no such table") ? 208 : ex.Message.Contains("no such column") ? 207 : ex.Message.Contains("UNIQUE") || ex.Message.Contains("PRIMARY KEY") ? 2627 : ex.Message.Contains("NOT NULL") ? 515 : ex.Message.Contains("CHECK constraint failed: conversion to") ? 8114 : ex.Message.Contains("syntax") ? 102 : 50000;
            string msg = num == 8114 ? "Error converting data type nvarchar to " + ex.Message.Substring(ex.Message.IndexOf("conversion to") + 14).TrimEnd('.', '\'') + "." : ex.Message;
            throw new StmtFailure(new SqlError(num, msg), originalText, sql);
        }
        catch (InvalidOperationException ex) { throw new StmtFailure(new SqlError(137, ex.Message), originalText, sql); }
    }

    int WriteResult(string sql, List<Tok> original, SqliteDataReader r, TokenWriter w)
    {
        int n = r.FieldCount;
        var org = e.Origins(sql, r);
        var rows = new List<object[]>();
        while (r.Read()) { var row = new object[n]; r.GetValues(row); rows.Add(row); }
        var sel = original.Count > 0 && (original[0].Is("select")) ? e.Cat.SelectListTypes(original) : new List<(string Alias, ColType Type, bool Named)>();
        bool positional = sel.Count == n && !sel.Any(x => !x.Named && (x.Alias == "*" || x.Alias.EndsWith(".*")));
        var cols = new List<(string, ColType)>();
        for (int i = 0; i < n; i++)
        {
            string name = r.GetName(i);
            ColType t = null;
            if (org[i].Item2 != null) t = e.Cat.Lookup(org[i].Item1, org[i].Item2);
            if (t == null && positional) t = sel[i].Type;
            if (positional && org[i].Item2 == null && !sel[i].Named) name = ""; // SQL Server names no unaliased expression
            if (t == null && !positional) foreach (var (a, ty, _) in sel) if (ty != null && a.Equals(name, StringComparison.OrdinalIgnoreCase)) { t = ty; break; }
            if (t == null && org[i].Item2 == null) e.Cat.ViewExprCols.TryGetValue(name, out t);
            t = Fit(t, rows, i);
            cols.Add((name, t));
        }
        w.ColMetadata(cols);
        foreach (var row in rows)
        {
            w.U8(0xD1);
            for (int i = 0; i < n; i++) w.Value(cols[i].Item2, Convert(cols[i].Item2, row[i]));
        }
        return rows.Count;
    }

    /// The declared type, or one told from the values; strings longer than 4000 go out as max.
    static ColType Fit(ColType t, List<object[]> rows, int i)
    {
        if (t == null)
        {
            bool anyLong = false, anyReal = false, anyText = false, anyBlob = false, allDate = true, big = false;
            foreach (var row in rows)
            {
                var v = row[i];
                if (v is long l) { anyLong = true; if (l > int.MaxValue || l < int.MinValue) big = true; }
                else if (v is double) anyReal = true;
                else if (v is string s) { anyText = true; if (!Values.LooksCanonicalDate(s)) allDate = false; }
                else if (v is byte[]) anyBlob = true;
            }
            if (anyBlob) t = ColType.Binary;
            else if (anyText) t = allDate ? ColType.DateTime : ColType.Text;
            else if (anyReal) t = ColType.Float;
            else if (anyLong) t = big ? ColType.BigInt : ColType.Int;
            else t = ColType.Text;
        }
        if (t.Type == SqlType.NVarChar && !t.Max)
            foreach (var row in rows) if (row[i] is string s && s.Length > 4000) return new ColType(SqlType.NVarChar) { Max = true };
        return t;
    }

    /// A SQLite value as the object TokenWriter.Value expects for the column type (null when it does not convert).
    public static object Convert(ColType t, object v)
    {
        if (v == null || v is DBNull) return null;
        if (v is "" && t.Kind == 'N') v = 0L; // '' stored in a number column reads as 0, as SQL Server converted it
        try
        {
            switch (t.Type)
            {
                case SqlType.BigInt: case SqlType.Int: case SqlType.SmallInt: case SqlType.TinyInt: case SqlType.Bit:
                    if (v is long) return v;
                    if (v is double d) return (long)d;
                    if (v is string s)
                    {
                        if (t.Type == SqlType.Bit && bool.TryParse(s, out var b)) return b ? 1L : 0L;
                        if (long.TryParse(s, out var l)) return l;
                        if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var dd)) return (long)dd;
                        return null;
                    }
                    return null;
                case SqlType.Float: return v is string fs ? double.Parse(fs, CultureInfo.InvariantCulture) : System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case SqlType.Decimal: case SqlType.Numeric: case SqlType.Money:
                    return v is string ds ? decimal.Parse(ds, NumberStyles.Float, CultureInfo.InvariantCulture) : System.Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                case SqlType.DateTime: return Values.TryReadDate(v, out var dt) ? dt : null;
                case SqlType.UniqueIdentifier: return v is string gs && Guid.TryParse(gs, out var g) ? g : v is byte[] gb && gb.Length == 16 ? new Guid(gb) : null;
                case SqlType.VarBinary: return v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(v.ToString());
                default:
                    return v switch { string s2 => s2, double d2 => d2.ToString("R", CultureInfo.InvariantCulture), byte[] bb => System.Text.Encoding.UTF8.GetString(bb), _ => System.Convert.ToString(v, CultureInfo.InvariantCulture) };
            }
        }
        catch (Exception) { return null; }
    }

    void CheckIdent(List<Tok> t)
    {
        // DBCC CHECKIDENT ( table [, RESEED [, n ] ] )
        var args = t.Where(x => x.K is TK.Word or TK.Quoted or TK.Str or TK.Num).Skip(2).ToList();
        if (args.Count == 0) return;
        string tbl = args[0].K == TK.Str ? args[0].T.Trim('\'') : args[0].Name;
        tbl = tbl.Trim('[', ']'); if (tbl.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) tbl = tbl.Substring(4).Trim('[', ']');
        using (var chk = db.CreateCommand())
        {
            chk.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = $t COLLATE NOCASE";
            chk.Parameters.AddWithValue("$t", tbl);
            if ((long)chk.ExecuteScalar()! == 0) throw new SqlError(2501, "Cannot find a table or object with the name \"" + tbl + "\". Check the system catalogs.");
        }
        // Without RESEED and a value, CHECKIDENT only checks that the table exists: it neither
        // reports nor corrects the current identity value as SQL Server does.
        if (args.Count < 3 || !args[1].Is("reseed")) return;
        long n = long.Parse(args[2].T, CultureInfo.InvariantCulture);
        using var cmd = db.CreateCommand();
        // sqlite_sequence holds the last value given out, so after RESEED n the next row always
        // gets n + 1; SQL Server uses n itself for a table that has never held rows.
        cmd.CommandText = "UPDATE sqlite_sequence SET seq = $n WHERE name = $t COLLATE NOCASE";
        cmd.Parameters.AddWithValue("$n", n); cmd.Parameters.AddWithValue("$t", tbl);
        if (cmd.ExecuteNonQuery() == 0) { cmd.CommandText = "INSERT INTO sqlite_sequence(name, seq) VALUES ($t, $n)"; cmd.ExecuteNonQuery(); }
    }

    // ---- stored procedures ----

    static readonly Dictionary<string, string[]> Procs = new(StringComparer.OrdinalIgnoreCase)
    {
        ["UP_GetRecordByPage"] = new[] { "tblName", "fldName", "PageSize", "PageIndex", "IsReCount", "OrderType", "strWhere" },
        ["UP_GetRecordByPageOrder"] = new[] { "tblName", "fldName", "OrderfldName", "StatfldName", "TotalCount", "PageSize", "PageIndex", "IsReCount", "OrderType", "strWhere" },
        ["UserDelAll"] = new[] { "UserID" },
        ["UserDelAllPeople"] = new[] { "UserID", "Managerlvl" },
        ["DelOnline"] = new[] { "siteid", "delTime" },
        ["DelMessage"] = new[] { "siteid" },
    };

    public static string ProcName(string name)
    {
        name = name.Replace("[", "").Replace("]", "");
        int dot = name.LastIndexOf('.'); if (dot >= 0) name = name.Substring(dot + 1);
        return name;
    }

    public static bool IsProc(string name) => Procs.ContainsKey(ProcName(name));

    void ExecProcText(List<Tok> t, Ctx ctx)
    {
        int i = 1; var nameToks = new List<Tok> { t[i] };
        while (i + 2 < t.Count && t[i + 1].K == TK.Dot) { nameToks.Add(t[i + 2]); i += 2; }
        string name = string.Join(".", nameToks.Select(x => x.Name));
        var args = new List<(string, object)>();
        var item = new List<Tok>(); int d = 0;
        for (int k = i + 1; k <= t.Count; k++)
        {
            if (k < t.Count && !(t[k].K == TK.Comma && d == 0))
            {
                if (t[k].K == TK.LParen) d++; else if (t[k].K == TK.RParen) d--;
                item.Add(t[k]); continue;
            }
            if (item.Count == 0) continue;
            string pname = null;
            if (item.Count > 2 && item[0].K == TK.Param && item[1].T == "=") { pname = item[0].T; item = item.GetRange(2, item.Count - 2); }
            if (item.Count > 1 && (item[^1].Is("output") || item[^1].Is("out"))) item.RemoveAt(item.Count - 1);
            args.Add((pname, ArgValue(item, ctx)));
            item = new List<Tok>();
        }
        RunProc(name, args, ctx);
    }

    object ArgValue(List<Tok> item, Ctx ctx)
    {
        if (item.Count == 1 && item[0].K == TK.Param) return ctx.P.TryGetValue(item[0].T.ToLowerInvariant(), out var v) ? v : throw new SqlError(137, "Must declare the scalar variable \"" + item[0].T + "\".");
        if (item.Count == 1 && item[0].K == TK.Str) return item[0].T.Substring(1, item[0].T.Length - 2).Replace("''", "'");
        if (item.Count == 1 && item[0].Is("null")) return null;
        if (item.Count == 1 && (item[0].K == TK.Word || item[0].K == TK.Quoted)) return item[0].Name;
        string sql = "SELECT " + e.Rw.Rewrite(item);
        try { using var cmd = Cmd(sql, ctx); var r = cmd.ExecuteScalar(); return r is DBNull ? null : r; }
        catch (SqliteException ex) { throw new SqlError(102, ex.Message); }
    }

    /// Runs one of the stand-in's procedures with positional or named arguments.
    public void RunProc(string name, List<(string Name, object Value)> args, TokenWriter w, bool inProc)
        => RunProc(name, args, new Ctx { P = new(), W = w, InProc = inProc });

    void RunProc(string name, List<(string Name, object Value)> args, Ctx outer)
    {
        name = ProcName(name);
        if (!Procs.TryGetValue(name, out var decl)) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
        var a = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        int pos = 0;
        foreach (var (n, v) in args)
        {
            // Named arguments are not checked against the declared list: an unknown name is kept
            // and never read, where SQL Server raises error 8145, and a repeated name keeps its
            // last value.
            if (n != null) a[n.TrimStart('@')] = v;
            else if (pos < decl.Length) a[decl[pos++]] = v;
            else throw new SqlError(8144, "Procedure or function " + name + " has too many arguments specified.");
        }
        string S(string k) => a.TryGetValue(k, out var v) && v != null ? System.Convert.ToString(v, CultureInfo.InvariantCulture) : "";
        long L(string k, long def) { var s = S(k).Trim(); return long.TryParse(s, out var l) ? l : double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var dd) ? (long)dd : s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : def; }
        var ctx = new Ctx { P = new(), W = outer.W, InProc = true };
        switch (name.ToLowerInvariant())
        {
            case "up_getrecordbypage":
            case "up_getrecordbypageorder":
                {
                    bool ordered = name.Equals("UP_GetRecordByPageOrder", StringComparison.OrdinalIgnoreCase);
                    string tbl = S("tblName").Trim(), fld = ordered ? S("fldName").Trim() : "*", order = ordered ? S("OrderfldName").Trim() : S("fldName").Trim(), where = S("strWhere").Trim();
                    if (fld == "") fld = "*";
                    long size = Math.Max(1, L("PageSize", 10)), index = Math.Max(1, L("PageIndex", 1));
                    string dir = L("OrderType", 0) != 0 ? "DESC" : "ASC";
                    string tail = order.Split(' ', StringSplitOptions.RemoveEmptyEntries).LastOrDefault() ?? "";
                    string orderBy = order == "" ? "1 " + dir : (tail.Equals("asc", StringComparison.OrdinalIgnoreCase) || tail.Equals("desc", StringComparison.OrdinalIgnoreCase) ? order : order + " " + dir) + ", 1 " + dir;
                    string tsql = "SELECT " + fld + " FROM " + tbl + (where != "" ? " WHERE " + where : "") + " ORDER BY " + orderBy;
                    var toks = Lexer.Lex(tsql);
                    RunSql(e.Rw.RewriteToks(toks), toks, ctx, tsql, " LIMIT " + size + " OFFSET " + (index - 1) * size);
                    if (L("IsReCount", 0) != 0)
                    {
                        string count = "SELECT count(*) AS Total FROM " + tbl + (where != "" ? " WHERE " + where : "");
                        var ct = Lexer.Lex(count);
                        RunSql(e.Rw.RewriteToks(ct), ct, ctx, count);
                    }
                    break;
                }
            case "userdelall":
            case "userdelallpeople":
                {
                    var ids = S("UserID").Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => long.TryParse(x.Trim('\''), out var l) ? (long?)l : null).Where(x => x != null).Select(x => x.Value.ToString(CultureInfo.InvariantCulture)).ToList();
                    if (ids.Count == 0) { Done(ctx, 0xC4, 0, true); break; }
                    string list = string.Join(",", ids);
                    string guard = name.Equals("UserDelAllPeople", StringComparison.OrdinalIgnoreCase) ? " AND ifnull(managerlvl,'') NOT IN ('00','01')" : "";
                    if (guard != "")
                    {
                        // admins are never deleted; keep only the ids that may go
                        using var q = db.CreateCommand(); q.CommandText = "SELECT userid FROM [user] WHERE userid IN (" + list + ")" + guard;
                        var ok = new List<string>(); using (var r = q.ExecuteReader()) while (r.Read()) ok.Add(r.GetInt64(0).ToString(CultureInfo.InvariantCulture));
                        if (ok.Count == 0) { Done(ctx, 0xC4, 0, true); break; }
                        list = string.Join(",", ok);
                    }
                    foreach (var ti in e.Cat.Tables.Values.Where(x => !x.IsView && !x.Name.Equals("user", StringComparison.OrdinalIgnoreCase)))
                        foreach (var col in new[] { "userid", "user_id" })
                            if (ti.Find(col) != null) RunDelete("DELETE FROM [" + ti.Name + "] WHERE [" + col + "] IN (" + list + ")", ctx);
                    RunDelete("DELETE FROM [user] WHERE userid IN (" + list + ")", ctx);
                    break;
                }
            case "delmessage":
                ctx.P["@siteid"] = S("siteid");
                RunDelete("DELETE FROM [wap_message] WHERE siteid = @siteid", ctx);
                break;
            case "delonline":
                break; // the users' online state lives in no table of this schema: nothing to clear
        }
    }

    void RunDelete(string sql, Ctx ctx)
    {
        var t = Lexer.Lex(sql);
        RunSql(t, t, ctx, sql);
    }

    // ---- RPC requests: sp_executesql and the procedures by name ----
    public void Rpc(byte[] data, TokenWriter w)
    {
        var r = new PayloadReader(data); r.SkipAllHeaders();
        while (r.More)
        {
            int len = r.U16(); string name;
            // Of the numbered system procedures only 10, sp_executesql, is run; any other number,
            // such as sp_prepare's, becomes a name like #11 and fails as an unknown procedure.
            if (len == 0xFFFF) { int id = r.U16(); name = id == 10 ? "sp_executesql" : "#" + id; }
            else name = r.Unicode(len);
            r.U16(); // option flags
            var ps = new List<RpcParam>();
            while (r.More && r.Peek() != 0xFF && r.Peek() != 0x80) ps.Add(r.Param());
            bool more = r.More; if (more) r.U8();
            bool ok = true;
            if (ProcName(name).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var prms = new Dictionary<string, object>();
                // Parameter names are lower-cased and passed to SQLite as given; the declaration
                // text in the second parameter is used only in an error message, where SQL Server
                // types the parameters by it.
                for (int i = 2; i < ps.Count; i++) prms[ps[i].Name.ToLowerInvariant()] = ps[i].Value;
                // a parameter sent as "default" (SqlClient does so for a Value of null) has no value: SQL Server refuses the query
                var missing = ps.Skip(2).FirstOrDefault(p => p.IsDefault);
                if (missing != null)
                {
                    ok = false;
                    string text = "(" + (ps[1].Value as string) + ")" + (ps[0].Value as string);
                    Fail(w, true, new SqlError(8178, "The parameterized query '" + text + "' expects the parameter '" + missing.Name + "', which was not supplied."), text, null);
                }
                else ok = ExecBatch(ps.Count > 0 ? ps[0].Value as string ?? "" : "", prms, w, true);
            }
            else
            {
                var args = ps.Where(p => !p.IsDefault).Select(p => (p.Name == "" ? null : p.Name, p.Value)).ToList();
                try { RunProc(name, args, new Ctx { P = new(), W = w, InProc = true }); }
                catch (SqlError err) { ok = false; Fail(w, true, err, "exec " + name, null); }
                catch (StmtFailure f) { ok = false; Fail(w, true, f.Inner, f.Original, f.Rewritten); }
            }
            w.ReturnStatus(ok ? 0 : -6);
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].Output) continue;
                var t = ps[i].Type ?? ColType.Text;
                // Every output parameter goes back with the value the client sent, unchanged,
                // while SQL Server returns the value the batch or procedure left in it.
                w.U8(0xAC); w.U16(i); w.BVarChar(ps[i].Name); w.U8(1); w.I32(0); w.U16(0x0009); w.TypeInfo(t); w.Value(t, Convert(t, ps[i].Value));
            }
            w.Done(0xFE, (ushort)((ok ? 0 : TokenWriter.DoneError) | (more ? TokenWriter.DoneMore : 0)), 0xE0, 0);
        }
    }

    // ---- transaction manager requests ----
    public void TransactionRequest(byte[] data, TokenWriter w)
    {
        var r = new PayloadReader(data); r.SkipAllHeaders();
        int type = r.U16();
        var oldDesc = BitConverter.GetBytes(TranId);
        switch (type)
        {
            case 5: // begin
                // A begin request inside an open transaction does not nest: the same SQLite
                // transaction goes on under a new descriptor.
                if (!InTran) { Exec("BEGIN IMMEDIATE"); InTran = true; }
                TranId = Interlocked.Increment(ref tranSeq);
                w.EnvChange(8, TokenWriter.BBytes(BitConverter.GetBytes(TranId)), new byte[] { 0 });
                break;
            case 7: // commit
            case 8: // rollback
                if (InTran) { Exec(type == 7 ? "COMMIT" : "ROLLBACK"); InTran = false; }
                w.EnvChange((byte)(type == 7 ? 9 : 10), new byte[] { 0 }, TokenWriter.BBytes(oldDesc));
                TranId = 0;
                // commit/rollback that begins a new transaction at once
                try
                {
                    r.BVarChar();
                    if (r.More && (r.U8() & 1) != 0) { Exec("BEGIN IMMEDIATE"); InTran = true; TranId = Interlocked.Increment(ref tranSeq); w.EnvChange(8, TokenWriter.BBytes(BitConverter.GetBytes(TranId)), new byte[] { 0 }); }
                }
                catch (Exception) { }
                break;
            // Save points are acknowledged but not made, and a rollback that names one still
            // undoes the whole transaction, as the name read above is ignored; SQL Server rolls
            // back only to the save point.
            case 9: break; // save point: no nesting here
            default: throw new SqlError(50000, "transaction request " + type + " is not supported by this stand-in");
        }
        w.Done(0xFD, 0, 0, 0);
    }
}

static class Functions
{
    static string Fmt(DateTime d) => d.ToString(Values.DateFormat, CultureInfo.InvariantCulture);
    static DateTime? D(object v) => v == null || v is DBNull ? null : Values.TryReadDate(v, out var d) ? d : null;

    public static void Register(SqliteConnection c)
    {
        c.CreateFunction("getdate", () => Fmt(DateTime.Now), isDeterministic: false);
        c.CreateFunction("getutcdate", () => Fmt(DateTime.UtcNow), isDeterministic: false);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), isDeterministic: false);
        c.CreateFunction("datediff", (string part, object a, object b) => DateDiff(part, D(a), D(b)), isDeterministic: true);
        c.CreateFunction("dateadd", (string part, object n, object d) => DateAdd(part, n, D(d)), isDeterministic: true);
        c.CreateFunction("sqlsrv_dateadd", (string part, object n, object d) => DateAdd(part, n, D(d)), isDeterministic: true);
        c.CreateFunction("datepart", (string part, object d) => DatePart(part, D(d)), isDeterministic: true);
        c.CreateFunction("sqlsrv_date", (object d) => D(d) is DateTime x ? x.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : null, isDeterministic: true);
        c.CreateFunction("sqlsrv_dt", (object d) => D(d) is DateTime x ? Fmt(x) : null, isDeterministic: true);
        c.CreateAggregate("sqlsrv_avg", (L: 0L, Dv: 0.0, N: 0L, Real: false),
            ((long L, double Dv, long N, bool Real) acc, object v) =>
            {
                if (v == null || v is DBNull) return acc;
                if (v is long l) return (acc.L + l, acc.Dv + l, acc.N + 1, acc.Real);
                double x = System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                return (acc.L, acc.Dv + x, acc.N + 1, true);
            },
            ((long L, double Dv, long N, bool Real) acc) => acc.N == 0 ? null : acc.Real ? (object)(acc.Dv / acc.N) : (object)(acc.L / acc.N), isDeterministic: true);
    }

    static string Part(string p) => (p ?? "").Trim('\'', '"', '[', ']').ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => "year", "quarter" or "qq" or "q" => "quarter", "month" or "mm" or "m" => "month",
        "dayofyear" or "dy" or "y" => "day", "day" or "dd" or "d" => "day", "week" or "wk" or "ww" => "week", "weekday" or "dw" or "w" => "weekday",
        "hour" or "hh" => "hour", "minute" or "mi" or "n" => "minute", "second" or "ss" or "s" => "second", "millisecond" or "ms" => "ms",
        var x => x,
    };

    static object DateDiff(string part, DateTime? a, DateTime? b)
    {
        if (a == null || b == null) return null;
        DateTime x = a.Value, y = b.Value;
        switch (Part(part))
        {
            case "year": return (long)(y.Year - x.Year);
            case "quarter": return (long)((y.Year * 4 + (y.Month - 1) / 3) - (x.Year * 4 + (x.Month - 1) / 3));
            case "month": return (long)((y.Year * 12 + y.Month) - (x.Year * 12 + x.Month));
            case "day": case "weekday": return (long)(y.Date - x.Date).Days;
            case "week": return (long)((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).Days / 7);
            case "hour": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)).TotalHours);
            case "minute": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)).TotalMinutes);
            case "second": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)).TotalSeconds);
            case "ms": return (long)(y - x).TotalMilliseconds;
            default: throw new ArgumentException("datediff: unknown date part " + part);
        }
    }

    static DateTime Trunc(DateTime d, long unit) => new(d.Ticks - d.Ticks % unit);

    static object DateAdd(string part, object n, DateTime? d)
    {
        if (d == null || n == null || n is DBNull) return null;
        double v = System.Convert.ToDouble(n, CultureInfo.InvariantCulture);
        int i = (int)Math.Truncate(v);
        var x = d.Value;
        // SQL Server truncates a fractional number for every date part; here a fractional day
        // count is added in full, so dateadd(day, 1.5, d) moves d by 36 hours.
        DateTime r = Part(part) switch
        {
            "year" => x.AddYears(i), "quarter" => x.AddMonths(3 * i), "month" => x.AddMonths(i), "day" or "weekday" => x.AddDays(Part(part) == "day" && v != i ? v : i),
            "week" => x.AddDays(7 * i), "hour" => x.AddHours(i), "minute" => x.AddMinutes(i), "second" => x.AddSeconds(i), "ms" => x.AddMilliseconds(i),
            _ => throw new ArgumentException("dateadd: unknown date part " + part),
        };
        return Fmt(r);
    }

    static object DatePart(string part, DateTime? d)
    {
        if (d == null) return null;
        var x = d.Value;
        string p = (part ?? "").Trim('\'').ToLowerInvariant();
        if (p is "dayofyear" or "dy" or "y") return (long)x.DayOfYear;
        // Weekday counts Sunday as 1 and weeks start on Sunday, SQL Server's results under the
        // us_english default of DATEFIRST 7, but SET DATEFIRST never changes them here.
        return Part(part) switch
        {
            "year" => (long)x.Year, "quarter" => (long)((x.Month - 1) / 3 + 1), "month" => (long)x.Month, "day" => (long)x.Day,
            "weekday" => (long)x.DayOfWeek + 1, "week" => (long)(CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(x, CalendarWeekRule.FirstDay, DayOfWeek.Sunday)),
            "hour" => (long)x.Hour, "minute" => (long)x.Minute, "second" => (long)x.Second, "ms" => (long)x.Millisecond,
            _ => throw new ArgumentException("datepart: unknown date part " + part),
        };
    }
}
