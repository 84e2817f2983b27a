// Part of the SQL Server stand-in: T-SQL text → tokens → statements → SQLite SQL.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

enum TK { Word, Quoted, Str, Num, Param, SysVar, Op, LParen, RParen, Comma, Semi, Dot, Raw }

sealed class Tok
{
    public TK K; public string T;
    public Tok(TK k, string t) { K = k; T = t; }
    public bool Is(string word) => (K == TK.Word) && string.Equals(T, word, StringComparison.OrdinalIgnoreCase);
    public string Name => K == TK.Quoted ? T.Substring(1, T.Length - 2) : T;
    public override string ToString() => T;
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; continue; }
            if (c == '\'')
            {
                var sb = new StringBuilder("'"); i++;
                while (i < n)
                {
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append("''"); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new Tok(TK.Str, sb.Append('\'').ToString())); continue;
            }
            // A ]] inside a bracketed name is not read as an escaped bracket: the name ends at the
            // first ], unlike SQL Server.
            if (c == '[') { int e = s.IndexOf(']', i); if (e < 0) e = n - 1; r.Add(new Tok(TK.Quoted, s.Substring(i, e - i + 1))); i = e + 1; continue; }
            if (c == '"') { int e = s.IndexOf('"', i + 1); if (e < 0) e = n - 1; r.Add(new Tok(TK.Quoted, "[" + s.Substring(i + 1, e - i - 1) + "]")); i = e + 1; continue; }
            if (c == '@')
            {
                int st = i; bool sys = i + 1 < n && s[i + 1] == '@'; i += sys ? 2 : 1;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                r.Add(new Tok(sys ? TK.SysVar : TK.Param, s.Substring(st, i - st))); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int st = i;
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; }
                else
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                }
                r.Add(new Tok(TK.Num, s.Substring(st, i - st))); continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                r.Add(new Tok(TK.Word, s.Substring(st, i - st))); continue;
            }
            switch (c)
            {
                case '(': r.Add(new Tok(TK.LParen, "(")); i++; continue;
                case ')': r.Add(new Tok(TK.RParen, ")")); i++; continue;
                case ',': r.Add(new Tok(TK.Comma, ",")); i++; continue;
                case ';': r.Add(new Tok(TK.Semi, ";")); i++; continue;
                case '.': r.Add(new Tok(TK.Dot, ".")); i++; continue;
            }
            string two = i + 1 < n ? s.Substring(i, 2) : null;
            if (two is "<=" or ">=" or "<>" or "!=" or "||" or "==" or "!<" or "!>") { r.Add(new Tok(TK.Op, two)); i += 2; continue; }
            r.Add(new Tok(TK.Op, c.ToString())); i++;
        }
        return r;
    }

    public static string Join(IList<Tok> toks)
    {
        var sb = new StringBuilder();
        Tok prev = null;
        foreach (var t in toks)
        {
            if (prev != null && !(t.K is TK.Comma or TK.RParen or TK.Dot) && !(prev.K is TK.LParen or TK.Dot)
                && !(t.K == TK.LParen && (prev.K is TK.Word or TK.Raw) && !IsKeyword(prev.T)))
                sb.Append(' ');
            sb.Append(t.T);
            prev = t;
        }
        return sb.ToString();
    }

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    { "select", "from", "where", "and", "or", "not", "in", "exists", "as", "on", "values", "into", "union", "all", "join", "when", "then", "else", "case", "by", "set", "if", "begin", "end", "table", "view", "insert", "update", "delete", "using", "limit", "offset", "is", "like", "between", "distinct", "over", "with" };
    public static bool IsKeyword(string w) => Keywords.Contains(w);
}

// A parsed T-SQL script: plain statements, IF … [ELSE …], BEGIN … END blocks.
abstract class Node { }
sealed class StmtNode : Node { public List<Tok> Toks; public StmtNode(List<Tok> t) { Toks = t; } }
sealed class IfNode : Node { public List<Tok> Cond; public List<Node> Then = new(), Else = new(); }

