// Part of the SQL Server stand-in: the SQL Server types of the schema's columns, and loading db/schema.sql.
using System.Text;

namespace SqlServerStandIn;

enum SqlType { BigInt, Int, SmallInt, TinyInt, Bit, DateTime, Decimal, Money, Float, NVarChar, NText, UniqueIdentifier, VarBinary, Numeric }

sealed class ColType
{
    public SqlType Type; public byte Precision = 18, Scale = 2; public bool Max;
    public ColType(SqlType t) { Type = t; }
    public static readonly ColType Int = new(SqlType.Int), BigInt = new(SqlType.BigInt), Text = new(SqlType.NVarChar), Float = new(SqlType.Float),
        DateTime = new(SqlType.DateTime), Identity = new(SqlType.Numeric) { Precision = 38, Scale = 0 }, Binary = new(SqlType.VarBinary);

    public static ColType FromSql(string name, string args)
    {
        switch (name.ToLowerInvariant())
        {
            case "bigint": return new(SqlType.BigInt);
            case "int": case "integer": return new(SqlType.Int);
            case "smallint": return new(SqlType.SmallInt);
            case "tinyint": return new(SqlType.TinyInt);
            case "bit": return new(SqlType.Bit);
            // SQL Server's date holds no time of day, and datetime2 and smalldatetime differ in
            // precision and range; here all four names share the one DateTime type.
            case "datetime": case "smalldatetime": case "datetime2": case "date": return new(SqlType.DateTime);
            case "money": case "smallmoney": return new(SqlType.Money);
            case "float": case "real": return new(SqlType.Float);
            case "decimal": case "numeric":
                {
                    var c = new ColType(SqlType.Decimal) { Precision = 18, Scale = 0 };
                    var p = (args ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                    if (p.Length > 0 && byte.TryParse(p[0], out var pr)) c.Precision = pr;
                    if (p.Length > 1 && byte.TryParse(p[1], out var sc)) c.Scale = sc;
                    return c;
                }
            case "ntext": case "text": return new(SqlType.NVarChar) { Max = true };
            // The declared length is dropped and only max is kept, and the single-byte types
            // become NVarChar, so an over-long value is stored rather than refused with SQL
            // Server's truncation error.
            case "nvarchar": case "varchar": case "nchar": case "char": case "sysname": case "xml":
                return new(SqlType.NVarChar) { Max = args != null && args.Trim().Equals("max", StringComparison.OrdinalIgnoreCase) };
            case "uniqueidentifier": return new(SqlType.UniqueIdentifier);
            // SQL Server's timestamp is an 8-byte rowversion that it fills in on every write; here
            // it is a plain binary column that nothing fills.
            case "varbinary": case "binary": case "image": case "timestamp": return new(SqlType.VarBinary) { Max = true };
            default: return null;
        }
    }

    public char Kind => Type switch { SqlType.NVarChar or SqlType.NText or SqlType.UniqueIdentifier => 'T', SqlType.DateTime => 'D', SqlType.VarBinary => 'B', _ => 'N' };
}

sealed class TableInfo
{
    public string Name; public bool IsView;
    public List<(string Name, ColType Type)> Cols = new();
    public string Identity;
    public ColType Find(string col) { foreach (var c in Cols) if (c.Name.Equals(col, StringComparison.OrdinalIgnoreCase)) return c.Type; return null; }
}

sealed class Catalog
{
    public readonly Dictionary<string, TableInfo> Tables = new(StringComparer.OrdinalIgnoreCase);
    // types of column names over all tables ('T' text, 'D' datetime, 'N' number, '?' mixed)
    readonly Dictionary<string, char> kinds = new(StringComparer.OrdinalIgnoreCase);
    // computed view columns by name → the type of their expression
    public readonly Dictionary<string, ColType> ViewExprCols = new(StringComparer.OrdinalIgnoreCase);

    public char ColumnKind(string col) => kinds.TryGetValue(col, out var k) ? k : '?';

    public ColType Lookup(string table, string col)
    {
        if (table != null && Tables.TryGetValue(table, out var ti)) return ti.Find(col);
        return null;
    }

    public List<string> InsertColumns(string table)
    {
        if (!Tables.TryGetValue(table, out var ti) || ti.IsView || ti.Identity == null) return null;
        return ti.Cols.Where(c => !c.Name.Equals(ti.Identity, StringComparison.OrdinalIgnoreCase)).Select(c => c.Name).ToList();
    }

