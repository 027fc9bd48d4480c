// SQL Server stand-in: rewrites the T-SQL shapes the code sends into SQLite SQL (TOP, DELETE X WHERE,
// DELETE/UPDATE with FROM … JOIN, ISNULL, CONVERT, @@IDENTITY, dbo., N'…', string +, catalog views).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    public static class Translator
    {
        /// <summary>Translates a default/check expression (no catalog, no variables).</summary>
        public static string Expression(string tsql)
        {
            var t = Lexer.Lex(tsql);
            Common(t, null);
            return Sql.Render(t);
        }

        /// <summary>Rewrites a DML/query statement in place and returns SQLite text.</summary>
        public static string Statement(List<Tok> t, Session s)
        {
            t = new List<Tok>(t);
            Common(t, s);
            if (t.Count > 0 && t[0].Is("DELETE")) t = Delete(t);
            else if (t.Count > 0 && t[0].Is("UPDATE")) t = Update(t);
            else if (t.Count > 0 && t[0].Is("INSERT") && t.Count > 1 && !t[1].Is("INTO")) t.Insert(1, new Tok(TokKind.Word, "INTO"));
            Top(t);
            return Sql.Render(t);
        }

        static void Common(List<Tok> t, Session s)
        {
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                // catalog views
                if (s != null && x.IsName && (x.Is("information_schema") || x.Is("sys")) && i + 2 < t.Count && t[i + 1].IsP(".") && t[i + 2].IsName)
                {
                    string name = x.Text.ToLowerInvariant() + "." + t[i + 2].Text.ToLowerInvariant();
                    t[i] = new Tok(TokKind.Quoted, Catalog.Use(s, name));
                    t.RemoveRange(i + 1, 2);
                    continue;
                }
                if (s != null && x.IsName && (x.Is("sysobjects") || x.Is("syscolumns") || x.Is("syscomments") || x.Is("systypes") || x.Is("sysdatabases"))
                    && !(i > 0 && t[i - 1].IsP(".")) && !(i + 1 < t.Count && t[i + 1].IsP(".")))
                {
                    t[i] = new Tok(TokKind.Quoted, Catalog.Use(s, x.Text.ToLowerInvariant()));
                    continue;
                }
                if (s != null && x.IsName && (x.Is("sysobjects") || x.Is("syscolumns") || x.Is("syscomments") || x.Is("systypes")) && i + 1 < t.Count && t[i + 1].IsP(".") && !(i > 0 && t[i - 1].IsP(".")))
                {
                    // sysobjects.name: qualified column reference, the table is renamed where it stands in FROM
                    t[i] = new Tok(TokKind.Quoted, Catalog.Name(x.Text.ToLowerInvariant()));
                    continue;
                }
                // db.dbo.X / dbo.X / [dbo].[X]
                bool isDbo = x.IsName && string.Equals(x.Text, "dbo", StringComparison.OrdinalIgnoreCase);
                if (x.IsName && i + 3 < t.Count && t[i + 1].IsP(".") && t[i + 2].IsName && t[i + 3].IsP("(") && i > 0 && (t[i - 1].Is("SELECT") || t[i - 1].Is("THEN") || t[i - 1].Is("ELSE") || t[i - 1].Is("WHEN") || t[i - 1].Is("AND") || t[i - 1].Is("OR")
                        || (t[i - 1].Kind == TokKind.Punct && t[i - 1].Text != "." && t[i - 1].Text != ")")))
                    throw new TsqlException(4121, 16, "Cannot find either column \"" + x.Text + "\" or the user-defined function or aggregate \"" + x.Text + "." + t[i + 2].Text + "\", or the name is ambiguous.");
                if (isDbo && i + 1 < t.Count && t[i + 1].IsP(".") && !(i > 0 && t[i - 1].IsP(".")))
                {
                    t.RemoveRange(i, 2);
                    i--;
                    continue;
                }
                if (isDbo && i > 1 && t[i - 1].IsP(".") && t[i - 2].IsName && i + 1 < t.Count && t[i + 1].IsP("."))
                {
                    t.RemoveRange(i - 2, 4);
                    i -= 3;
                    continue;
                }
                // table hints: X WITH (UPDLOCK, HOLDLOCK) → X (SQLite runs one writer at a time)
                if (x.Is("WITH") && i > 0 && t[i - 1].IsName && i + 2 < t.Count && t[i + 1].IsP("(")
                    && new[] { "UPDLOCK", "HOLDLOCK", "NOLOCK", "ROWLOCK", "TABLOCK", "TABLOCKX", "XLOCK", "READPAST", "SERIALIZABLE" }.Any(h => t[i + 2].Is(h)))
                {
                    t.RemoveRange(i, Sql.Close(t, i + 1) - i + 1);
                    i--;
                    continue;
                }
                if (x.Kind == TokKind.Word && i + 1 < t.Count && t[i + 1].IsP("("))
                {
                    // CONVERT(VARCHAR[(n)], e[, style]) → ts_varchar(e, n[, style]): style 101 writes a date as mm/dd/yyyy
                    if (x.Is("CONVERT") && i + 2 < t.Count && (t[i + 2].Is("VARCHAR") || t[i + 2].Is("NVARCHAR")))
                    {
                        int close = Sql.Close(t, i + 1);
                        var args = Sql.SplitCommas(t, i + 2, close);
                        if (args.Count < 2) throw new TsqlException(102, 15, "Incorrect syntax near ')'.");
                        var r = new List<Tok> { new Tok(TokKind.Word, "ts_varchar"), new Tok(TokKind.Punct, "(") };
                        r.AddRange(args[1]);
                        r.Add(new Tok(TokKind.Punct, ","));
                        r.Add(args[0].Count > 2 ? (args[0][2].Is("MAX") ? new Tok(TokKind.Num, "-1") : args[0][2]) : new Tok(TokKind.Num, "30"));
                        if (args.Count > 2) { r.Add(new Tok(TokKind.Punct, ",")); r.AddRange(args[2]); }
                        r.Add(new Tok(TokKind.Punct, ")"));
                        t.RemoveRange(i, close - i + 1);
                        t.InsertRange(i, r);
                        continue;
                    }
                    // CONVERT(DATETIME, e[, style]) → ts_date(e[, style]): dates are kept as text
                    if (x.Is("CONVERT") && i + 3 < t.Count && (t[i + 2].Is("DATETIME") || t[i + 2].Is("DATE") || t[i + 2].Is("SMALLDATETIME") || t[i + 2].Is("DATETIME2")) && t[i + 3].IsP(","))
                    { t[i] = new Tok(TokKind.Word, "ts_date"); t.RemoveRange(i + 2, 2); }
                    else if (x.Is("ISNULL")) t[i] = new Tok(TokKind.Word, "ifnull");
                    else if (x.Is("LEN")) t[i] = new Tok(TokKind.Word, "ts_len");
                    else if (x.Is("CHARINDEX")) t[i] = new Tok(TokKind.Word, "ts_charindex");
                    else if (x.Is("LEFT")) t[i] = new Tok(TokKind.Word, "ts_left");
                    else if (x.Is("RIGHT") && !(i > 0 && (t[i - 1].Is("OUTER") || t[i - 1].Is("JOIN")))) t[i] = new Tok(TokKind.Word, "ts_right");
                    continue;
                }
                // Only six system functions are mapped here, and any other @@ name, such as
                // @@FETCH_STATUS or @@SERVERNAME, raises error 137, although SQL Server defines
                // those.
                if (x.Kind == TokKind.SysVar)
                {
                    string v = x.Text.ToUpperInvariant();
                    // @@ERROR becomes the constant 0 and @@VERSION becomes a fixed string, whereas
                    // SQL Server gives the error number of the previous statement (0 only after
                    // success) and its real version text.
                    if (v == "@@IDENTITY") t[i] = new Tok(TokKind.Var, "@__identity");
                    else if (v == "@@ROWCOUNT") t[i] = new Tok(TokKind.Var, "@__rowcount");
                    else if (v == "@@TRANCOUNT") t[i] = new Tok(TokKind.Var, "@__trancount");
                    else if (v == "@@ERROR") t[i] = new Tok(TokKind.Num, "0");
                    else if (v == "@@VERSION") t[i] = new Tok(TokKind.Str, "Microsoft SQL Server stand-in on SQLite");
                    else if (v == "@@SPID") t[i] = new Tok(TokKind.Var, "@__spid");
                    else throw new TsqlException(137, 15, "Must declare the scalar variable \"" + x.Text + "\".");
                    continue;
                }
                // string concatenation: '+' next to a string literal
                if (x.IsP("+") && i > 0 && i + 1 < t.Count && (t[i - 1].Kind == TokKind.Str || t[i + 1].Kind == TokKind.Str))
                    t[i] = new Tok(TokKind.Punct, "||");
            }
        }

        /// <summary>TOP n / TOP (n) → LIMIT n at the end of the same query level.</summary>
        static void Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("TOP")) continue;
                // TOP is rewritten only right after SELECT, DISTINCT or ALL, so UPDATE TOP (n) and
                // INSERT TOP (n), which SQL Server accepts, pass through unchanged.
                if (!(i > 0 && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT") || t[i - 1].Is("ALL")))) continue;
                int st = i;
                List<Tok> n;
                int end;
                if (t[i + 1].IsP("(")) { end = Sql.Close(t, i + 1); n = t.Skip(i + 2).Take(end - i - 2).ToList(); end++; }
                else { n = new List<Tok> { t[i + 1] }; end = i + 2; }
                if (end < t.Count && t[end].Is("PERCENT")) throw new TsqlException(102, 15, "TOP … PERCENT is not supported by the stand-in.");
                t.RemoveRange(st, end - st);
                // end of this query level: the ')' closing the enclosing paren, or end of statement
                int d = 0, j = st;
                for (; j < t.Count; j++)
                {
                    if (t[j].IsP("(")) d++;
                    else if (t[j].IsP(")")) { if (d == 0) break; d--; }
                    else if (d == 0 && (t[j].Is("UNION") || t[j].Is("EXCEPT") || t[j].Is("INTERSECT"))) break;
                }
                var ins = new List<Tok> { new Tok(TokKind.Word, "LIMIT") };
                ins.AddRange(n);
                t.InsertRange(j, ins);
            }
        }

        /// <summary>Alias → table name among FROM/JOIN items in t[from..].</summary>
        static string TableOfAlias(List<Tok> t, int from, string alias)
        {
            for (int i = from; i < t.Count; i++)
            {
                if (!(t[i].Is("FROM") || t[i].Is("JOIN") || t[i].IsP(","))) continue;
                int j = i + 1;
                if (j >= t.Count || !t[j].IsName) continue;
                string tab = t[j].Text;
                j++;
                if (j < t.Count && t[j].Is("AS")) j++;
                if (string.Equals(tab, alias, StringComparison.OrdinalIgnoreCase)) return tab;
                if (j < t.Count && t[j].IsName && string.Equals(t[j].Text, alias, StringComparison.OrdinalIgnoreCase)) return tab;
            }
            return null;
        }

        static List<Tok> Delete(List<Tok> t)
        {
            // DELETE [FROM] X [WHERE …]  |  DELETE a FROM T a JOIN … [WHERE …]
            int i = 1;
            if (t[i].Is("TOP")) throw new TsqlException(102, 15, "DELETE TOP is not supported by the stand-in.");
            if (t[i].Is("FROM"))
            {
                // DELETE FROM T a JOIN … → by rowid
                int j = 2;
                if (j < t.Count && t[j].IsName)
                {
                    int k = j + 1;
                    int join = Sql.Find(t, "JOIN", k);
                    int from2 = Sql.Find(t, "FROM", k);
                    if (join >= 0 || from2 >= 0)
                    {
                        var r = new List<Tok> { t[0], new Tok(TokKind.Word, "FROM"), t[2], new Tok(TokKind.Word, "WHERE"), new Tok(TokKind.Word, "rowid"), new Tok(TokKind.Word, "IN"), new Tok(TokKind.Punct, "(") };
                        string alias = k < t.Count && t[k].IsName && !t[k].Is("WHERE") && !t[k].Is("INNER") && !t[k].Is("LEFT") && !t[k].Is("JOIN") ? t[k].Text : t[2].Text;
                        r.Add(new Tok(TokKind.Quoted, alias)); r.Add(new Tok(TokKind.Punct, ".")); r.Add(new Tok(TokKind.Word, "rowid"));
                        r.AddRange(t.Skip(1));
                        r.Add(new Tok(TokKind.Punct, ")"));
                        return r;
                    }
                }
                return t;
            }
            int f = Sql.Find(t, "FROM", 2);
            if (f == 2)
            {
                // DELETE a FROM T a JOIN …
                string alias = t[1].Text;
                string tab = TableOfAlias(t, f, alias) ?? alias;
                var r = new List<Tok> { t[0], new Tok(TokKind.Word, "FROM"), new Tok(TokKind.Quoted, tab), new Tok(TokKind.Word, "WHERE"), new Tok(TokKind.Word, "rowid"), new Tok(TokKind.Word, "IN"), new Tok(TokKind.Punct, "("),
                    new Tok(TokKind.Word, "SELECT"), new Tok(TokKind.Quoted, alias), new Tok(TokKind.Punct, "."), new Tok(TokKind.Word, "rowid") };
                r.AddRange(t.Skip(2));
                r.Add(new Tok(TokKind.Punct, ")"));
                return r;
            }
            t.Insert(1, new Tok(TokKind.Word, "FROM"));
            return t;
        }

        static List<Tok> Update(List<Tok> t)
        {
            // UPDATE a SET … FROM T a JOIN … WHERE …  → UPDATE T SET … WHERE rowid IN (SELECT a.rowid FROM T a JOIN … WHERE …)
            int set = Sql.Find(t, "SET");
            int from = Sql.Find(t, "FROM", set + 1);
            if (set != 2 || from < 0) return t;
            string alias = t[1].Text;
            string tab = TableOfAlias(t, from, alias) ?? alias;
            int where = Sql.Find(t, "WHERE", from);
            var sets = t.Skip(set + 1).Take(from - set - 1).ToList();
            // qualified references to the target alias inside SET values refer to the updated row
            var r = new List<Tok> { t[0], new Tok(TokKind.Quoted, tab), new Tok(TokKind.Word, "SET") };
            // SET values may reference joined tables: use correlated subqueries per assignment
            var fromPart = t.Skip(from).ToList();
            var fromNoWhere = t.Skip(from).Take((where >= 0 ? where : t.Count) - from).ToList();
            var cond = where >= 0 ? t.Skip(where + 1).ToList() : new List<Tok>();
            foreach (var a in Sql.SplitCommas(sets, 0, sets.Count))
            {
                int eq = a.FindIndex(x => x.IsP("="));
                var lhs = a.Take(eq).ToList();
                var rhs = a.Skip(eq + 1).ToList();
                if (r.Count > 3) r.Add(new Tok(TokKind.Punct, ","));
                r.Add(lhs[lhs.Count - 1]);
                r.Add(new Tok(TokKind.Punct, "="));
                r.Add(new Tok(TokKind.Punct, "("));
                r.Add(new Tok(TokKind.Word, "SELECT"));
                r.AddRange(rhs);
                r.AddRange(fromNoWhere);
                r.Add(new Tok(TokKind.Word, "WHERE"));
                r.Add(new Tok(TokKind.Quoted, alias)); r.Add(new Tok(TokKind.Punct, ".")); r.Add(new Tok(TokKind.Word, "rowid"));
                r.Add(new Tok(TokKind.Punct, "=")); r.Add(new Tok(TokKind.Quoted, tab)); r.Add(new Tok(TokKind.Punct, ".")); r.Add(new Tok(TokKind.Word, "rowid"));
                if (cond.Count > 0) { r.Add(new Tok(TokKind.Word, "AND")); r.Add(new Tok(TokKind.Punct, "(")); r.AddRange(cond); r.Add(new Tok(TokKind.Punct, ")")); }
                r.Add(new Tok(TokKind.Word, "LIMIT")); r.Add(new Tok(TokKind.Num, "1"));
                r.Add(new Tok(TokKind.Punct, ")"));
            }
            r.Add(new Tok(TokKind.Word, "WHERE")); r.Add(new Tok(TokKind.Word, "rowid")); r.Add(new Tok(TokKind.Word, "IN")); r.Add(new Tok(TokKind.Punct, "("));
            r.Add(new Tok(TokKind.Word, "SELECT")); r.Add(new Tok(TokKind.Quoted, alias)); r.Add(new Tok(TokKind.Punct, ".")); r.Add(new Tok(TokKind.Word, "rowid"));
            r.AddRange(fromPart);
            r.Add(new Tok(TokKind.Punct, ")"));
            return r;
        }
    }
}