static class Script
{
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    { "select", "insert", "update", "delete", "set", "if", "dbcc", "exec", "execute", "declare", "create", "drop", "alter", "begin", "end", "else", "truncate", "with", "commit", "rollback", "print", "use", "return", "go" };

    public static List<Node> Parse(List<Tok> toks)
    {
        int i = 0; var list = new List<Node>();
        while (i < toks.Count) { var n = ParseOne(toks, ref i); if (n != null) list.Add(n); }
        return list;
    }

    static Node ParseOne(List<Tok> t, ref int i)
    {
        while (i < t.Count && t[i].K == TK.Semi) i++;
        if (i >= t.Count) return null;
        if (t[i].Is("if"))
        {
            var node = new IfNode(); i++;
            int depth = 0, st = i;
            while (i < t.Count)
            {
                if (t[i].K == TK.LParen) depth++;
                else if (t[i].K == TK.RParen) depth--;
                else if (depth == 0 && t[i].K == TK.Word && Starters.Contains(t[i].T) && !t[i].Is("select") && i > st) break;
                else if (depth == 0 && t[i].Is("select") && i > st && t[i - 1].K == TK.RParen) break;
                i++;
            }
            node.Cond = t.GetRange(st, i - st);
            node.Then = ParseBranch(t, ref i);
            while (i < t.Count && t[i].K == TK.Semi) i++;
            if (i < t.Count && t[i].Is("else")) { i++; node.Else = ParseBranch(t, ref i); }
            return node;
        }
        return new StmtNode(ReadStatement(t, ref i));
    }

    static List<Node> ParseBranch(List<Tok> t, ref int i)
    {
        var list = new List<Node>();
        while (i < t.Count && t[i].K == TK.Semi) i++;
        if (i < t.Count && t[i].Is("begin") && !(i + 1 < t.Count && (t[i + 1].Is("tran") || t[i + 1].Is("transaction"))))
        {
            i++;
            while (i < t.Count)
            {
                while (i < t.Count && t[i].K == TK.Semi) i++;
                if (i >= t.Count) break;
                if (t[i].Is("end")) { i++; break; }
                var n = ParseOne(t, ref i); if (n != null) list.Add(n);
            }
        }
        else { var n = ParseOne(t, ref i); if (n != null) list.Add(n); }
        return list;
    }

    // One statement: up to ';' or the start of the next statement at depth 0 (T-SQL needs no ';').
    static List<Tok> ReadStatement(List<Tok> t, ref int i)
    {
        int st = i; string first = t[i].K == TK.Word ? t[i].T.ToLowerInvariant() : "";
        int depth = 0, caseDepth = 0; bool valuesSeen = false, setSeen = false, mainSeen = false;
        i++;
        if (first == "begin" || first == "commit" || first == "rollback")
        {
            while (i < t.Count && (t[i].Is("tran") || t[i].Is("transaction") || t[i].Is("work"))) i++;
            return t.GetRange(st, i - st);
        }
        if (first == "end" || first == "else") return t.GetRange(st, i - st);
        for (; i < t.Count; i++)
        {
            var k = t[i];
            if (k.K == TK.LParen) { depth++; continue; }
            if (k.K == TK.RParen) { depth--; continue; }
            if (depth > 0) continue;
            if (k.K == TK.Semi) { var r = t.GetRange(st, i - st); i++; return r; }
            if (k.K != TK.Word) continue;
            if (k.Is("case")) { caseDepth++; continue; }
            if (k.Is("end") && caseDepth > 0) { caseDepth--; continue; }
            if (k.Is("values")) valuesSeen = true;
            if (!Starters.Contains(k.T)) continue;
            var prev = t[i - 1];
            if (k.Is("select"))
            {
                if (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect")) continue;
                if (first == "insert" && !valuesSeen) continue;
                if (first == "create" && prev.Is("as")) continue;
                if (first == "with" && !mainSeen) { mainSeen = true; continue; }
                if (first == "if") continue;
            }
            if (first == "with" && !mainSeen && (k.Is("insert") || k.Is("update") || k.Is("delete"))) { mainSeen = true; continue; }
            if (k.Is("set") && first == "update" && !setSeen) { setSeen = true; continue; }
            if (k.Is("with") && (t.Count > i + 1 && t[i + 1].K == TK.LParen)) continue; // table hints
            if (k.Is("else") && caseDepth > 0) continue;
            if ((k.Is("delete") || k.Is("update")) && prev.Is("on")) continue;
            if (first == "create" && (k.Is("begin") || k.Is("end"))) continue;
            break;
        }
        return t.GetRange(st, i - st);
    }
}

// Light rewrite of T-SQL idioms into SQLite.
sealed class Rewriter
{
    readonly Catalog cat;
    public Rewriter(Catalog c) { cat = c; }