    void AddTable(TableInfo ti)
    {
        Tables[ti.Name] = ti;
        if (ti.IsView) return;
        foreach (var c in ti.Cols)
        {
            var k = c.Type.Kind;
            if (kinds.TryGetValue(c.Name, out var old) && old != k) kinds[c.Name] = '?'; else kinds[c.Name] = k;
        }
    }

    public static List<string> SplitGo(string text)
    {
        var parts = new List<string>(); var sb = new StringBuilder();
        foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
        {
            if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { if (sb.ToString().Trim().Length > 0) parts.Add(sb.ToString()); sb.Clear(); }
            else sb.Append(line).Append('\n');
        }
        if (sb.ToString().Trim().Length > 0) parts.Add(sb.ToString());
        return parts;
    }

    /// CREATE TABLE in T-SQL → table info and the SQLite DDL.
    public string DefineTable(List<Tok> t)
    {
        int i = 2;
        var ti = new TableInfo();
        while (i + 1 < t.Count && t[i + 1].K == TK.Dot) i += 2; // schema prefix
        ti.Name = t[i].Name; i++;
        if (t[i].K != TK.LParen) throw new FormatException("CREATE TABLE " + ti.Name + ": '(' expected");
        i++;
        var defs = new List<string>(); var tail = new List<string>();
        while (i < t.Count && t[i].K != TK.RParen)
        {
            var item = new List<Tok>(); int d = 0;
            for (; i < t.Count; i++)
            {
                if (t[i].K == TK.LParen) d++;
                else if (t[i].K == TK.RParen) { if (d == 0) break; d--; }
                else if (t[i].K == TK.Comma && d == 0) { i++; break; }
                item.Add(t[i]);
            }
            if (item.Count == 0) continue;
            if (item[0].Is("primary") || item[0].Is("constraint") || item[0].Is("unique"))
            {
                int p = item.FindIndex(x => x.Is("primary") || x.Is("unique"));
                if (p >= 0) tail.Add(Lexer.Join(item.GetRange(p, item.Count - p).Where(x => !x.Is("clustered") && !x.Is("nonclustered") && !x.Is("asc") && !x.Is("desc")).ToList()));
                continue;
            }
            string col = item[0].Name;
            int j = 1; string tname = item[j].Name; j++; string args = null;
            if (j < item.Count && item[j].K == TK.LParen) { int e = item.FindIndex(j, x => x.K == TK.RParen); args = string.Join("", item.Skip(j + 1).Take(e - j - 1).Select(x => x.T)); j = e + 1; }
            var ct = ColType.FromSql(tname, args) ?? new ColType(SqlType.NVarChar);
            bool identity = false, notNull = false, pk = false; string def = null;
            for (; j < item.Count; j++)
            {
                // Identity seed and increment in parentheses are skipped: the column becomes
                // SQLite's INTEGER PRIMARY KEY AUTOINCREMENT, counting up by one and acting as the
                // key, where SQL Server honours both arguments.
                if (item[j].Is("identity")) { identity = true; if (j + 1 < item.Count && item[j + 1].K == TK.LParen) j = item.FindIndex(j, x => x.K == TK.RParen); }
                else if (item[j].Is("not") && j + 1 < item.Count && item[j + 1].Is("null")) { notNull = true; j++; }
                else if (item[j].Is("primary")) { pk = true; j++; }
                else if (item[j].Is("default"))
                {
                    int s = j + 1, e = s;
                    if (item[s].K == TK.LParen) { int dd = 0; for (e = s; e < item.Count; e++) { if (item[e].K == TK.LParen) dd++; else if (item[e].K == TK.RParen && --dd == 0) break; } }
                    def = DefaultExpr(item.GetRange(s, e - s + 1)); j = e;
                }
            }
            var sb = new StringBuilder("[" + col + "] ");
            if (identity) { sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT"); ti.Identity = col; }
            else
            {
                sb.Append(ct.Type switch
                {
                    SqlType.BigInt => "bigint", SqlType.Int => "int", SqlType.SmallInt => "smallint", SqlType.TinyInt => "tinyint", SqlType.Bit => "bit",
                    SqlType.DateTime => "datetime", SqlType.Decimal => "decimal", SqlType.Money => "money", SqlType.Float => "float",
                    SqlType.VarBinary => "blob", _ => "nvarchar COLLATE NOCASE",
                });
                if (notNull) sb.Append(" NOT NULL");
                if (pk) sb.Append(" PRIMARY KEY");
                if (def != null) sb.Append(" DEFAULT ").Append(def);
                // SQL Server refuses text that does not convert to a number (SQLite would keep it as text); '' converts to 0 except for decimal
                if (ct.Kind == 'N' && ct.Type != SqlType.VarBinary)
                    sb.Append(" CONSTRAINT [conversion to " + tname.ToLowerInvariant() + "] CHECK (typeof([" + col + "]) IN ('integer','real','null')"
                        + (ct.Type == SqlType.Decimal ? "" : " OR [" + col + "] = ''") + (ct.Type == SqlType.Bit ? " OR lower([" + col + "]) IN ('true','false')" : "") + ")");
            }
            ti.Cols.Add((col, ct));
            defs.Add(sb.ToString());
        }
        // A table-level PRIMARY KEY is dropped when the table has an identity column, since that
        // column already became the key, even where SQL Server's key was on other columns.
        foreach (var x in tail)
            if (!(ti.Identity != null && x.StartsWith("PRIMARY", StringComparison.OrdinalIgnoreCase))) defs.Add(x);
        AddTable(ti);
        return "CREATE TABLE [" + ti.Name + "] (" + string.Join(", ", defs) + ")";
    }

    static string DefaultExpr(List<Tok> e)
    {
        var parts = new List<Tok>();
        for (int i = 0; i < e.Count; i++)
        {
            if ((e[i].Is("getdate") || e[i].Is("sysdatetime") || e[i].Is("current_timestamp")) )
            {
                parts.Add(new Tok(TK.Raw, "strftime('%Y-%m-%d %H:%M:%f','now','localtime')"));
                if (i + 2 < e.Count && e[i + 1].K == TK.LParen && e[i + 2].K == TK.RParen) i += 2;
                continue;
            }
            // Unlike SQL Server's NEWID(), this default yields 32 hex digits with no hyphens, a
            // different text from the newid() function registered on each connection.
            if (e[i].Is("newid") && i + 2 < e.Count) { parts.Add(new Tok(TK.Raw, "upper(hex(randomblob(16)))")); i += 2; continue; }
            parts.Add(e[i]);
        }
        var s = Lexer.Join(parts);
        return s.StartsWith("(") ? s : "(" + s + ")";
    }

    /// CREATE VIEW name AS SELECT …: remembers the types of its computed columns; returns the SQLite DDL.
    public string DefineView(List<Tok> t, Rewriter rw)
    {
        int i = 2; while (i + 1 < t.Count && t[i + 1].K == TK.Dot) i += 2;
        string name = t[i].Name;
        int asAt = t.FindIndex(i, x => x.Is("as"));
        var body = t.GetRange(asAt + 1, t.Count - asAt - 1);
        foreach (var (alias, type, named) in SelectListTypes(body)) if (named && type != null && !ViewExprCols.ContainsKey(alias)) ViewExprCols[alias] = type;
        AddTable(new TableInfo { Name = name, IsView = true });
        return "CREATE VIEW [" + name + "] AS " + rw.Rewrite(body);
    }

    /// (output name, type) of the top-level select list's items that are expressions with a known type.
    public List<(string Alias, ColType Type, bool Named)> SelectListTypes(List<Tok> sel)
    {
        var res = new List<(string, ColType, bool)>();
        int s = sel.FindIndex(x => x.Is("select")); if (s < 0) return res;
        int i = s + 1; if (i < sel.Count && (sel[i].Is("distinct") || sel[i].Is("all"))) i++;
        if (i < sel.Count && sel[i].Is("top")) i += sel[i + 1].K == TK.LParen ? 4 : 2;
        var item = new List<Tok>(); int d = 0;
        for (; i <= sel.Count; i++)
        {
            bool endItem = i == sel.Count || (d == 0 && (sel[i].K == TK.Comma || sel[i].Is("from") || sel[i].Is("into") || sel[i].K == TK.Semi));
            if (!endItem)
            {
                if (sel[i].K == TK.LParen) d++; else if (sel[i].K == TK.RParen) d--;
                item.Add(sel[i]); continue;
            }
            if (item.Count > 0)
            {
                string alias = null; var expr = item;
                if (item.Count >= 3 && item[^2].Is("as")) { alias = item[^1].Name; expr = item.GetRange(0, item.Count - 2); }
                else if (item.Count >= 3 && item[1].K == TK.Op && item[1].T == "=" && (item[0].K is TK.Word or TK.Quoted)) { alias = item[0].Name; expr = item.GetRange(2, item.Count - 2); }
                else if (item.Count >= 2 && (item[^1].K is TK.Word or TK.Quoted) && (item[^2].K is TK.RParen or TK.Num or TK.Str or TK.SysVar)) { alias = item[^1].Name; expr = item.GetRange(0, item.Count - 1); }
                bool named = alias != null;
                alias ??= Lexer.Join(expr);
                res.Add((alias, ExprType(expr), named));
            }
            item = new List<Tok>();
            if (i < sel.Count && sel[i].K != TK.Comma) break;
        }
        return res;
    }

    /// The SQL Server type of an expression, where it can be told from its text.
    public ColType ExprType(List<Tok> e)
    {
        if (e.Count == 0) return null;
        var f = e[0];
        // SQL Server types 1.50 as numeric(3,2), not with precision 18, and an integer literal
        // beyond the int range as numeric rather than bigint.
        if (e.Count == 1 && f.K == TK.Num) return f.T.Contains('.') ? new ColType(SqlType.Decimal) { Precision = 18, Scale = (byte)(f.T.Length - f.T.IndexOf('.') - 1) } : (long.TryParse(f.T, out var v) && v > int.MaxValue ? ColType.BigInt : ColType.Int);
        if (e.Count == 1 && f.K == TK.SysVar) return f.T.Equals("@@identity", StringComparison.OrdinalIgnoreCase) ? ColType.Identity : ColType.Int;
        if (e.Count == 1 && f.K == TK.Str) return ColType.Text;
        if (e.Count == 1 && f.T == "last_insert_rowid()") return ColType.Identity;
        if (e.Count > 1 && e[1].K == TK.LParen)
        {
            // row_number and rank are typed int here, while SQL Server returns bigint for both.
            if (f.Is("count") || f.Is("datediff") || f.Is("datepart") || f.Is("len") || f.Is("length") || f.Is("charindex") || f.Is("row_number") || f.Is("rank")) return ColType.Int;
            if (f.Is("count_big")) return ColType.BigInt;
            if (f.Is("scope_identity") || f.Is("ident_current") || f.Is("last_insert_rowid")) return ColType.Identity;
            if (f.Is("getdate") || f.Is("dateadd")) return ColType.DateTime;
            if (f.Is("newid")) return new ColType(SqlType.UniqueIdentifier);
            if (f.Is("cast") || f.Is("convert"))
            {
                int asAt = e.FindLastIndex(x => x.Is("as"));
                if (f.Is("cast") && asAt > 0 && asAt + 1 < e.Count) return ColType.FromSql(e[asAt + 1].Name, asAt + 3 < e.Count && e[asAt + 2].K == TK.LParen ? e[asAt + 3].T : null);
                if (f.Is("convert") && e.Count > 2) return ColType.FromSql(e[2].Name, null);
            }
            if ((f.Is("sum") || f.Is("max") || f.Is("min") || f.Is("avg") || f.Is("isnull") || f.Is("coalesce") || f.Is("abs")) && e.Count > 2)
            {
                int k = 2; if (e[k].Is("distinct")) k++;
                while (k + 2 < e.Count && e[k + 1].K == TK.Dot) k += 2;
                var col = e[k];
                if (col.K is TK.Word or TK.Quoted && (k + 1 >= e.Count || e[k + 1].K is TK.RParen or TK.Comma))
                {
                    ColType ct = null;
                    foreach (var ti in Tables.Values) { var c = ti.Find(col.Name); if (c != null) { ct = c; break; } }
                    if (ct != null && f.Is("sum") && ct.Type is SqlType.TinyInt or SqlType.SmallInt) return ColType.Int;
                    if (ct != null && f.Is("sum") && ct.Type == SqlType.Decimal) return new ColType(SqlType.Decimal) { Precision = 38, Scale = ct.Scale };
                    // SQL Server refuses SUM over a bit column; here the query runs and its type
                    // is left to be guessed from the values.
                    if (ct != null && f.Is("sum") && ct.Type == SqlType.Bit) return null;
                    if (ct != null) return ct;
                }
                if (f.Is("sum") || f.Is("max") || f.Is("min")) return null;
            }
        }
        return null;
    }
}
