// SQL Server stand-in: T-SQL tokens, statement splitting (batches without semicolons, IF/ELSE,
// BEGIN…END blocks) and rendering of tokens back to SQLite text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public enum TokKind { Word, Quoted, Str, Num, Var, SysVar, Punct }

    public class Tok
    {
        public TokKind Kind;
        public string Text;     // word / unquoted identifier / string content / punctuation
        public Tok(TokKind k, string t) { Kind = k; Text = t; }
        public bool Is(string word) { return Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsP(string p) { return Kind == TokKind.Punct && Text == p; }
        public bool IsName { get { return Kind == TokKind.Word || Kind == TokKind.Quoted; } }
        public string Upper { get { return Text.ToUpperInvariant(); } }
        public override string ToString() { return Sql.Render(new List<Tok> { this }); }
    }

    public static class Lexer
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
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (i + 1 < n && s[i] == '/' && s[i + 1] == '*') { depth++; i += 2; }
                        else if (i + 1 < n && s[i] == '*' && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    // An unclosed block comment silently swallows the rest of the batch, whereas
                    // SQL Server reports a missing end comment mark.
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    i++;
                    var sb = new StringBuilder();
                    while (true)
                    {
                        if (i >= n) throw new TsqlException(105, 15, "Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == '\'')
                        {
                            if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TokKind.Str, sb.ToString()));
                    continue;
                }
                if (c == '[')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= n) throw new TsqlException(105, 15, "Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[i] == ']')
                        {
                            if (i + 1 < n && s[i + 1] == ']') { sb.Append(']'); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(TokKind.Quoted, sb.ToString().Trim()));
                    continue;
                }
                if (c == '"')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n && s[i] != '"') sb.Append(s[i++]);
                    i++;
                    r.Add(new Tok(TokKind.Quoted, sb.ToString().Trim()));
                    continue;
                }
                if (c == '@')
                {
                    int st = i;
                    bool sys = i + 1 < n && s[i + 1] == '@';
                    i += sys ? 2 : 1;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(new Tok(sys ? TokKind.SysVar : TokKind.Var, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    r.Add(new Tok(TokKind.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(new Tok(TokKind.Word, s.Substring(st, i - st)));
                    continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : null;
                // Of the compound assignment operators only += is one token; SQL Server also has
                // -=, *=, /=, %=, &=, |= and ^=, which come out here as two punctuation tokens.
                if (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "!<" || two == "!>" || two == "+=" || two == "||")
                {
                    r.Add(new Tok(TokKind.Punct, two)); i += 2; continue;
                }
                r.Add(new Tok(TokKind.Punct, c.ToString()));
                i++;
            }
            return r;
        }
    }

    public abstract class Stmt { }
    public class SimpleStmt : Stmt { public List<Tok> T; }
    public class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
    public class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }

    /// <summary>Splits a batch into statements the way SQL Server reads one without semicolons.</summary>
    public class Parser
    {
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "BEGIN", "END", "ELSE", "CREATE", "ALTER",
            "DROP", "EXEC", "EXECUTE", "WITH", "USE", "BACKUP", "RESTORE", "DBCC", "PRINT", "RETURN", "WHILE",
            "TRUNCATE", "COMMIT", "ROLLBACK", "GRANT", "DEALLOCATE", "OPEN", "CLOSE", "FETCH", "GO"
        };

        readonly List<Tok> t;
        int p;
        Parser(List<Tok> toks) { t = toks; }

        public static List<Stmt> Parse(List<Tok> toks)
        {
            var ps = new Parser(toks);
            var list = new List<Stmt>();
            while (true)
            {
                ps.SkipSemis();
                if (ps.p >= ps.t.Count) break;
                if (ps.t[ps.p].Is("END") || ps.t[ps.p].Is("ELSE"))
                    throw new TsqlException(156, 15, "Incorrect syntax near the keyword '" + ps.t[ps.p].Text + "'.");
                list.Add(ps.Statement());
            }
            return list;
        }

        void SkipSemis() { while (p < t.Count && t[p].IsP(";")) p++; }

        Stmt Statement()
        {
            SkipSemis();
            if (p >= t.Count) throw new TsqlException(102, 15, "Incorrect syntax near end of batch.");
            Tok k = t[p];
            if (k.Is("BEGIN") && !(p + 1 < t.Count && (t[p + 1].Is("TRAN") || t[p + 1].Is("TRANSACTION") || t[p + 1].Is("TRY") || t[p + 1].Is("CATCH"))))
            {
                p++;
                var b = new BlockStmt();
                while (true)
                {
                    SkipSemis();
                    if (p >= t.Count) throw new TsqlException(102, 15, "Incorrect syntax near 'BEGIN'.");
                    if (t[p].Is("END")) { p++; break; }
                    b.Body.Add(Statement());
                }
                return b;
            }
            if (k.Is("IF") || k.Is("WHILE"))
            {
                p++;
                var cond = new List<Tok>();
                int depth = 0;
                while (p < t.Count)
                {
                    var x = t[p];
                    if (x.IsP("(")) depth++;
                    else if (x.IsP(")")) depth--;
                    else if (depth == 0 && x.Kind == TokKind.Word && Starters.Contains(x.Text) && cond.Count > 0 && !(x.Is("SELECT") && cond.Count > 0 && cond[cond.Count - 1].IsP("(")))
                        break;
                    cond.Add(x); p++;
                }
                Stmt body = Statement();
                if (k.Is("WHILE")) return new WhileStmt { Cond = cond, Body = body };
                var st = new IfStmt { Cond = cond, Then = body };
                SkipSemis();
                if (p < t.Count && t[p].Is("ELSE")) { p++; st.Else = Statement(); }
                return st;
            }
            return Simple();
        }

        SimpleStmt Simple()
        {
            var cur = new List<Tok>();
            int depth = 0, caseDepth = 0;
            string first = t[p].Kind == TokKind.Word ? t[p].Upper : "";
            bool sawMain = false, sawSelectOrValues = false, sawSet = false;
            while (p < t.Count)
            {
                var x = t[p];
                if (x.IsP(";") && depth == 0) break;
                if (x.IsP("(")) depth++;
                else if (x.IsP(")")) depth--;
                else if (x.Is("CASE")) caseDepth++;
                else if (x.Is("END") && caseDepth > 0) { caseDepth--; cur.Add(x); p++; continue; }
                else if (depth == 0 && caseDepth == 0 && cur.Count > 0 && x.Kind == TokKind.Word && Starters.Contains(x.Text))
                {
                    Tok prev = cur[cur.Count - 1];
                    string u = x.Upper;
                    bool cont = false;
                    if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS") || prev.Is("FOR")) cont = true;
                    else if ((prev.Is("ON") && first != "SET") || prev.Is("TABLE") || prev.Is("INDEX") || prev.Is("DATABASE") || prev.Is("VIEW")) cont = true;
                    else if (u == "WITH") cont = true;
                    else if (first == "WITH" && !sawMain && (u == "SELECT" || u == "INSERT" || u == "UPDATE" || u == "DELETE")) { cont = true; sawMain = true; }
                    else if (u == "SELECT" && first == "INSERT" && !sawSelectOrValues) { cont = true; sawSelectOrValues = true; }
                    else if (u == "SET" && first == "UPDATE" && !sawSet) { cont = true; sawSet = true; }
                    else if (first == "ALTER" && (u == "SET" || u == "DROP")) cont = true;
                    else if (first == "ALTER" && u == "ALTER" && p + 1 < t.Count && t[p + 1].Is("COLUMN")) cont = true;
                    else if (u == "DELETE" && first == "ALTER") cont = true;
                    if (!cont) break;
                }
                if (depth == 0 && x.Is("VALUES")) sawSelectOrValues = true;
                cur.Add(x); p++;
            }
            return new SimpleStmt { T = cur };
        }
    }

    public static class Sql
    {
        public static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }
        public static string Lit(string s) { return "'" + s.Replace("'", "''") + "'"; }

        public static string Render(IList<Tok> toks)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < toks.Count; i++)
            {
                var x = toks[i];
                if (i > 0) sb.Append(' ');
                switch (x.Kind)
                {
                    case TokKind.Quoted: sb.Append(Quote(x.Text)); break;
                    case TokKind.Str: sb.Append(Lit(x.Text)); break;
                    case TokKind.Var: sb.Append(x.Text.ToLowerInvariant()); break;
                    default: sb.Append(x.Text); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>Index of the matching ')' for the '(' at i.</summary>
        public static int Close(IList<Tok> t, int i)
        {
            int d = 0;
            for (int j = i; j < t.Count; j++)
            {
                if (t[j].IsP("(")) d++;
                else if (t[j].IsP(")")) { d--; if (d == 0) return j; }
            }
            throw new TsqlException(102, 15, "Incorrect syntax near '('.");
        }

        /// <summary>Splits t[from..to) on commas at depth 0.</summary>
        public static List<List<Tok>> SplitCommas(IList<Tok> t, int from, int to)
        {
            var r = new List<List<Tok>>();
            var cur = new List<Tok>();
            int d = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].IsP("(")) d++;
                else if (t[i].IsP(")")) d--;
                if (d == 0 && t[i].IsP(",")) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t[i]);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }

        /// <summary>Index of the first word w at depth 0 in t[from..], or -1.</summary>
        public static int Find(IList<Tok> t, string w, int from = 0)
        {
            int d = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (t[i].IsP("(")) d++;
                else if (t[i].IsP(")")) d--;
                else if (d == 0 && t[i].Is(w)) return i;
            }
            return -1;
        }

        /// <summary>Reads a possibly qualified name (db.schema.name) at i; returns the last part, dropping dbo.</summary>
        public static string Name(IList<Tok> t, ref int i)
        {
            if (i >= t.Count || !t[i].IsName) throw new TsqlException(102, 15, "Incorrect syntax near '" + (i < t.Count ? t[i].Text : "") + "'.");
            string name = t[i].Text;
            i++;
            // Every qualifier is dropped, database included, so db.dbo.t and t name the same table
            // here, while SQL Server resolves a three-part name in the named database.
            while (i + 1 < t.Count && t[i].IsP(".") && t[i + 1].IsName) { name = t[i + 1].Text; i += 2; }
            return name;
        }

        public static string Unquote(string s)
        {
            s = s.Trim();
            if (s.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) s = s.Substring(4);
            if (s.StartsWith("[") && s.EndsWith("]")) s = s.Substring(1, s.Length - 2);
            return s.Trim();
        }
    }
}