    public string Rewrite(List<Tok> input) => Lexer.Join(RewriteToks(input));

    public List<Tok> RewriteToks(List<Tok> input)
    {
        var t = new List<Tok>(input.Count);
        // dbo. prefixes, hints, N'' already gone, parameter case, date literals, simple functions
        for (int i = 0; i < input.Count; i++)
        {
            var k = input[i];
            if ((k.K is TK.Word or TK.Quoted) && k.Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < input.Count && input[i + 1].K == TK.Dot) { i++; continue; }
            if (k.Is("with") && i + 2 < input.Count && input[i + 1].K == TK.LParen && input[i + 2].Is("nolock")) { i += 2; while (i < input.Count && input[i].K != TK.RParen) i++; continue; }
            if (k.K == TK.Param) { t.Add(new Tok(TK.Param, k.T.ToLowerInvariant())); continue; }
            if (k.K == TK.Str) { var s = Values.NormalizeDateLiteral(k.T); t.Add(new Tok(TK.Str, s)); continue; }
            // @@IDENTITY here and SCOPE_IDENTITY() below both become last_insert_rowid(), while
            // SQL Server keeps them apart: @@IDENTITY also sees identity values made by triggers,
            // SCOPE_IDENTITY only those of the current scope.
            if (k.K == TK.SysVar && (k.T.Equals("@@identity", StringComparison.OrdinalIgnoreCase))) { t.Add(new Tok(TK.Raw, "last_insert_rowid()")); continue; }
            // changes() counts only rows altered by the latest INSERT, UPDATE or DELETE, whereas
            // SQL Server's @@ROWCOUNT is also set by SELECT and by SET statements.
            if (k.K == TK.SysVar && k.T.Equals("@@rowcount", StringComparison.OrdinalIgnoreCase)) { t.Add(new Tok(TK.Raw, "changes()")); continue; }
            bool call = i + 1 < input.Count && input[i + 1].K == TK.LParen;
            if (call && k.Is("scope_identity") && i + 2 < input.Count && input[i + 2].K == TK.RParen) { t.Add(new Tok(TK.Raw, "last_insert_rowid()")); i += 2; continue; }
            if (call && k.Is("ident_current") && i + 3 < input.Count && input[i + 2].K == TK.Str && input[i + 3].K == TK.RParen)
            {
                string name = input[i + 2].T.Trim('\'').Trim('[', ']').Replace("dbo.", "").Trim('[', ']');
                t.Add(new Tok(TK.Raw, "(SELECT seq FROM sqlite_sequence WHERE name = '" + name.Replace("'", "''") + "' COLLATE NOCASE)")); i += 3; continue;
            }
            // ifnull keeps the type of whichever argument it returns, while SQL Server's ISNULL
            // converts the result to the type of its first argument.
            if (call && k.Is("isnull")) { t.Add(new Tok(TK.Word, "ifnull")); continue; }
            // SQLite's length counts trailing spaces, while SQL Server's LEN leaves them out, so
            // 'ab  ' gives 4 here and 2 there.
            if (call && k.Is("len")) { t.Add(new Tok(TK.Word, "length")); continue; }
            if (call && k.Is("avg")) { t.Add(new Tok(TK.Word, "sqlsrv_avg")); continue; }
            if (call && (k.Is("datediff") || k.Is("dateadd") || k.Is("datepart") || k.Is("datename")) && i + 2 < input.Count && (input[i + 2].K is TK.Word or TK.Str))
            {
                t.Add(new Tok(TK.Word, k.T.ToLowerInvariant())); t.Add(input[i + 1]);
                t.Add(new Tok(TK.Str, "'" + input[i + 2].T.Trim('\'') + "'")); i += 2; continue;
            }
            t.Add(k);
        }
        RewriteCasts(t);
        RewritePlus(t);
        RewriteTop(t);
        RewriteDeleteInsert(t);
        return t;
    }

