// SQL Server stand-in: reads T-SQL batches and turns each statement into SQLite SQL.
// Only the T-SQL forms that the project sends and its schema script holds are translated:
// dbo., sys. and db.. prefixes, N'..', getdate(), isnull, len, Convert(type,x), top n, @@identity and
// scope_identity(), string + concatenation, insert .. ( select .. union all .. ), delete without
// from, begin tran/commit/rollback, and create table with identity(1,1), (max), defaults and collations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    enum TokKind { Space, Word, Quoted, String, Number, Param, Var, Punct }

    sealed class Tok
    {
        public TokKind Kind;
        public string Text;
        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }
        public bool Is(string word) => (Kind == TokKind.Word || Kind == TokKind.Punct) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public override string ToString() => Text;
    }

    /// <summary>One statement of a batch: its kind (first word) and its tokens, spaces left out.</summary>
    sealed class Statement
    {
        public string Kind;
        public List<Tok> Toks = new List<Tok>();
        public string Text => string.Join(" ", Toks.Select(t => t.Text));
    }

    /// <summary>A failure the client sees as a SQL Server error.</summary>
    sealed class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    static class TSql
    {
        public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

        public static List<Tok> Tokenize(string sql)
        {
            var list = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(sql[i])) i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 2;
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    list.Add(new Tok(TokKind.String, sb.ToString()));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    // The first closing bracket or quote ends the name, so ]] or "" inside a name
                    // is not read as one escaped character the way SQL Server reads it. Double
                    // quotes always mark a name here, whatever QUOTED_IDENTIFIER says.
                    char close = c == '[' ? ']' : '"';
                    int end = sql.IndexOf(close, i + 1);
                    if (end < 0) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sql.Substring(i + 1) + "'.");
                    list.Add(new Tok(TokKind.Quoted, sql.Substring(i + 1, end - i - 1)));
                    i = end + 1;
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '.')) i++;
                    list.Add(new Tok(TokKind.Number, sql.Substring(start, i - start)));
                    continue;
                }
                if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
                {
                    i++;
                    if (c == '@' && i < n && sql[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '$' || sql[i] == '#' || sql[i] == '@')) i++;
                    string w = sql.Substring(start, i - start);
                    list.Add(new Tok(w.StartsWith("@@") ? TokKind.Var : c == '@' ? TokKind.Param : TokKind.Word, w));
                    continue;
                }
                string two = i + 1 < n ? sql.Substring(i, 2) : "";
                if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||" || two == "!<" || two == "!>")
                {
                    list.Add(new Tok(TokKind.Punct, two));
                    i += 2;
                    continue;
                }
                list.Add(new Tok(TokKind.Punct, c.ToString()));
                i++;
            }
            return list;
        }

        /// <summary>
        /// A statement that begins with a word missing from this set and is not a select, such as
        /// if, while, with, merge or return, is not split off. It runs on as part of the statement
        /// before it, where SQL Server parses it as its own statement.
        /// </summary>
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "insert", "update", "delete", "begin", "commit", "rollback", "create", "drop", "alter", "truncate", "declare", "use", "set", "print", "exec", "execute" };

        /// <summary>Splits a batch into statements, as SQL Server does without semicolons: a statement
        /// word at the outer level starts the next one.</summary>
        public static List<Statement> Split(string sql)
        {
            var result = new List<Statement>();
            var cur = new Statement();
            int depth = 0;
            bool insertHasSource = false;
            Tok prev = null;
            foreach (var t in Tokenize(sql))
            {
                if (depth == 0 && t.Is(";"))
                {
                    if (cur.Toks.Count > 0) result.Add(cur);
                    cur = new Statement();
                    prev = null;
                    continue;
                }
                if (t.Kind == TokKind.Word)
                {
                    string kind = cur.Kind;
                    bool starts = false;
                    if (depth == 0 && cur.Toks.Count > 0)
                    {
                        if (Starters.Contains(t.Text))
                            starts = !(t.Is("set") && string.Equals(kind, "update", StringComparison.OrdinalIgnoreCase))
                                && !(prev != null && (prev.Is("on") || prev.Is("for")) && !string.Equals(kind, "set", StringComparison.OrdinalIgnoreCase));
                        else if (t.Is("select"))
                            starts = !(prev != null && (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect") || prev.Is("as")))
                                && !(string.Equals(kind, "insert", StringComparison.OrdinalIgnoreCase) && !insertHasSource);
                    }
                    if (starts)
                    {
                        result.Add(cur);
                        cur = new Statement();
                    }
                    if (cur.Toks.Count == 0) { cur.Kind = t.Text.ToLowerInvariant(); insertHasSource = false; }
                    if (cur.Kind == "insert" && (t.Is("select") || t.Is("values"))) insertHasSource = true;
                }
                else if (cur.Toks.Count == 0) cur.Kind = "";
                if (t.Is("(")) depth++;
                if (t.Is(")")) depth--;
                cur.Toks.Add(t);
                prev = t;
            }
            if (cur.Toks.Count > 0) result.Add(cur);
            return result;
        }

        static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")") && --depth == 0) return i;
            }
            throw new SqlError(102, "Incorrect syntax near '" + t[t.Count - 1].Text + "'.");
        }

        static bool IsCharType(string type)
        {
            string b = type.ToLowerInvariant();
            return b.Contains("char") || b == "text" || b == "ntext" || b == "sysname";
        }

        static string SqliteType(string type)
        {
            string b = type.ToLowerInvariant();
            if (b.Contains("int") || b == "bit") return "integer";
            if (b == "float" || b == "real") return "real";
            if (b == "decimal" || b == "numeric" || b.Contains("money")) return "numeric";
            return "text";
        }

        /// <summary>Translates one statement to SQLite SQL. Parameter names come out lower case;
        /// isText tells which parameters hold text, for string concatenation with +.</summary>
        public static string Translate(Statement st, Func<string, bool> isText)
        {
            var t = new List<Tok>(st.Toks);
            for (int i = 0; i < t.Count; i++)
            {
                Tok k = t[i];
                Tok next = i + 1 < t.Count ? t[i + 1] : null;
                // db..table, dbo.table and sys.view: the one database holds every table and the catalog views.
                bool dots = i + 2 < t.Count && t[i + 2].Is(".");
                if ((k.Kind == TokKind.Word || k.Kind == TokKind.Quoted) && next != null && next.Is(".")
                    && (dots || k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) || k.Text.Equals("sys", StringComparison.OrdinalIgnoreCase)))
                {
                    int drop = dots ? 3 : 2;
                    t.RemoveRange(i, drop);
                    i--;
                    continue;
                }
                if (k.Kind == TokKind.Word && next != null && next.Is("("))
                {
                    string f = k.Text.ToLowerInvariant();
                    if (f == "getdate" && i + 2 < t.Count && t[i + 2].Is(")")) { t.RemoveRange(i, 3); t.Insert(i, new Tok(TokKind.Word, Now)); continue; }
                    if (f == "scope_identity" && i + 2 < t.Count && t[i + 2].Is(")")) { t[i] = new Tok(TokKind.Word, "last_insert_rowid"); continue; }
                    // SQLite's ifnull keeps the type of whichever argument it returns, whereas SQL
                    // Server's ISNULL gives the result the type of its first argument.
                    if (f == "isnull") { t[i] = new Tok(TokKind.Word, "ifnull"); continue; }
                    if (f == "len") { int c = Close(t, i + 1); t.Insert(c, new Tok(TokKind.Punct, ")")); t[i] = new Tok(TokKind.Word, "length(rtrim"); continue; }
                    if (f == "convert")
                    {
                        int c = Close(t, i + 1), comma = i + 2;
                        if (t[comma + 1].Is("(")) comma = Close(t, comma + 1);
                        while (comma < c && !t[comma].Is(",")) comma++;
                        if (comma >= c) throw new SqlError(102, "Incorrect syntax near ')'.");
                        string type = SqliteType(t[i + 2].Text);
                        // An optional third argument (a style) is left out.
                        int depth = 0, end = comma + 1;
                        for (; end < c; end++)
                        {
                            if (t[end].Is("(")) depth++;
                            else if (t[end].Is(")")) depth--;
                            else if (depth == 0 && t[end].Is(",")) break;
                        }
                        var expr = t.GetRange(comma + 1, end - comma - 1);
                        t.RemoveRange(i, c - i + 1);
                        var repl = new List<Tok> { new Tok(TokKind.Word, "cast"), new Tok(TokKind.Punct, "(") };
                        repl.AddRange(expr);
                        repl.Add(new Tok(TokKind.Word, "as " + type));
                        repl.Add(new Tok(TokKind.Punct, ")"));
                        t.InsertRange(i, repl);
                        continue;
                    }
                }
                // Only @@identity and @@rowcount are known here. Any other global variable that
                // SQL Server defines, such as @@trancount or @@error, fails with error 137.
                // SQLite's changes() counts only the rows written by the last insert, update or
                // delete, so after a select it does not give the number of rows read as SQL
                // Server's @@rowcount does.
                if (k.Kind == TokKind.Var)
                {
                    string v = k.Text.ToLowerInvariant();
                    if (v == "@@identity") t[i] = new Tok(TokKind.Word, "last_insert_rowid()");
                    else if (v == "@@rowcount") t[i] = new Tok(TokKind.Word, "changes()");
                    else throw new SqlError(137, "Must declare the scalar variable \"" + k.Text + "\".");
                    continue;
                }
                // top n: becomes limit n at the end of the same select.
                if (k.Is("top") && i > 0 && (t[i - 1].Is("select") || t[i - 1].Is("distinct")))
                {
                    int len = 2;
                    string count = next?.Text;
                    if (next != null && next.Is("(")) { count = t[i + 2].Text; len = 4; }
                    t.RemoveRange(i, len);
                    int depth = 0, end = i;
                    for (; end < t.Count; end++)
                    {
                        if (t[end].Is("(")) depth++;
                        else if (t[end].Is(")") && --depth < 0) break;
                    }
                    t.Insert(end, new Tok(TokKind.Word, "limit " + count));
                    i--;
                    continue;
                }
                if (k.Is("+"))
                {
                    Tok a = i > 0 ? t[i - 1] : null;
                    if (IsTextOperand(a, isText) || IsTextOperand(next, isText)) t[i] = new Tok(TokKind.Punct, "||");
                }
            }
            string kind = st.Kind;
            if (kind == "delete" && t.Count > 1 && !t[1].Is("from")) t.Insert(1, new Tok(TokKind.Word, "from"));
            if (kind == "insert") InsertSource(t);
            if (kind == "create" && t.Count > 2 && t[1].Is("table")) CreateTable(t);
            return Render(t);
        }

        static bool IsTextOperand(Tok k, Func<string, bool> isText) =>
            k != null && (k.Kind == TokKind.String || k.Kind == TokKind.Param && isText(k.Text.ToLowerInvariant()));

        /// <summary>insert into T (cols) ( select .. union all select .. ): SQLite takes neither the
        /// parentheses nor more than 500 selects, so rows of constant selects become one values list.</summary>
        static void InsertSource(List<Tok> t)
        {
            if (!t[1].Is("into")) t.Insert(1, new Tok(TokKind.Word, "into"));
            int i = 3;
            if (i < t.Count && t[i].Is("(")) i = Close(t, i) + 1;
            if (i + 1 < t.Count && t[i].Is("(") && t[i + 1].Is("select"))
            {
                int c = Close(t, i);
                t.RemoveAt(c);
                t.RemoveAt(i);
            }
            if (i >= t.Count || !t[i].Is("select")) return;
            var rows = new List<List<List<Tok>>>();
            List<List<Tok>> row = null;
            int depth = 0;
            for (int j = i; j < t.Count; j++)
            {
                Tok k = t[j];
                if (k.Is("(")) depth++;
                if (k.Is(")")) depth--;
                if (depth == 0)
                {
                    if (k.Is("select")) { row = new List<List<Tok>> { new List<Tok>() }; rows.Add(row); continue; }
                    if (k.Is("union") && j + 1 < t.Count && t[j + 1].Is("all")) { j++; continue; }
                    if (k.Is("from") || k.Is("where") || k.Is("union") || k.Is("group") || k.Is("order") || k.Is("distinct")) return;
                    if (k.Is(",")) { row.Add(new List<Tok>()); continue; }
                }
                row[row.Count - 1].Add(k);
            }
            var values = new List<Tok> { new Tok(TokKind.Word, "values") };
            for (int r = 0; r < rows.Count; r++)
            {
                values.Add(new Tok(TokKind.Punct, r == 0 ? "(" : ",("));
                for (int c = 0; c < rows[r].Count; c++)
                {
                    var expr = rows[r][c];
                    if (expr.Count > 2 && expr[expr.Count - 2].Is("as")) expr.RemoveRange(expr.Count - 2, 2);
                    if (c > 0) values.Add(new Tok(TokKind.Punct, ","));
                    values.AddRange(expr);
                }
                values.Add(new Tok(TokKind.Punct, ")"));
            }
            t.RemoveRange(i, t.Count - i);
            t.AddRange(values);
        }

        /// <summary>create table: identity(1,1) becomes an autoincrement key, (max) a size of -1, text
        /// columns compare without case, getdate() defaults the SQLite clock, and storage clauses go.</summary>
        static void CreateTable(List<Tok> t)
        {
            int open = 3;
            while (open < t.Count && !t[open].Is("(")) open++;
            int close = Close(t, open);
            t.RemoveRange(close + 1, t.Count - close - 1);
            var items = new List<List<Tok>> { new List<Tok>() };
            int depth = 0;
            for (int j = open + 1; j < close; j++)
            {
                if (t[j].Is("(")) depth++;
                if (t[j].Is(")")) depth--;
                if (depth == 0 && t[j].Is(",")) { items.Add(new List<Tok>()); continue; }
                items[items.Count - 1].Add(t[j]);
            }
            var body = new List<Tok>();
            foreach (var item in items)
            {
                if (body.Count > 0) body.Add(new Tok(TokKind.Punct, ","));
                body.AddRange(ColumnDef(item));
            }
            t.RemoveRange(open + 1, close - open - 1);
            t.InsertRange(open + 1, body);
        }

        static List<Tok> ColumnDef(List<Tok> c)
        {
            c.RemoveAll(k => k.Is("clustered") || k.Is("nonclustered"));
            if (c.Count < 2 || c[0].Is("constraint") || c[0].Is("primary") || c[0].Is("unique")) return c;
            var o = new List<Tok> { c[0] };
            bool identity = c.Any(k => k.Is("identity"));
            string type = c[1].Text;
            int j = 2;
            if (identity) o.Add(new Tok(TokKind.Word, "integer primary key autoincrement"));
            else
            {
                var sb = new StringBuilder(type);
                if (j < c.Count && c[j].Is("("))
                {
                    int e = Close(c, j);
                    sb.Append('(');
                    sb.Append(string.Join("", c.GetRange(j + 1, e - j - 1).Select(k => k.Is("max") ? "-1" : k.Text)));
                    sb.Append(')');
                    j = e + 1;
                }
                o.Add(new Tok(TokKind.Word, sb.ToString()));
            }
            for (; j < c.Count; j++)
            {
                Tok k = c[j];
                // Seed and increment are skipped: the column becomes a SQLite autoincrement key
                // that starts at 1 and steps by 1, while SQL Server follows the numbers given in
                // identity(seed, increment).
                if (k.Is("identity")) { if (j + 1 < c.Count && c[j + 1].Is("(")) j = Close(c, j + 1); continue; }
                if (identity && (k.Is("primary") || k.Is("key") || k.Is("not") || k.Is("null"))) continue;
                // The named collation is dropped, and every char column gets collate nocase
                // further down instead. A case-sensitive or accent-sensitive collation from the
                // script therefore does not hold as it would in SQL Server, and SQLite's nocase
                // folds only ASCII letters.
                if (k.Is("collate")) { j++; continue; }
                if (k.Is("default") && j + 1 < c.Count)
                {
                    o.Add(k);
                    var d = new List<Tok>();
                    int e = j + 1;
                    if (c[e].Is("(")) { int ce = Close(c, e); d = c.GetRange(e, ce - e + 1); j = ce; }
                    else if (e + 1 < c.Count && c[e + 1].Is("(")) { int ce = Close(c, e + 1); d = c.GetRange(e, ce - e + 1); j = ce; }
                    else { d.Add(c[e]); j = e; }
                    var st = new Statement { Kind = "select", Toks = d };
                    o.Add(new Tok(TokKind.Word, "(" + Translate(st, _ => false) + ")"));
                    continue;
                }
                o.Add(k);
            }
            if (!identity && IsCharType(type)) o.Add(new Tok(TokKind.Word, "collate nocase"));
            return o;
        }

        static string Render(List<Tok> t)
        {
            var sb = new StringBuilder();
            foreach (var k in t)
            {
                if (sb.Length > 0) sb.Append(' ');
                switch (k.Kind)
                {
                    case TokKind.String: sb.Append('\'').Append(k.Text.Replace("'", "''")).Append('\''); break;
                    case TokKind.Quoted: sb.Append('"').Append(k.Text.Replace("\"", "\"\"")).Append('"'); break;
                    case TokKind.Param: sb.Append(k.Text.ToLowerInvariant()); break;
                    default: sb.Append(k.Text); break;
                }
            }
            return sb.ToString();
        }
    }
}
