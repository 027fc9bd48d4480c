// SQL Server stand-in: one client connection's state (database, transaction, batch variables) and the
// execution of a batch: control flow, variables, DDL, database files, and queries/DML run on SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Session
    {
        public string Database;
        readonly string loginDb;
        readonly string user;
        SqliteConnection conn;
        int tranCount;
        public bool FmtOnly;
        object lastIdentity = DBNull.Value;
        long lastRowCount;
        Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, ColType> varTypes = new Dictionary<string, ColType>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, object> pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        List<StmtResult> results;

        class ReturnSignal : Exception { }

        public Session(string db, string user)
        {
            Database = Databases.CanonicalName(db);
            loginDb = Database;
            this.user = user;
            Open();
        }

        void Open()
        {
            conn = Databases.OpenFile(Databases.FilePath(Database));
            conn.CreateFunction("ts_len", (string s) => s == null ? (long?)null : s.TrimEnd(' ').Length);
            conn.CreateFunction("ts_charindex", (string a, string b) => a == null || b == null ? (long?)null : b.IndexOf(a, StringComparison.OrdinalIgnoreCase) + 1);
            conn.CreateFunction("ts_charindex", (string a, string b, long st) => a == null || b == null ? (long?)null :
                (st > b.Length ? 0 : b.IndexOf(a, (int)Math.Max(st - 1, 0), StringComparison.OrdinalIgnoreCase) + 1));
            conn.CreateFunction("ts_left", (string s, long n) => s == null ? null : s.Substring(0, (int)Math.Min(Math.Max(n, 0), s.Length)));
            conn.CreateFunction("ts_right", (string s, long n) => s == null ? null : s.Substring(s.Length - (int)Math.Min(Math.Max(n, 0), s.Length)));
            conn.CreateFunction("ts_date", (object d) => d == null || d is DBNull ? null : Values.FormatDate(Values.ToDate(d)));
            // The style argument is ignored, so this form converts just as the one-argument form
            // does. SQL Server's CONVERT uses the style to read a string in a given date format.
            conn.CreateFunction("ts_date", (object d, long stile) => d == null || d is DBNull ? null : Values.FormatDate(Values.ToDate(d)));
            conn.CreateFunction("ts_varchar", (object v, long n) => Values.ToVarchar(v, n, null));
            conn.CreateFunction("ts_varchar", (object v, long n, long stile) => Values.ToVarchar(v, n, stile));
            conn.CreateFunction("getdate", () => Values.FormatDate(DateTime.Now));
            conn.CreateFunction("getutcdate", () => Values.FormatDate(DateTime.UtcNow));
            conn.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            // SCHEMA_NAME() always gives dbo here, and with an id only 1 maps to dbo. SQL Server
            // looks schemas up in the database and, with no argument, gives the caller's default
            // schema.
            conn.CreateFunction("schema_name", () => "dbo");
            conn.CreateFunction("schema_name", (long? id) => id == 1 ? "dbo" : null);
            conn.CreateFunction("db_name", () => Database);
            // USER_NAME() is fixed at dbo here, while SQL Server returns the database user the
            // login maps to.
            conn.CreateFunction("user_name", () => "dbo");
            conn.CreateFunction("suser_sname", () => user);
            conn.CreateFunction("year", (object d) => d == null || d is DBNull ? (long?)null : Values.ToDate(d).Year);
            conn.CreateFunction("month", (object d) => d == null || d is DBNull ? (long?)null : Values.ToDate(d).Month);
            conn.CreateFunction("day", (object d) => d == null || d is DBNull ? (long?)null : Values.ToDate(d).Day);
            conn.CreateFunction("object_id", (string n) =>
            {
                using (var cmd = Command("SELECT id FROM __ts_schema WHERE name = @n"))
                {
                    cmd.Parameters.AddWithValue("@n", Sql.Unquote(n ?? ""));
                    var o = cmd.ExecuteScalar();
                    return o == null ? (long?)null : Convert.ToInt64(o);
                }
            });
        }

        public void Close()
        {
            try { if (tranCount > 0) Exec("ROLLBACK"); } catch (SqliteException) { }
            conn.Dispose();
        }

        /// <summary>RESETCONNECTION: roll back, back to the login database, forget variables and SET options.</summary>
        public void Reset()
        {
            if (tranCount > 0) { try { Exec("ROLLBACK"); } catch (SqliteException) { } tranCount = 0; }
            if (!string.Equals(Database, loginDb, StringComparison.OrdinalIgnoreCase)) { conn.Dispose(); Database = loginDb; Open(); }
            vars.Clear(); varTypes.Clear();
            FmtOnly = false;
            lastIdentity = DBNull.Value;
        }

        static readonly bool debug = Environment.GetEnvironmentVariable("SQLSTANDIN_DEBUG") == "1";

        public SqliteCommand Command(string sql)
        {
            if (debug) Console.Error.WriteLine("sqlite> " + sql);
            var c = conn.CreateCommand();
            c.CommandText = sql;
            return c;
        }

        public void Exec(string sql, params (string, object)[] ps)
        {
            using (var c = Command(sql))
            {
                foreach (var (n, v) in ps) c.Parameters.AddWithValue(n, v ?? DBNull.Value);
                c.ExecuteNonQuery();
            }
        }

        // ------------------------------------------------------------------ transactions

        public void BeginTransaction()
        {
            if (tranCount == 0) Exec("BEGIN");
            tranCount++;
        }

        public void Commit()
        {
            if (tranCount == 0) throw new TsqlException(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount--;
            if (tranCount == 0) Exec("COMMIT");
        }

        public void Rollback()
        {
            if (tranCount == 0) throw new TsqlException(3903, 16, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            Exec("ROLLBACK");
            tranCount = 0;
        }

        // ------------------------------------------------------------------ batches

        public void ExecuteBatch(string sql, Dictionary<string, object> parameters, List<StmtResult> output)
        {
            results = output;
            vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            varTypes = new Dictionary<string, ColType>(StringComparer.OrdinalIgnoreCase);
            pars = parameters ?? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            try
            {
                var stmts = Parser.Parse(Lexer.Lex(sql));
                foreach (var s in stmts) Run(s);
            }
            catch (ReturnSignal) { }
            catch (SqliteException ex) { if (debug) Console.Error.WriteLine("sqlite error: " + ex.Message); throw Map(ex); }
        }

        void Run(Stmt s)
        {
            switch (s)
            {
                case BlockStmt b: foreach (var x in b.Body) Run(x); break;
                case IfStmt i:
                    if (Condition(i.Cond)) Run(i.Then);
                    else if (i.Else != null) Run(i.Else);
                    break;
                case WhileStmt w:
                    for (int n = 0; Condition(w.Cond); n++)
                    {
                        // SQL Server puts no cap on WHILE iterations. Here a loop whose body has
                        // run more than a million times is stopped with error 50000.
                        if (n > 1000000) throw new TsqlException(50000, 16, "WHILE loop did not end.");
                        Run(w.Body);
                    }
                    break;
                case SimpleStmt st:
                    if (st.T.Count > 0) RunSimple(st.T);
                    break;
            }
        }

        bool Condition(List<Tok> cond)
        {
            var t = new List<Tok> { W("CASE"), W("WHEN") };
            t.AddRange(cond);
            t.AddRange(new[] { W("THEN"), new Tok(TokKind.Num, "1"), W("ELSE"), new Tok(TokKind.Num, "0"), W("END") });
            return Values.ToLong(Scalar(t)) == 1;
        }

        static Tok W(string w) { return new Tok(TokKind.Word, w); }

        object Scalar(List<Tok> expr)
        {
            var t = new List<Tok> { W("SELECT") };
            t.AddRange(expr);
            string sql = Translator.Statement(t, this);
            using (var cmd = Command(sql))
            {
                Bind(cmd, sql);
                var o = cmd.ExecuteScalar();
                return o ?? DBNull.Value;
            }
        }

        /// <summary>Runs one statement inside a savepoint, so a failing statement leaves no partial change.</summary>
        void Atomic(Action a)
        {
            Exec("SAVEPOINT ts_stmt");
            try { a(); }
            catch
            {
                try { Exec("ROLLBACK TO ts_stmt"); Exec("RELEASE ts_stmt"); } catch (SqliteException) { }
                throw;
            }
            Exec("RELEASE ts_stmt");
        }

        void RunSimple(List<Tok> t)
        {
            string k = t[0].Kind == TokKind.Word ? t[0].Upper : "";
            string k2 = t.Count > 1 && t[1].Kind == TokKind.Word ? t[1].Upper : "";
            switch (k)
            {
                case "SELECT":
                    if (t.Count > 2 && t[1].Kind == TokKind.Var && (t[2].IsP("=") || t[2].IsP("+=")))
                        AssignSelect(t);
                    else
                        Query(t);
                    return;
                case "WITH":
                    {
                        // the verb after the CTE list
                        int d = 0; string verb = "SELECT";
                        for (int i = 1; i < t.Count; i++)
                        {
                            if (t[i].IsP("(")) d++;
                            else if (t[i].IsP(")")) d--;
                            else if (d == 0 && (t[i].Is("SELECT") || t[i].Is("INSERT") || t[i].Is("UPDATE") || t[i].Is("DELETE"))) { verb = t[i].Upper; break; }
                        }
                        if (verb == "SELECT") Query(t); else Atomic(() => Dml(t, verb));
                        return;
                    }
                case "INSERT": case "UPDATE": case "DELETE":
                    Atomic(() => Dml(t, k));
                    return;
                case "DECLARE": Declare(t); return;
                case "SET": Set(t); return;
                case "CREATE":
                    if (k2 == "TABLE") { Atomic(() => Schema.CreateTable(this, t)); Done(); return; }
                    if (k2 == "DATABASE") { Databases.Create(Sql.Unquote(t[2].Text)); Done(); return; }
                    if (k2 == "INDEX" || k2 == "UNIQUE" || k2 == "CLUSTERED" || k2 == "NONCLUSTERED") { Atomic(() => Schema.CreateIndex(this, t)); Done(); return; }
                    if (k2 == "VIEW")
                    {
                        int i = 2; Sql.Name(t, ref i);
                        if (i < t.Count && t[i].IsP("(")) throw new TsqlException(102, 15, "View column lists are not supported by the stand-in.");
                        if (!t[i].Is("AS")) throw new TsqlException(102, 15, "Incorrect syntax near '" + t[i].Text + "'.");
                        string sel = Translator.Statement(t.Skip(i + 1).ToList(), this);
                        Atomic(() => Schema.CreateView(this, t, sel)); Done(); return;
                    }
                    break;
                case "ALTER":
                    if (k2 == "TABLE") { Atomic(() => Schema.AlterTable(this, t)); Done(); return; }
                    if (k2 == "DATABASE") { AlterDatabase(t); Done(); return; }
                    break;
                case "DROP":
                    if (k2 == "TABLE" || k2 == "VIEW")
                    {
                        int i = 2;
                        bool ifExists = false;
                        if (t[i].Is("IF") && t[i + 1].Is("EXISTS")) { ifExists = true; i += 2; }
                        foreach (var part in Sql.SplitCommas(t, i, t.Count))
                        {
                            int j = 0;
                            string name = Sql.Name(part, ref j);
                            if (ifExists && !Schema.ObjectExists(this, name)) continue;
                            Atomic(() => { if (k2 == "TABLE") Schema.Drop(this, name); else Schema.DropView(this, name); });
                        }
                        Done(); return;
                    }
                    if (k2 == "DATABASE")
                    {
                        string name = Sql.Unquote(t[2].Text);
                        if (string.Equals(name, Database, StringComparison.OrdinalIgnoreCase))
                            throw new TsqlException(3702, 16, "Cannot drop database \"" + name + "\" because it is currently in use.");
                        Databases.Drop(name); Done(); return;
                    }
                    if (k2 == "INDEX") { Atomic(() => Schema.DropIndex(this, t)); Done(); return; }
                    break;
                case "EXEC": case "EXECUTE": Exec(t); return;
                case "USE":
                    {
                        string name = t[1].Text;
                        if (!Databases.Exists(name)) throw new TsqlException(911, 16, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
                        if (tranCount > 0) throw new TsqlException(3906, 16, "The stand-in cannot change database inside a transaction.");
                        conn.Dispose();
                        Database = Databases.CanonicalName(name);
                        Open();
                        return;
                    }
                case "BACKUP":
                    {
                        // BACKUP DATABASE [x] TO DISK = 'path' [WITH …]
                        if (k2 != "DATABASE") break;
                        int i = 2; string db = Sql.Name(t, ref i);
                        int disk = Sql.Find(t, "DISK", i);
                        if (disk < 0 || t[disk + 2].Kind != TokKind.Str) break;
                        // Nothing after the path is read, so any WITH options of BACKUP have no
                        // effect here.
                        Databases.Backup(db, t[disk + 2].Text);
                        Done(); return;
                    }
                case "RESTORE":
                    {
                        // RESTORE DATABASE [x] FROM DISK = 'path' [WITH MOVE …, REPLACE]
                        if (k2 != "DATABASE") break;
                        int i = 2; string db = Sql.Name(t, ref i);
                        int disk = Sql.Find(t, "DISK", i);
                        if (disk < 0 || t[disk + 2].Kind != TokKind.Str) break;
                        if (string.Equals(db, Database, StringComparison.OrdinalIgnoreCase))
                            throw new TsqlException(3101, 16, "Exclusive access could not be obtained because the database is in use.");
                        bool replace = t.Skip(disk).Any(x => x.Is("REPLACE"));
                        // Of the WITH options, only REPLACE is looked for, anywhere after DISK.
                        // MOVE clauses are not passed on, so restored files cannot be relocated as
                        // SQL Server allows.
                        Databases.Restore(db, t[disk + 2].Text, replace);
                        Done(); return;
                    }
                case "TRUNCATE":
                    if (k2 == "TABLE")
                    {
                        var d = new List<Tok> { W("DELETE"), W("FROM") };
                        d.AddRange(t.Skip(2));
                        Atomic(() => { using (var cmd = Command(Translator.Statement(d, this))) cmd.ExecuteNonQuery(); });
                        Done(); return;
                    }
                    break;
                case "BEGIN":
                    if (k2 == "TRAN" || k2 == "TRANSACTION") { BeginTransaction(); return; }
                    break;
                case "COMMIT": Commit(); return;
                case "ROLLBACK": Rollback(); return;
                case "DBCC":
                    if (k2 == "SHRINKFILE") { ShrinkFile(t); return; }
                    break;
                // PRINT is accepted but sends nothing, whereas SQL Server returns the text to the
                // client as an informational message.
                case "PRINT": return;
                case "RETURN": throw new ReturnSignal();
            }
            throw new TsqlException(102, 15, "Incorrect syntax near '" + t[0].Text + (t.Count > 1 ? " " + t[1].Text : "") + "'.");
        }

        void Done() { results.Add(new StmtResult()); }

        void AlterDatabase(List<Tok> t)
        {
            // ALTER DATABASE [x] SET RECOVERY SIMPLE|FULL|BULK_LOGGED [WITH NO_WAIT]
            int i = 2; string db = Sql.Name(t, ref i);
            if (!Databases.Exists(db)) throw new TsqlException(5011, 14, "User does not have permission to alter database '" + db + "', the database does not exist, or the database is not in a state that allows access checks.");
            if (i + 2 < t.Count && t[i].Is("SET") && t[i + 1].Is("RECOVERY"))
            {
                string mode = t[i + 2].Upper;
                if (mode != "SIMPLE" && mode != "FULL" && mode != "BULK_LOGGED") throw new TsqlException(102, 15, "Incorrect syntax near '" + t[i + 2].Text + "'.");
                Databases.SetMeta(db, "recovery", mode);
                return;
            }
            throw new TsqlException(102, 15, "Incorrect syntax near '" + (i < t.Count ? t[i].Text : db) + "'.");
        }

        void ShrinkFile(List<Tok> t)
        {
            // DBCC SHRINKFILE (file_id | file_name [, target_size] [, TRUNCATEONLY | NOTRUNCATE]): the log (file 2, sys.database_files)
            // is the WAL file, truncated by a checkpoint; answers the server's result set for the file
            if (t.Count < 4 || !t[2].IsP("(")) throw new TsqlException(102, 15, "Incorrect syntax near 'SHRINKFILE'.");
            string file = t[3].Text;
            if (file == "1" || string.Equals(file, Database, StringComparison.OrdinalIgnoreCase))
                throw new TsqlException(102, 15, "DBCC SHRINKFILE of the data file is not supported by the stand-in.");
            if (file != "2" && !string.Equals(file, Database + "_log", StringComparison.OrdinalIgnoreCase))
                throw new TsqlException(8985, 16, "Could not locate file '" + file + "' for database '" + Database + "' in sys.database_files. The file either does not exist, or was dropped.");
            using (var cmd = Command("PRAGMA wal_checkpoint(TRUNCATE)")) cmd.ExecuteNonQuery();
            string wal = Databases.FilePath(Database) + "-wal";
            long pages = System.IO.File.Exists(wal) ? new System.IO.FileInfo(wal).Length / 8192 : 0;
            var rs = new ResultSet();
            foreach (var c in new[] { "DbId", "FileId", "CurrentSize", "MinimumSize", "UsedPages", "EstimatedPages" }) { rs.Names.Add(c); rs.Types.Add(ColType.Parse("int")); }
            long dbId = Databases.List().FindIndex(n => string.Equals(n, Database, StringComparison.OrdinalIgnoreCase)) + 1;
            rs.Rows.Add(new object[] { dbId, 2L, pages, 0L, pages, pages });
            results.Add(new StmtResult { Rows = rs });
        }

        // ------------------------------------------------------------------ variables

        void Declare(List<Tok> t)
        {
            foreach (var part in Sql.SplitCommas(t, 1, t.Count))
            {
                if (part.Count < 2 || part[0].Kind != TokKind.Var) throw new TsqlException(102, 15, "Incorrect syntax near 'DECLARE'.");
                string name = part[0].Text;
                int i = 1;
                if (part[i].Is("AS")) i++;
                if (part[i].Is("CURSOR") || part[i].Is("TABLE")) throw new TsqlException(102, 15, "DECLARE " + part[i].Text + " is not supported by the stand-in.");
                int eq = part.FindIndex(x => x.IsP("="));
                var typeToks = part.Skip(i).Take((eq < 0 ? part.Count : eq) - i).ToList();
                var ty = ColType.Parse(string.Join("", typeToks.Select(x => x.Text)).Replace("(max)", "(max)"));
                if (ty == null) throw new TsqlException(2715, 16, "Column, parameter, or variable #1: Cannot find data type " + string.Join("", typeToks.Select(x => x.Text)) + ".");
                if (vars.ContainsKey(name)) throw new TsqlException(134, 15, "The variable name '" + name + "' has already been declared. Variable names must be unique within a query batch or stored procedure.");
                varTypes[name] = ty;
                vars[name] = eq < 0 ? DBNull.Value : Values.Coerce(Scalar(part.Skip(eq + 1).ToList()), ty);
            }
        }

        void Assign(string name, object v)
        {
            if (!varTypes.TryGetValue(name, out var ty)) throw new TsqlException(137, 15, "Must declare the scalar variable \"" + name + "\".");
            vars[name] = Values.Coerce(v, ty);
        }

        void Set(List<Tok> t)
        {
            if (t.Count > 2 && t[1].Kind == TokKind.Var)
            {
                if (t[2].IsP("=")) { Assign(t[1].Text, Scalar(t.Skip(3).ToList())); return; }
                if (t[2].IsP("+="))
                {
                    var e = new List<Tok> { t[1], new Tok(TokKind.Punct, "+"), new Tok(TokKind.Punct, "(") };
                    e.AddRange(t.Skip(3)); e.Add(new Tok(TokKind.Punct, ")"));
                    if (varTypes.TryGetValue(t[1].Text, out var ty) && ty.IsString) e[1] = new Tok(TokKind.Punct, "||");
                    Assign(t[1].Text, Scalar(e));
                    return;
                }
                throw new TsqlException(102, 15, "Incorrect syntax near '" + t[2].Text + "'.");
            }
            if (t.Count > 2 && t[1].Is("FMTONLY")) { FmtOnly = t[2].Is("ON"); return; }
            // session options (NOCOUNT, ANSI_*, DATEFORMAT, IDENTITY_INSERT, TRANSACTION ISOLATION LEVEL…) do not change how the stand-in runs
            if (t.Count > 1 && t[1].Kind == TokKind.Word) return;
            throw new TsqlException(102, 15, "Incorrect syntax near 'SET'.");
        }

        void AssignSelect(List<Tok> t)
        {
            int end = Sql.Find(t, "FROM", 1);
            int endAlt = new[] { "WHERE", "ORDER", "GROUP" }.Select(w => Sql.Find(t, w, 1)).Where(x => x > 0).DefaultIfEmpty(-1).Min();
            if (end < 0) end = endAlt >= 0 ? endAlt : t.Count;
            var items = Sql.SplitCommas(t, 1, end);
            var q = new List<Tok> { W("SELECT") };
            var names = new List<string>();
            foreach (var it in items)
            {
                if (it.Count < 3 || it[0].Kind != TokKind.Var || !it[1].IsP("="))
                    throw new TsqlException(141, 15, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                if (names.Count > 0) q.Add(new Tok(TokKind.Punct, ","));
                names.Add(it[0].Text);
                q.AddRange(it.Skip(2));
            }
            q.AddRange(t.Skip(end));
            string sql = Translator.Statement(q, this);
            using (var cmd = Command(sql))
            {
                Bind(cmd, sql);
                using (var rd = cmd.ExecuteReader())
                {
                    long n = 0;
                    while (rd.Read())
                    {
                        n++;
                        for (int i = 0; i < names.Count; i++) Assign(names[i], rd.GetValue(i));
                    }
                    lastRowCount = n;
                }
            }
        }

        // ------------------------------------------------------------------ EXEC

        void Exec(List<Tok> t)
        {
            int i = 1;
            // SQL Server accepts the EXEC @status = procedure form to capture a return code. Here
            // it is refused with error 2812 and an empty procedure name.
            if (t[i].Kind == TokKind.Var && t.Count > 2 && t[i + 1].IsP("=")) throw new TsqlException(2812, 16, "Could not find stored procedure ''.");
            if (!t[i].IsName)
            {
                if (t[i].IsP("(")) throw new TsqlException(102, 15, "EXEC (string) is not supported by the stand-in.");
                throw new TsqlException(102, 15, "Incorrect syntax near '" + t[i].Text + "'.");
            }
            string proc = Sql.Name(t, ref i);
            var args = Sql.SplitCommas(t, i, t.Count);
            if (proc.Equals("sp_rename", StringComparison.OrdinalIgnoreCase))
            {
                var vals = args.Select(a => a.Count > 2 && a[0].Kind == TokKind.Var && a[1].IsP("=") ? a.Skip(2).ToList() : a)
                               .Select(a => Values.ToText(ArgValue(a))).ToList();
                if (vals.Count < 2) throw new TsqlException(201, 16, "Procedure or function 'sp_rename' expects parameter '@newname', which was not supplied.");
                Atomic(() => Schema.Rename(this, vals[0], vals[1], vals.Count > 2 ? vals[2] : null));
                return;
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                if (args.Count == 0) throw new TsqlException(201, 16, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
                string stmt = Values.ToText(ArgValue(args[0]));
                var decl = new Dictionary<string, (ColType type, bool output)>(StringComparer.OrdinalIgnoreCase);
                if (args.Count > 1)
                {
                    string d = Values.ToText(ArgValue(args[1]));
                    foreach (var part in Sql.SplitCommas(Lexer.Lex(d), 0, Lexer.Lex(d).Count))
                    {
                        bool output = part.Any(x => x.Is("OUTPUT") || x.Is("OUT"));
                        var typeToks = part.Skip(1).Where(x => !x.Is("OUTPUT") && !x.Is("OUT") && !x.Is("AS")).ToList();
                        decl[part[0].Text] = (ColType.Parse(string.Join("", typeToks.Select(x => x.Text))), output);
                    }
                }
                var inner = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                var innerTypes = new Dictionary<string, ColType>(StringComparer.OrdinalIgnoreCase);
                var outs = new List<(string inner, string outer)>();
                var declNames = decl.Keys.ToList();
                for (int a = 2; a < args.Count; a++)
                {
                    var arg = args[a];
                    string pname;
                    List<Tok> valToks;
                    if (arg.Count > 2 && arg[0].Kind == TokKind.Var && arg[1].IsP("=")) { pname = arg[0].Text; valToks = arg.Skip(2).ToList(); }
                    else { pname = declNames[a - 2]; valToks = arg; }
                    bool isOut = valToks.Count > 1 && (valToks[valToks.Count - 1].Is("OUTPUT") || valToks[valToks.Count - 1].Is("OUT"));
                    if (isOut) { valToks = valToks.Take(valToks.Count - 1).ToList(); outs.Add((pname, valToks[0].Text)); }
                    var ty = decl.TryGetValue(pname, out var dd) ? dd.type : null;
                    inner[pname] = Values.Coerce(ArgValue(valToks), ty);
                    innerTypes[pname] = ty;
                }
                foreach (var kv in decl) if (!inner.ContainsKey(kv.Key)) { inner[kv.Key] = DBNull.Value; innerTypes[kv.Key] = kv.Value.type; }
                var saveVars = vars; var saveTypes = varTypes; var savePars = pars;
                vars = inner; varTypes = innerTypes; pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    foreach (var s in Parser.Parse(Lexer.Lex(stmt))) Run(s);
                }
                catch (ReturnSignal) { }
                finally
                {
                    var done = vars;
                    vars = saveVars; varTypes = saveTypes; pars = savePars;
                    foreach (var (iv, ov) in outs) Assign(ov, done[iv]);
                }
                return;
            }
            // Only sp_rename and sp_executesql are handled. Any other name, system procedures
            // included, fails with 2812, even where SQL Server would run it.
            throw new TsqlException(2812, 16, "Could not find stored procedure '" + proc + "'.");
        }

        object ArgValue(List<Tok> a)
        {
            if (a.Count == 1 && a[0].Kind == TokKind.Str) return a[0].Text;
            return Scalar(a);
        }

        // ------------------------------------------------------------------ queries and DML

        /// <summary>Binds every @name the SQLite text uses: batch variables, RPC parameters, and the @@ values.</summary>
        void Bind(SqliteCommand cmd, string sql)
        {
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    int j = i + 1;
                    while (j < sql.Length) { if (sql[j] == c) { if (j + 1 < sql.Length && sql[j + 1] == c) { j += 2; continue; } break; } j++; }
                    i = j;
                    continue;
                }
                if (c != '@') continue;
                int st = i;
                i++;
                while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$' || sql[i] == '@')) i++;
                string name = sql.Substring(st, i - st);
                i--;
                if (!seen.Add(name)) continue;
                object v;
                switch (name.ToLowerInvariant())
                {
                    case "@__identity": v = lastIdentity; break;
                    case "@__rowcount": v = lastRowCount; break;
                    case "@__trancount": v = (long)tranCount; break;
                    // @@SPID is the same fixed 51 for every session, while SQL Server gives each
                    // connection its own id.
                    case "@__spid": v = 51L; break;
                    default:
                        if (!vars.TryGetValue(name, out v) && !pars.TryGetValue(name, out v))
                            throw new TsqlException(137, 15, "Must declare the scalar variable \"" + name + "\".");
                        break;
                }
                cmd.Parameters.AddWithValue(name, v ?? DBNull.Value);
            }
        }

        void Query(List<Tok> t)
        {
            string sql = Translator.Statement(t, this);
            var rs = new ResultSet();
            using (var cmd = Command(sql))
            {
                Bind(cmd, sql);
                using (var rd = cmd.ExecuteReader())
                {
                    int n = rd.FieldCount;
                    var decl = new string[n];
                    for (int i = 0; i < n; i++)
                    {
                        string name = rd.GetName(i);
                        // an expression without alias has no column name in SQL Server
                        if (name.Length > 0 && (name.IndexOfAny(new[] { '(', '\'', '+', '*', '|', '=' }) >= 0 || char.IsDigit(name[0]) || name[0] == '@' || name[0] == '-')) name = "";
                        rs.Names.Add(name);
                    }
                    DeclaredTypes(sql, decl);
                    while (rd.Read())
                    {
                        var row = new object[n];
                        for (int i = 0; i < n; i++) row[i] = rd.GetValue(i);
                        rs.Rows.Add(row);
                    }
                    for (int i = 0; i < n; i++)
                    {
                        string d = decl[i];
                        bool inferred = d == null || d == "INTEGER" || d == "REAL" || d == "TEXT" || d == "BLOB";
                        ColType ty = inferred ? null : ColType.Parse(d);
                        rs.Types.Add(ty ?? Infer(rs.Rows, i));
                    }
                }
            }
            lastRowCount = rs.Rows.Count;
            // Under FMTONLY the query still runs here and only its rows are dropped. Dml does not
            // check the flag at all, so INSERT, UPDATE and DELETE change data. SQL Server returns
            // metadata only and does not run the statements.
            if (FmtOnly) rs.Rows.Clear();
            results.Add(new StmtResult { Rows = rs, CurCmd = 0xC1 });
        }

        /// <summary>Full declared column types of a query (the reader's GetDataTypeName drops "(n)").</summary>
        void DeclaredTypes(string sql, string[] decl)
        {
            int rc = SQLitePCL.raw.sqlite3_prepare_v2(conn.Handle, sql, out SQLitePCL.sqlite3_stmt stmt);
            if (rc != 0) return;
            using (stmt)
            {
                int n = Math.Min(decl.Length, SQLitePCL.raw.sqlite3_column_count(stmt));
                for (int i = 0; i < n; i++) decl[i] = SQLitePCL.raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
            }
        }

        static ColType Infer(List<object[]> rows, int i)
        {
            bool anyString = false, anyDouble = false, anyLong = false, anyBlob = false, big = false;
            int maxLen = 0;
            foreach (var r in rows)
            {
                switch (r[i])
                {
                    case string s: anyString = true; maxLen = Math.Max(maxLen, s.Length); break;
                    case double _: anyDouble = true; break;
                    case long l: anyLong = true; if (l > int.MaxValue || l < int.MinValue) big = true; break;
                    case byte[] _: anyBlob = true; break;
                }
            }
            if (anyBlob) return ColType.Of("varbinary", -1);
            // Columns without a declared type get a type guessed from the returned values. A
            // string column is nvarchar(4000) unless some value is longer than 4000 characters,
            // and a result with no rows reports int. SQL Server types an expression from its
            // operands, whether or not any rows come back.
            if (anyString) return ColType.Of("nvarchar", maxLen > 4000 ? -1 : 4000);
            if (anyDouble) return ColType.Of("float");
            if (anyLong) return ColType.Of(big ? "bigint" : "int");
            return ColType.Of("int");
        }

        void Dml(List<Tok> t, string verb)
        {
            string sql = Translator.Statement(t, this);
            int n;
            using (var cmd = Command(sql))
            {
                Bind(cmd, sql);
                n = cmd.ExecuteNonQuery();
            }
            if (verb == "INSERT" && n > 0)
            {
                int into = Sql.Find(t, "INTO");
                int i = into >= 0 ? into + 1 : 1;
                string table = Sql.Name(t, ref i);
                var def = Schema.Get(this, table);
                var idc = def?.Columns.FirstOrDefault(c => c.Identity);
                if (idc != null)
                {
                    using (var cmd = Command("SELECT " + Sql.Quote(idc.Name) + " FROM " + Sql.Quote(def.Name) + " WHERE rowid = last_insert_rowid()"))
                        lastIdentity = cmd.ExecuteScalar() ?? DBNull.Value;
                }
            }
            lastRowCount = n;
            results.Add(new StmtResult { CurCmd = verb == "INSERT" ? (ushort)0xC3 : verb == "DELETE" ? (ushort)0xC4 : (ushort)0xC5, Count = n });
        }

        // ------------------------------------------------------------------ errors

        TsqlException Map(SqliteException ex)
        {
            string m = ex.Message;
            int q = m.IndexOf(": '");
            string inner = q >= 0 ? m.Substring(q + 3).TrimEnd('.').TrimEnd('\'') : m;
            Func<string, string, string> after = (s, p) => s.Substring(s.IndexOf(p) + p.Length).Trim();
            if (inner.StartsWith("no such table:"))
            {
                string n = after(inner, "no such table:");
                if (n.StartsWith("main.")) n = n.Substring(5);
                return new TsqlException(208, 16, "Invalid object name '" + n + "'.");
            }
            if (inner.StartsWith("no such column:"))
            {
                string n = after(inner, "no such column:");
                return new TsqlException(207, 16, "Invalid column name '" + n.Substring(n.LastIndexOf('.') + 1) + "'.");
            }
            if (inner.StartsWith("ambiguous column name:"))
                return new TsqlException(209, 16, "Ambiguous column name '" + after(inner, "ambiguous column name:") + "'.");
            if (inner.StartsWith("no such function:"))
                return new TsqlException(195, 15, "'" + after(inner, "no such function:") + "' is not a recognized built-in function name.");
            if (inner.StartsWith("UNIQUE constraint failed:"))
            {
                var cols = after(inner, "UNIQUE constraint failed:").Split(',').Select(x => x.Trim()).ToList();
                string table = cols[0].Substring(0, cols[0].IndexOf('.'));
                var colNames = cols.Select(x => x.Substring(x.IndexOf('.') + 1)).ToList();
                TableDef def = null;
                try { def = Schema.Get(this, table); } catch (SqliteException) { }
                var key = def?.Keys.FirstOrDefault(k => (k.Kind == "PRIMARY KEY" || k.Kind == "UNIQUE") && k.Columns.Count == colNames.Count &&
                                                         k.Columns.All(c => colNames.Contains(c, StringComparer.OrdinalIgnoreCase)));
                if (key != null)
                    return new TsqlException(2627, 14, "Violation of " + (key.Kind == "PRIMARY KEY" ? "PRIMARY KEY" : "UNIQUE KEY") + " constraint '" + key.Name +
                                                       "'. Cannot insert duplicate key in object 'dbo." + def.Name + "'.");
                var ix = def?.Indexes.FirstOrDefault(k => k.Columns.All(c => colNames.Contains(c, StringComparer.OrdinalIgnoreCase)));
                return new TsqlException(2601, 14, "Cannot insert duplicate key row in object 'dbo." + table + "' with unique index '" + (ix?.Name ?? "") + "'.");
            }
            if (inner.StartsWith("CHECK constraint failed:"))
            {
                string n = after(inner, "CHECK constraint failed:");
                if (n.StartsWith("__len_")) return new TsqlException(8152, 16, "String or binary data would be truncated.");
                return new TsqlException(547, 16, "The statement conflicted with the CHECK constraint \"" + n + "\".");
            }
            if (inner.StartsWith("NOT NULL constraint failed:"))
            {
                string tc = after(inner, "NOT NULL constraint failed:");
                int dot = tc.IndexOf('.');
                return new TsqlException(515, 16, "Cannot insert the value NULL into column '" + tc.Substring(dot + 1) + "', table '" + Database + ".dbo." + tc.Substring(0, dot) + "'; column does not allow nulls. INSERT fails.");
            }
            if (inner.StartsWith("FOREIGN KEY constraint failed"))
                return new TsqlException(547, 16, "The statement conflicted with a FOREIGN KEY constraint.");
            if (inner.Contains("syntax error") || inner.StartsWith("incomplete input"))
            {
                int n1 = inner.IndexOf("near \"");
                string near = n1 >= 0 ? inner.Substring(n1 + 6, Math.Max(0, inner.IndexOf('"', n1 + 6) - n1 - 6)) : "";
                return new TsqlException(102, 15, "Incorrect syntax near '" + near + "'.");
            }
            if (inner.Contains("already exists"))
                return new TsqlException(2714, 16, "There is already an object named '" + inner.Split(' ').Skip(1).FirstOrDefault() + "' in the database.");
            if (ex.SqliteErrorCode == 5 || ex.SqliteErrorCode == 6)
                return new TsqlException(1222, 16, "Lock request time out period exceeded.");
            return new TsqlException(50000, 16, inner);
        }
    }
}