    static int Match(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i].K == TK.LParen) d++;
            else if (t[i].K == TK.RParen && --d == 0) return i;
        }
        return t.Count - 1;
    }

    static int MatchBack(List<Tok> t, int close)
    {
        int d = 0;
        for (int i = close; i >= 0; i--)
        {
            if (t[i].K == TK.RParen) d++;
            else if (t[i].K == TK.LParen && --d == 0) return i;
        }
        return 0;
    }

    void RewriteCasts(List<Tok> t)
    {
        for (int i = t.Count - 2; i >= 0; i--)
        {
            if (!(t[i].Is("cast") && t[i + 1].K == TK.LParen)) continue;
            int close = Match(t, i + 1), d = 0, asAt = -1;
            for (int j = i + 2; j < close; j++)
            {
                if (t[j].K == TK.LParen) d++; else if (t[j].K == TK.RParen) d--;
                else if (d == 0 && t[j].Is("as")) asAt = j;
            }
            if (asAt < 0 || asAt + 1 >= close) continue;
            string type = t[asAt + 1].Name.ToLowerInvariant();
            var expr = t.GetRange(i + 2, asAt - i - 2);
            var repl = new List<Tok>();
            if (type == "date") { repl.Add(new Tok(TK.Raw, "sqlsrv_date")); repl.Add(new Tok(TK.LParen, "(")); repl.AddRange(expr); repl.Add(new Tok(TK.RParen, ")")); }
            else if (type is "datetime" or "smalldatetime" or "datetime2") { repl.Add(new Tok(TK.Raw, "sqlsrv_dt")); repl.Add(new Tok(TK.LParen, "(")); repl.AddRange(expr); repl.Add(new Tok(TK.RParen, ")")); }
            else
            {
                // Any length or precision after the type name is dropped along with the rest of
                // the CAST, so CAST(x AS nvarchar(3)) does not truncate here as it does in SQL
                // Server.
                string st = type switch
                {
                    "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "uniqueidentifier" => "TEXT",
                    "int" or "bigint" or "smallint" or "tinyint" or "bit" => "INTEGER",
                    "float" or "real" => "REAL",
                    _ => "NUMERIC",
                };
                repl.Add(new Tok(TK.Raw, "CAST")); repl.Add(new Tok(TK.LParen, "(")); repl.AddRange(expr);
                repl.Add(new Tok(TK.Word, "AS")); repl.Add(new Tok(TK.Raw, st)); repl.Add(new Tok(TK.RParen, ")"));
            }
            t.RemoveRange(i, close - i + 1); t.InsertRange(i, repl);
        }
    }

    enum Kind { Other, Text, Date, Number }

    // operand span ending at 'end' (inclusive), returns its start
    static int OperandStart(List<Tok> t, int end)
    {
        int i = end;
        if (t[i].K == TK.RParen) { i = MatchBack(t, i); if (i > 0 && (t[i - 1].K is TK.Word or TK.Raw) && !Lexer.IsKeyword(t[i - 1].T)) i--; return i; }
        while (i >= 2 && t[i - 1].K == TK.Dot && (t[i - 2].K is TK.Word or TK.Quoted)) i -= 2;
        return i;
    }

    static int OperandEnd(List<Tok> t, int start)
    {
        int i = start;
        if (i < t.Count && t[i].K == TK.Op && (t[i].T == "-" || t[i].T == "+")) i++;
        if (i >= t.Count) return t.Count - 1;
        if (t[i].K == TK.LParen) return Match(t, i);
        if ((t[i].K is TK.Word or TK.Raw) && i + 1 < t.Count && t[i + 1].K == TK.LParen && !Lexer.IsKeyword(t[i].T)) return Match(t, i + 1);
        while (i + 2 < t.Count && t[i + 1].K == TK.Dot && (t[i + 2].K is TK.Word or TK.Quoted)) i += 2;
        return i;
    }

    Kind Classify(List<Tok> t, int s, int e)
    {
        var f = t[s];
        if (s == e)
        {
            if (f.K == TK.Str) return Kind.Text;
            if (f.K == TK.Num) return Kind.Number;
            if (f.K is TK.Word or TK.Quoted) return cat.ColumnKind(f.Name) switch { 'T' => Kind.Text, 'D' => Kind.Date, 'N' => Kind.Number, _ => Kind.Other };
            return Kind.Other;
        }
        if (f.K is TK.Word or TK.Quoted && t[e].K is TK.Word or TK.Quoted && t[s + 1].K == TK.Dot)
            return cat.ColumnKind(t[e].Name) switch { 'T' => Kind.Text, 'D' => Kind.Date, 'N' => Kind.Number, _ => Kind.Other };
        if (f.K == TK.Raw && f.T == "CAST" && e - 1 > s && t[e - 1].K == TK.Raw) return t[e - 1].T == "TEXT" ? Kind.Text : Kind.Number;
        if (f.Is("getdate") || f.T == "sqlsrv_dt") return Kind.Date;
        if (f.Is("substring") || f.Is("substr") || f.Is("upper") || f.Is("lower") || f.Is("ltrim") || f.Is("rtrim") || f.Is("replace") || f.Is("ifnull") || f.Is("coalesce"))
            return f.Is("ifnull") || f.Is("coalesce") ? Classify(t, s + 2, OperandEnd(t, s + 2)) : Kind.Text;
        if (f.K == TK.LParen)
        {
            // (a + b): look at its first operand
            int ie = OperandEnd(t, s + 1);
            var k = Classify(t, s + 1, ie);
            if (k == Kind.Other && ie + 2 < e && t[ie + 1].T == "||") return Kind.Text;
            return k;
        }
        return Kind.Other;
    }

    void RewritePlus(List<Tok> t)
    {
        for (int i = 1; i < t.Count - 1; i++)
        {
            if (!(t[i].K == TK.Op && t[i].T == "+")) continue;
            var p = t[i - 1];
            if (p.K is TK.Op or TK.LParen or TK.Comma || (p.K == TK.Word && Lexer.IsKeyword(p.T))) continue; // unary
            int ls = OperandStart(t, i - 1), re = OperandEnd(t, i + 1);
            var lk = Classify(t, ls, i - 1); var rk = Classify(t, i + 1, re);
            // A + with a text operand always becomes concatenation, so '1' + 1 yields '11' here,
            // while SQL Server converts the string to int by type precedence and yields 2.
            if (lk == Kind.Text || rk == Kind.Text) { t[i] = new Tok(TK.Op, "||"); continue; }
            if (lk == Kind.Date && rk != Kind.Date)
            {
                var left = t.GetRange(ls, i - ls); var right = t.GetRange(i + 1, re - i);
                var repl = new List<Tok> { new Tok(TK.Raw, "sqlsrv_dateadd"), new Tok(TK.LParen, "("), new Tok(TK.Str, "'dd'"), new Tok(TK.Comma, ",") };
                repl.AddRange(right); repl.Add(new Tok(TK.Comma, ",")); repl.AddRange(left); repl.Add(new Tok(TK.RParen, ")"));
                t.RemoveRange(ls, re - ls + 1); t.InsertRange(ls, repl); i = ls;
            }
        }
    }

    static bool IsCompound(Tok k) => k.Is("union") || k.Is("except") || k.Is("intersect");

    void RewriteTop(List<Tok> t)
    {
        for (int i = t.Count - 1; i >= 0; i--)
        {
            if (!t[i].Is("select")) continue;
            int j = i + 1;
            if (j < t.Count && (t[j].Is("distinct") || t[j].Is("all"))) j++;
            if (!(j < t.Count && t[j].Is("top"))) continue;
            List<Tok> n; int after;
            if (j + 1 < t.Count && t[j + 1].K == TK.LParen) { int c = Match(t, j + 1); n = t.GetRange(j + 1, c - j); after = c + 1; }
            else { n = new List<Tok> { t[j + 1] }; after = j + 2; }
            // PERCENT is skipped and the number is used as a row count, so TOP 10 PERCENT returns
            // up to ten rows, unlike SQL Server, which returns that share of the result.
            if (after < t.Count && t[after].Is("percent")) after++;
            t.RemoveRange(j, after - j);
            // scope end at same depth
            int d = 0, end = t.Count;
            for (int k = i + 1; k < t.Count; k++)
            {
                if (t[k].K == TK.LParen) d++;
                else if (t[k].K == TK.RParen) { if (d == 0) { end = k; break; } d--; }
                else if (d == 0 && (IsCompound(t[k]) || t[k].K == TK.Semi)) { end = k; break; }
            }
            bool compound = (end < t.Count && IsCompound(t[end])) || (i > 0 && (t[i - 1].Is("all") || IsCompound(t[i - 1])));
            var lim = new List<Tok> { new Tok(TK.Word, "LIMIT") }; lim.AddRange(n);
            t.InsertRange(end, lim);
            if (compound)
            {
                t.Insert(end + lim.Count, new Tok(TK.RParen, ")"));
                t.InsertRange(i, new[] { new Tok(TK.Word, "SELECT"), new Tok(TK.Op, "*"), new Tok(TK.Word, "FROM"), new Tok(TK.LParen, "(") });
            }
        }
    }

    void RewriteDeleteInsert(List<Tok> t)
    {
        if (t.Count < 2) return;
        if (t[0].Is("delete") && !t[1].Is("from"))
        {
            // DELETE t WHERE … | DELETE a FROM t a WHERE … | DELETE t FROM t WHERE …
            int fromAt = -1;
            for (int k = 2; k < t.Count && k < 8; k++) if (t[k].Is("from")) { fromAt = k; break; }
            if (fromAt < 0) t.Insert(1, new Tok(TK.Word, "FROM"));
            else
            {
                var target = t.GetRange(1, fromAt - 1);
                int tblEnd = OperandEnd(t, fromAt + 1);
                int aliasAt = tblEnd + 1; if (aliasAt < t.Count && t[aliasAt].Is("as")) aliasAt++;
                var alias = aliasAt < t.Count && (t[aliasAt].K is TK.Word or TK.Quoted) && !t[aliasAt].Is("where") ? t[aliasAt] : null;
                if (alias != null && alias.Name.Equals(target[^1].Name, StringComparison.OrdinalIgnoreCase))
                {
                    // DELETE FROM t AS a
                    var tbl = t.GetRange(fromAt + 1, tblEnd - fromAt);
                    var rest = t.GetRange(aliasAt + 1, t.Count - aliasAt - 1);
                    t.Clear(); t.Add(new Tok(TK.Word, "DELETE")); t.Add(new Tok(TK.Word, "FROM")); t.AddRange(tbl);
                    t.Add(new Tok(TK.Word, "AS")); t.Add(alias); t.AddRange(rest);
                }
                else t.RemoveRange(1, fromAt - 1);
            }
        }
        if (t[0].Is("insert"))
        {
            int k = 1;
            if (!t[k].Is("into")) t.Insert(k, new Tok(TK.Word, "INTO"));
            k = 2;
            int nameEnd = OperandEnd(t, k);
            string table = t[nameEnd].Name;
            int next = nameEnd + 1;
            if (next < t.Count && t[next].K == TK.LParen && !(next + 1 < t.Count && t[next + 1].Is("select")))
            {
                int c = Match(t, next);
                // INSERT … (cols) (SELECT …)
                if (c + 2 < t.Count && t[c + 1].K == TK.LParen && t[c + 2].Is("select"))
                {
                    int c2 = Match(t, c + 1); t.RemoveAt(c2); t.RemoveAt(c + 1);
                }
            }
            else if (next < t.Count)
            {
                if (t[next].K == TK.LParen) { int c = Match(t, next); t.RemoveAt(c); t.RemoveAt(next); }
                // no column list: SQL Server leaves the identity column out
                var cols = cat.InsertColumns(table);
                if (cols != null)
                {
                    var list = new List<Tok> { new Tok(TK.LParen, "(") };
                    for (int x = 0; x < cols.Count; x++) { if (x > 0) list.Add(new Tok(TK.Comma, ",")); list.Add(new Tok(TK.Quoted, "[" + cols[x] + "]")); }
                    list.Add(new Tok(TK.RParen, ")"));
                    t.InsertRange(next, list);
                }
            }
        }
    }
}

static class Values
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly Regex DateLike = new(@"^(\d{4}[-/.]\d{1,2}[-/.]\d{1,2}([ T]\d{1,2}:\d{1,2}(:\d{1,2}(\.\d{1,7})?)?)?|\d{4}-\d{1,2}-\d{1,2}|\d{1,2}/\d{1,2}/\d{4}( \d{1,2}:\d{1,2}(:\d{1,2}(\.\d{1,7})?)?( ?[AaPp][Mm])?)?)$", RegexOptions.Compiled);
    static readonly Regex Canonical = new(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$", RegexOptions.Compiled);
    static readonly Regex IsoDateOnly = new(@"^\d{4}-\d{2}-\d{2}$", RegexOptions.Compiled);
    /// <summary>
    /// These formats ignore any session date setting: a slashed date with the year last is always
    /// read month first, whereas SQL Server reads it according to SET DATEFORMAT and the login
    /// language.
    /// </summary>
    static readonly string[] Formats = {
        "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy/M/d H:m:s.FFFFFFF", "yyyy/M/d H:m:s", "yyyy/M/d H:m", "yyyy/M/d", "yyyy.M.d H:m:s", "yyyy.M.d",
        "yyyy-M-dTH:m:s.FFFFFFF", "yyyy-M-dTH:m:s", "M/d/yyyy H:m:s.FFFFFFF", "M/d/yyyy H:m:s", "M/d/yyyy H:m", "M/d/yyyy h:m:s tt", "M/d/yyyy h:m tt", "M/d/yyyy", "yyyy-M-d" };

    public static bool TryParseDate(string s, out DateTime d)
    {
        s = s.Trim();
        if (DateTime.TryParseExact(s, Formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
        return false;
    }

    /// A string that looks like a culture-formatted datetime goes to yyyy-MM-dd HH:mm:ss.fff.
    public static string NormalizeDate(string s)
    {
        if (s == null || s.Length < 8 || s.Length > 30 || !char.IsDigit(s[0]) || Canonical.IsMatch(s) || IsoDateOnly.IsMatch(s) || !DateLike.IsMatch(s)) return s;
        return TryParseDate(s, out var d) ? d.ToString(DateFormat, CultureInfo.InvariantCulture) : s;
    }

    public static string NormalizeDateLiteral(string lit)
    {
        var inner = lit.Substring(1, lit.Length - 2);
        var n = NormalizeDate(inner);
        return ReferenceEquals(n, inner) ? lit : "'" + n + "'";
    }

    public static bool LooksCanonicalDate(string s) => Canonical.IsMatch(s);

    public static bool TryReadDate(object v, out DateTime d)
    {
        d = default;
        if (v is string s)
        {
            if (DateTime.TryParseExact(s, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return true;
            if (TryParseDate(s, out d)) return true;
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }
        if (v is long l) { d = new DateTime(1900, 1, 1).AddDays(l); return true; }
        if (v is double x) { d = new DateTime(1900, 1, 1).AddDays(x); return true; }
        return false;
    }
}
