// SQL Server stand-in: the T-SQL table definitions kept beside each SQLite table (table __ts_schema),
// their rendering to SQLite DDL, and the CREATE/ALTER TABLE, sp_rename and index statements that change them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Keeps each user table's T-SQL definition as JSON in __ts_schema and turns CREATE/ALTER
    /// TABLE, sp_rename and index statements into SQLite DDL. Schema changes edit a cloned
    /// definition, and Rebuild then copies the rows into a freshly created table, renames it over
    /// the old one, recreates the identity triggers and indexes, and saves the definition. SQL
    /// Server alters the table in place instead.
    /// </summary>
    public class ColumnDef
    {
        public string Name { get; set; }
        public string Type { get; set; }          // T-SQL type, e.g. nvarchar(50)
        public bool Nullable { get; set; } = true;
        public bool Identity { get; set; }
        public long Seed { get; set; } = 1;
        public long Increment { get; set; } = 1;
        public string Default { get; set; }       // T-SQL default expression text (as written)
        public string DefaultName { get; set; }
    }

    public class KeyDef
    {
        public string Name { get; set; }
        public string Kind { get; set; }          // PRIMARY KEY, UNIQUE, FOREIGN KEY, CHECK
        public List<string> Columns { get; set; } = new List<string>();
        public string RefTable { get; set; }
        public List<string> RefColumns { get; set; } = new List<string>();
        public string Tail { get; set; }          // ON DELETE … / CHECK expression (T-SQL text)
    }

    public class IndexDef
    {
        public string Name { get; set; }
        public bool Unique { get; set; }
        public List<string> Columns { get; set; } = new List<string>();
    }

    public class TableDef
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public string Created { get; set; }
        public List<ColumnDef> Columns { get; set; } = new List<ColumnDef>();
        public List<KeyDef> Keys { get; set; } = new List<KeyDef>();
        public List<IndexDef> Indexes { get; set; } = new List<IndexDef>();

        public ColumnDef Col(string name)
        {
            return Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public static class Schema
    {
        public const string Init =
            "CREATE TABLE IF NOT EXISTS __ts_schema(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, id INTEGER, def TEXT);" +
            "CREATE TABLE IF NOT EXISTS __ts_ident(tbl TEXT PRIMARY KEY COLLATE NOCASE, v INTEGER);" +
            "CREATE TABLE IF NOT EXISTS __ts_meta(k TEXT PRIMARY KEY, v TEXT);";

        public static List<TableDef> All(Session s)
        {
            var r = new List<TableDef>();
            using (var cmd = s.Command("SELECT def FROM __ts_schema WHERE kind = 'U' ORDER BY id"))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read()) r.Add(JsonSerializer.Deserialize<TableDef>(rd.GetString(0)));
            return r;
        }

        public static List<(string name, int id, string def)> Views(Session s)
        {
            var r = new List<(string, int, string)>();
            using (var cmd = s.Command("SELECT name, id, def FROM __ts_schema WHERE kind = 'V' ORDER BY id"))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read()) r.Add((rd.GetString(0), rd.GetInt32(1), rd.GetString(2)));
            return r;
        }

        public static TableDef Get(Session s, string name)
        {
            using (var cmd = s.Command("SELECT def FROM __ts_schema WHERE kind = 'U' AND name = @n"))
            {
                cmd.Parameters.AddWithValue("@n", name);
                var o = cmd.ExecuteScalar();
                return o == null ? null : JsonSerializer.Deserialize<TableDef>((string)o);
            }
        }

        public static bool ObjectExists(Session s, string name)
        {
            using (var cmd = s.Command("SELECT count(*) FROM __ts_schema WHERE name = @n"))
            {
                cmd.Parameters.AddWithValue("@n", name);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        static int NextId(Session s)
        {
            using (var cmd = s.Command("SELECT ifnull(max(id), 0) FROM __ts_schema"))
            {
                int m = Convert.ToInt32(cmd.ExecuteScalar());
                // Object ids start at a fixed value and then go 16000 above the highest id in
                // __ts_schema, so tables and views share one sequence. SQL Server assigns
                // object_id itself, not by this rule.
                return m == 0 ? 1013578649 : m + 16000;
            }
        }

        static void Save(Session s, TableDef t, string oldName = null)
        {
            s.Exec("DELETE FROM __ts_schema WHERE name = @n", ("@n", oldName ?? t.Name));
            s.Exec("INSERT INTO __ts_schema(name, kind, id, def) VALUES (@n, 'U', @i, @d)", ("@n", t.Name), ("@i", t.Id), ("@d", JsonSerializer.Serialize(t)));
        }

        static string SqliteType(ColumnDef c)
        {
            var ct = ColType.Parse(c.Type);
            string ty = ct == null ? c.Type.ToLowerInvariant() : ct.ToString();
            ty = ty.Replace("(max)", "(-1)");
            return c.Identity ? ty + " identity" : ty;
        }

        /// <summary>SQLite DDL for a table definition, under the given name.</summary>
        public static string Render(TableDef t, string name)
        {
            var sb = new StringBuilder("CREATE TABLE " + Sql.Quote(name) + " (");
            var items = new List<string>();
            foreach (var c in t.Columns)
            {
                var ct = ColType.Parse(c.Type);
                string d = Sql.Quote(c.Name) + " " + SqliteType(c);
                if (!c.Nullable && !c.Identity) d += " NOT NULL";
                if (c.Default != null) d += " DEFAULT (" + Translator.Expression(c.Default) + ")";
                // Every string column gets SQLite's NOCASE collation, which folds only ASCII
                // letters, and any COLLATE clause in the T-SQL is skipped. SQL Server compares by
                // the column's collation, so case-insensitive matching of non-ASCII letters
                // differs from SQL Server.
                if (ct != null && ct.IsString) d += " COLLATE NOCASE";
                // A value longer than the declared size fails this SQLite CHECK constraint instead
                // of raising SQL Server's truncation error (8152). For example, seven characters
                // put into an nvarchar(5) column are rejected here as a CHECK failure.
                if (ct != null && ct.Length > 0 && (ct.IsString || ct.Name == "varbinary"))
                    d += " CONSTRAINT " + Sql.Quote("__len_" + c.Name) + " CHECK (length(" + Sql.Quote(c.Name) + ") <= " + ct.Length + ")";
                items.Add(d);
            }
            foreach (var k in t.Keys)
            {
                string cols = string.Join(", ", k.Columns.Select(Sql.Quote));
                switch (k.Kind)
                {
                    case "PRIMARY KEY":
                    case "UNIQUE":
                        items.Add("CONSTRAINT " + Sql.Quote(k.Name) + " " + k.Kind + " (" + cols + ")");
                        break;
                    case "FOREIGN KEY":
                        items.Add("CONSTRAINT " + Sql.Quote(k.Name) + " FOREIGN KEY (" + cols + ") REFERENCES " + Sql.Quote(k.RefTable) +
                                  (k.RefColumns.Count > 0 ? " (" + string.Join(", ", k.RefColumns.Select(Sql.Quote)) + ")" : "") + (k.Tail != null ? " " + k.Tail : ""));
                        break;
                    case "CHECK":
                        items.Add("CONSTRAINT " + Sql.Quote(k.Name) + " CHECK (" + Translator.Expression(k.Tail) + ")");
                        break;
                }
            }
            sb.Append(string.Join(", ", items)).Append(")");
            return sb.ToString();
        }

        static void CreateExtras(Session s, TableDef t)
        {
            foreach (var c in t.Columns.Where(c => c.Identity))
            {
                string tq = Sql.Quote(t.Name), cq = Sql.Quote(c.Name);
                s.Exec("INSERT OR IGNORE INTO __ts_ident(tbl, v) VALUES (@t, @v)", ("@t", t.Name), ("@v", c.Seed - c.Increment));
                // The identity value is written by an AFTER INSERT trigger that updates the row
                // just inserted, so the row first exists with NULL in that column; the column has
                // no NOT NULL in the rendered DDL. SQL Server assigns the value as part of the
                // insert itself.
                s.Exec("CREATE TRIGGER " + Sql.Quote("__ident_" + t.Name) + " AFTER INSERT ON " + tq + " FOR EACH ROW WHEN NEW." + cq + " IS NULL BEGIN " +
                       "UPDATE __ts_ident SET v = v + " + c.Increment + " WHERE tbl = " + Sql.Lit(t.Name) + "; " +
                       "UPDATE " + tq + " SET " + cq + " = (SELECT v FROM __ts_ident WHERE tbl = " + Sql.Lit(t.Name) + ") WHERE rowid = NEW.rowid; END");
                s.Exec("CREATE TRIGGER " + Sql.Quote("__identset_" + t.Name) + " AFTER INSERT ON " + tq + " FOR EACH ROW WHEN NEW." + cq + " IS NOT NULL BEGIN " +
                       "UPDATE __ts_ident SET v = max(v, NEW." + cq + ") WHERE tbl = " + Sql.Lit(t.Name) + "; END");
            }
            foreach (var ix in t.Indexes)
                s.Exec("CREATE " + (ix.Unique ? "UNIQUE " : "") + "INDEX " + Sql.Quote(t.Name + "." + ix.Name) + " ON " + Sql.Quote(t.Name) +
                       " (" + string.Join(", ", ix.Columns.Select(Sql.Quote)) + ")");
        }

        public static void Create(Session s, TableDef t)
        {
            if (ObjectExists(s, t.Name) || SqliteObjectExists(s, t.Name))
                throw new TsqlException(2714, 16, "There is already an object named '" + t.Name + "' in the database.");
            t.Id = NextId(s);
            t.Created = Values.FormatDate(DateTime.Now);
            foreach (var k in t.Keys) k.Name = k.Name ?? AutoName(k.Kind == "PRIMARY KEY" ? "PK" : k.Kind == "UNIQUE" ? "UQ" : k.Kind == "CHECK" ? "CK" : "FK", t.Name);
            foreach (var c in t.Columns) if (c.Default != null && c.DefaultName == null) c.DefaultName = AutoName("DF", t.Name + "__" + c.Name);
            s.Exec(Render(t, t.Name));
            CreateExtras(s, t);
            Save(s, t);
        }

        static bool SqliteObjectExists(Session s, string name)
        {
            using (var cmd = s.Command("SELECT count(*) FROM sqlite_master WHERE name = @n COLLATE NOCASE"))
            {
                cmd.Parameters.AddWithValue("@n", name);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        static string AutoName(string prefix, string table)
        {
            string t = table.Length > 16 ? table.Substring(0, 16) : table;
            return prefix + "__" + t + "__" + Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant();
        }

        /// <summary>Rebuilds the SQLite table after a change of its definition, keeping the rows of the kept columns.</summary>
        public static void Rebuild(Session s, TableDef old, TableDef t)
        {
            string tmp = "__ts_rebuild_" + t.Id;
            s.Exec(Render(t, tmp));
            // Columns that the new definition adds are left out of the copy, so SQLite fills every
            // existing row with their DEFAULT, nullable columns included. SQL Server leaves an
            // added nullable column NULL on existing rows unless WITH VALUES is given.
            var common = t.Columns.Where(c => old.Col(c.Name) != null).Select(c => Sql.Quote(c.Name)).ToList();
            if (common.Count > 0)
            {
                string cols = string.Join(", ", common);
                s.Exec("INSERT INTO " + Sql.Quote(tmp) + " (" + cols + ") SELECT " + cols + " FROM " + Sql.Quote(old.Name));
            }
            s.Exec("DROP TABLE " + Sql.Quote(old.Name));
            s.Exec("ALTER TABLE " + Sql.Quote(tmp) + " RENAME TO " + Sql.Quote(t.Name));
            if (!string.Equals(old.Name, t.Name, StringComparison.OrdinalIgnoreCase) || t.Columns.Any(c => c.Identity))
            {
                long? seq = null;
                using (var cmd = s.Command("SELECT v FROM __ts_ident WHERE tbl = @t"))
                {
                    cmd.Parameters.AddWithValue("@t", old.Name);
                    var o = cmd.ExecuteScalar();
                    if (o != null) seq = Convert.ToInt64(o);
                }
                s.Exec("DELETE FROM __ts_ident WHERE tbl = @t", ("@t", old.Name));
                if (seq.HasValue) s.Exec("INSERT OR REPLACE INTO __ts_ident(tbl, v) VALUES (@t, @v)", ("@t", t.Name), ("@v", seq.Value));
            }
            CreateExtras(s, t);
            Save(s, t, old.Name);
        }

        public static void Drop(Session s, string name)
        {
            var t = Get(s, name);
            if (t == null)
            {
                if (SqliteObjectExists(s, name)) { s.Exec("DROP TABLE " + Sql.Quote(name)); return; }
                throw new TsqlException(3701, 11, "Cannot drop the table '" + name + "', because it does not exist or you do not have permission.");
            }
            s.Exec("DROP TABLE " + Sql.Quote(t.Name));
            s.Exec("DELETE FROM __ts_schema WHERE name = @n", ("@n", t.Name));
            s.Exec("DELETE FROM __ts_ident WHERE tbl = @n", ("@n", t.Name));
        }

        public static TableDef Clone(TableDef t) { return JsonSerializer.Deserialize<TableDef>(JsonSerializer.Serialize(t)); }

        // ---------------------------------------------------------------- DDL parsing

        static string TypeText(IList<Tok> t, ref int i)
        {
            string name = t[i].Text; i++;
            // two-word types
            if (name.Equals("double", StringComparison.OrdinalIgnoreCase) && i < t.Count && t[i].Is("precision")) { i++; name = "float"; }
            if (i < t.Count && t[i].IsP("("))
            {
                int j = Sql.Close(t, i);
                name += "(" + string.Join(",", t.Skip(i + 1).Take(j - i - 1).Where(x => !x.IsP(",")).Select(x => x.Text)) + ")";
                i = j + 1;
            }
            var ct = ColType.Parse(name);
            // This message always says #1, whereas SQL Server gives the position of the column
            // whose type it cannot find.
            if (ct == null) throw new TsqlException(2715, 16, "Column, parameter, or variable #1: Cannot find data type " + name + ".");
            return ct.ToString();
        }

        static List<string> ColumnList(IList<Tok> t, ref int i)
        {
            if (!t[i].IsP("(")) throw new TsqlException(102, 15, "Incorrect syntax near '" + t[i].Text + "'.");
            int j = Sql.Close(t, i);
            var cols = new List<string>();
            foreach (var part in Sql.SplitCommas(t, i + 1, j))
                if (part.Count > 0) cols.Add(part[0].Text);
            i = j + 1;
            return cols;
        }

        static void SkipOptions(IList<Tok> t, ref int i)
        {
            while (i < t.Count)
            {
                if (t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED") || t[i].Is("ASC") || t[i].Is("DESC")) { i++; continue; }
                if (t[i].Is("WITH") && i + 1 < t.Count && t[i + 1].IsP("(")) { i = Sql.Close(t, i + 1) + 1; continue; }
                if (t[i].Is("WITH") && i + 1 < t.Count && (t[i + 1].Is("CHECK") || t[i + 1].Is("NOCHECK"))) { i += 2; continue; }
                if (t[i].Is("ON") && i + 1 < t.Count && (t[i + 1].IsName || t[i + 1].Is("PRIMARY")) && !(t[i + 1].Is("DELETE") || t[i + 1].Is("UPDATE")))
                {
                    i += 2;
                    if (i < t.Count && t[i].IsP("(")) i = Sql.Close(t, i) + 1;
                    continue;
                }
                if (t[i].Is("TEXTIMAGE_ON") || t[i].Is("FILESTREAM_ON")) { i += 2; continue; }
                break;
            }
        }

        /// <summary>Table constraint starting at t[i] (after an optional CONSTRAINT name).</summary>
        static KeyDef Constraint(IList<Tok> t, ref int i, string name)
        {
            var k = new KeyDef { Name = name };
            if (t[i].Is("PRIMARY")) { k.Kind = "PRIMARY KEY"; i += 2; }
            else if (t[i].Is("UNIQUE")) { k.Kind = "UNIQUE"; i++; }
            else if (t[i].Is("FOREIGN")) { k.Kind = "FOREIGN KEY"; i += 2; }
            else if (t[i].Is("CHECK"))
            {
                k.Kind = "CHECK"; i++;
                int j = Sql.Close(t, i);
                k.Tail = Sql.Render(t.Skip(i + 1).Take(j - i - 1).ToList());
                i = j + 1;
                return k;
            }
            else return null;
            SkipOptions(t, ref i);
            k.Columns = ColumnList(t, ref i);
            if (k.Kind == "FOREIGN KEY")
            {
                if (!t[i].Is("REFERENCES")) throw new TsqlException(102, 15, "Incorrect syntax near 'FOREIGN'.");
                i++;
                k.RefTable = Sql.Name(t, ref i);
                if (i < t.Count && t[i].IsP("(")) k.RefColumns = ColumnList(t, ref i);
                var tail = new List<string>();
                while (i + 2 < t.Count && t[i].Is("ON") && (t[i + 1].Is("DELETE") || t[i + 1].Is("UPDATE")))
                {
                    string act = t[i + 2].Upper;
                    int n = 3;
                    if (act == "NO" || act == "SET") { act += " " + t[i + 3].Upper; n = 4; }
                    tail.Add("ON " + t[i + 1].Upper + " " + act);
                    i += n;
                }
                if (tail.Count > 0) k.Tail = string.Join(" ", tail);
            }
            SkipOptions(t, ref i);
            return k;
        }

        static ColumnDef Column(IList<Tok> t, TableDef table)
        {
            int i = 0;
            var c = new ColumnDef { Name = t[i++].Text };
            if (i < t.Count && t[i].Is("AS")) throw new TsqlException(102, 15, "Computed columns are not supported by the stand-in.");
            c.Type = TypeText(t, ref i);
            while (i < t.Count)
            {
                if (t[i].Is("IDENTITY"))
                {
                    c.Identity = true; i++;
                    if (i < t.Count && t[i].IsP("("))
                    {
                        int j = Sql.Close(t, i);
                        var parts = Sql.SplitCommas(t, i + 1, j);
                        if (parts.Count == 2) { c.Seed = long.Parse(Sql.Render(parts[0]).Replace(" ", "")); c.Increment = long.Parse(Sql.Render(parts[1]).Replace(" ", "")); }
                        i = j + 1;
                    }
                    c.Nullable = false;
                }
                else if (t[i].Is("NOT") && i + 1 < t.Count && t[i + 1].Is("NULL")) { c.Nullable = false; i += 2; }
                else if (t[i].Is("NULL")) { i++; }
                else if (t[i].Is("COLLATE") || t[i].Is("ROWGUIDCOL") || t[i].Is("SPARSE")) { i += t[i].Is("COLLATE") ? 2 : 1; }
                else if (t[i].Is("NOT") && i + 1 < t.Count && t[i + 1].Is("FOR")) { i += 3; }
                else if (t[i].Is("CONSTRAINT") || t[i].Is("DEFAULT") || t[i].Is("PRIMARY") || t[i].Is("UNIQUE") || t[i].Is("REFERENCES") || t[i].Is("CHECK"))
                {
                    string cname = null;
                    if (t[i].Is("CONSTRAINT")) { cname = t[i + 1].Text; i += 2; }
                    if (t[i].Is("DEFAULT"))
                    {
                        i++;
                        int st = i;
                        if (t[i].IsP("(")) i = Sql.Close(t, i) + 1;
                        else { if (t[i].IsP("-") || t[i].IsP("+")) i++; i++; if (i < t.Count && t[i].IsP("(")) i = Sql.Close(t, i) + 1; }
                        c.Default = Sql.Render(t.Skip(st).Take(i - st).ToList());
                        c.DefaultName = cname;
                    }
                    else if (t[i].Is("PRIMARY") || t[i].Is("UNIQUE"))
                    {
                        var k = new KeyDef { Name = cname, Kind = t[i].Is("PRIMARY") ? "PRIMARY KEY" : "UNIQUE", Columns = new List<string> { c.Name } };
                        i += t[i].Is("PRIMARY") ? 2 : 1;
                        SkipOptions(t, ref i);
                        table.Keys.Add(k);
                        if (k.Kind == "PRIMARY KEY") c.Nullable = false;
                    }
                    else if (t[i].Is("REFERENCES"))
                    {
                        i++;
                        var k = new KeyDef { Name = cname, Kind = "FOREIGN KEY", Columns = new List<string> { c.Name } };
                        k.RefTable = Sql.Name(t, ref i);
                        if (i < t.Count && t[i].IsP("(")) k.RefColumns = ColumnList(t, ref i);
                        table.Keys.Add(k);
                    }
                    else if (t[i].Is("CHECK"))
                    {
                        i++;
                        int j = Sql.Close(t, i);
                        table.Keys.Add(new KeyDef { Name = cname, Kind = "CHECK", Tail = Sql.Render(t.Skip(i + 1).Take(j - i - 1).ToList()) });
                        i = j + 1;
                    }
                }
                else throw new TsqlException(102, 15, "Incorrect syntax near '" + t[i].Text + "'.");
            }
            return c;
        }

        /// <summary>CREATE TABLE name ( … ) [ON …]</summary>
        public static void CreateTable(Session s, List<Tok> t)
        {
            int i = 2;
            var table = new TableDef { Name = Sql.Name(t, ref i) };
            if (table.Name.StartsWith("#")) throw new TsqlException(102, 15, "Temporary tables are not supported by the stand-in.");
            if (!t[i].IsP("(")) throw new TsqlException(102, 15, "Incorrect syntax near '" + table.Name + "'.");
            int j = Sql.Close(t, i);
            foreach (var item in Sql.SplitCommas(t, i + 1, j))
            {
                if (item.Count == 0) continue;
                int k = 0;
                string cname = null;
                if (item[0].Is("CONSTRAINT")) { cname = item[1].Text; k = 2; }
                if (item[k].Is("PRIMARY") || item[k].Is("UNIQUE") || item[k].Is("FOREIGN") || item[k].Is("CHECK"))
                {
                    var kd = Constraint(item, ref k, cname);
                    table.Keys.Add(kd);
                    if (kd.Kind == "PRIMARY KEY") foreach (var pc in kd.Columns) { var col = table.Col(pc); if (col != null) col.Nullable = false; }
                }
                else table.Columns.Add(Column(item, table));
            }
            i = j + 1;
            SkipOptions(t, ref i);
            if (i < t.Count) throw new TsqlException(102, 15, "Incorrect syntax near '" + t[i].Text + "'.");
            Create(s, table);
        }

        static TableDef Require(Session s, string name)
        {
            var t = Get(s, name);
            if (t == null) throw new TsqlException(4902, 16, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            return t;
        }

        /// <summary>ALTER TABLE name ADD … | DROP … | ALTER COLUMN …</summary>
        public static void AlterTable(Session s, List<Tok> t)
        {
            int i = 2;
            string name = Sql.Name(t, ref i);
            var old = Require(s, name);
            var nt = Clone(old);
            // WITH CHECK and WITH NOCHECK are both skipped, so an added CHECK constraint is still
            // tested against the existing rows when Rebuild copies them. In SQL Server, WITH
            // NOCHECK would leave those rows unchecked.
            if (i < t.Count && t[i].Is("WITH") && (t[i + 1].Is("CHECK") || t[i + 1].Is("NOCHECK"))) i += 2;
            if (t[i].Is("ADD"))
            {
                i++;
                foreach (var item in Sql.SplitCommas(t, i, t.Count))
                {
                    int k = 0;
                    string cname = null;
                    if (item[0].Is("CONSTRAINT")) { cname = item[1].Text; k = 2; }
                    if (item[k].Is("DEFAULT"))
                    {
                        k++;
                        int st = k;
                        int forAt = Sql.Find(item, "FOR", k);
                        if (forAt < 0) throw new TsqlException(102, 15, "Incorrect syntax near 'DEFAULT'.");
                        string expr = Sql.Render(item.Skip(st).Take(forAt - st).ToList());
                        var col = nt.Col(item[forAt + 1].Text);
                        if (col == null) throw new TsqlException(1752, 16, "Column '" + item[forAt + 1].Text + "' in table '" + nt.Name + "' is invalid for creating a default constraint.");
                        if (col.Default != null) throw new TsqlException(1781, 16, "Column already has a DEFAULT bound to it.");
                        col.Default = expr;
                        col.DefaultName = cname ?? AutoName("DF", nt.Name + "__" + col.Name);
                    }
                    else if (item[k].Is("PRIMARY") || item[k].Is("UNIQUE") || item[k].Is("FOREIGN") || item[k].Is("CHECK"))
                    {
                        var kd = Constraint(item, ref k, cname);
                        if (kd.Kind == "PRIMARY KEY" && nt.Keys.Any(x => x.Kind == "PRIMARY KEY"))
                            throw new TsqlException(1779, 16, "Table '" + nt.Name + "' already has a primary key defined on it.");
                        // An added FOREIGN KEY or CHECK constraint without a name gets the UQ
                        // prefix here. Create uses FK and CK for these, and SQL Server names them
                        // FK__ and CK__.
                        kd.Name = kd.Name ?? AutoName(kd.Kind == "PRIMARY KEY" ? "PK" : "UQ", nt.Name);
                        foreach (var pc in kd.Columns)
                            if (nt.Col(pc) == null) throw new TsqlException(1911, 16, "Column name '" + pc + "' does not exist in the target table or view.");
                        nt.Keys.Add(kd);
                    }
                    else
                    {
                        var c = Column(item.Skip(item[0].Is("COLUMN") ? 1 : 0).ToList(), nt);
                        if (nt.Col(c.Name) != null) throw new TsqlException(2705, 16, "Column names in each table must be unique. Column name '" + c.Name + "' in table '" + nt.Name + "' is specified more than once.");
                        if (c.Default != null && c.DefaultName == null) c.DefaultName = AutoName("DF", nt.Name + "__" + c.Name);
                        nt.Columns.Add(c);
                    }
                }
                Rebuild(s, old, nt);
                if (nt.Columns.Count > old.Columns.Count)
                    foreach (var c in nt.Columns.Where(c => old.Col(c.Name) == null && c.Default != null && !c.Nullable))
                        s.Exec("UPDATE " + Sql.Quote(nt.Name) + " SET " + Sql.Quote(c.Name) + " = (" + Translator.Expression(c.Default) + ") WHERE " + Sql.Quote(c.Name) + " IS NULL");
            }
            else if (t[i].Is("DROP"))
            {
                i++;
                foreach (var item in Sql.SplitCommas(t, i, t.Count))
                {
                    int k = 0;
                    if (item[k].Is("CONSTRAINT"))
                    {
                        k++;
                        if (item[k].Is("IF")) k += 2;
                        string cn = item[k].Text;
                        int removed = nt.Keys.RemoveAll(x => string.Equals(x.Name, cn, StringComparison.OrdinalIgnoreCase));
                        foreach (var c in nt.Columns.Where(c => string.Equals(c.DefaultName, cn, StringComparison.OrdinalIgnoreCase)))
                        { c.Default = null; c.DefaultName = null; removed++; }
                        if (removed == 0) throw new TsqlException(3728, 16, "'" + cn + "' is not a constraint.");
                    }
                    else
                    {
                        if (item[k].Is("COLUMN")) k++;
                        string cn = item[k].Text;
                        var c = nt.Col(cn);
                        if (c == null) throw new TsqlException(4924, 16, "ALTER TABLE DROP COLUMN failed because column '" + cn + "' does not exist in table '" + nt.Name + "'.");
                        if (c.Default != null)
                            throw new TsqlException(5074, 16, "The object '" + c.DefaultName + "' is dependent on column '" + c.Name + "'.");
                        var dep = nt.Keys.FirstOrDefault(x => x.Columns.Any(pc => string.Equals(pc, cn, StringComparison.OrdinalIgnoreCase)));
                        if (dep != null) throw new TsqlException(5074, 16, "The object '" + dep.Name + "' is dependent on column '" + c.Name + "'.");
                        nt.Columns.Remove(c);
                        // Indexes on the dropped column are removed along with it. SQL Server
                        // refuses the drop with error 5074 while an index depends on the column.
                        nt.Indexes.RemoveAll(x => x.Columns.Any(pc => string.Equals(pc, cn, StringComparison.OrdinalIgnoreCase)));
                    }
                }
                Rebuild(s, old, nt);
            }
            else if (t[i].Is("ALTER") && t[i + 1].Is("COLUMN"))
            {
                i += 2;
                var item = t.Skip(i).ToList();
                var c = Column(item, nt);
                var oc = nt.Col(c.Name);
                if (oc == null) throw new TsqlException(4924, 16, "ALTER TABLE ALTER COLUMN failed because column '" + c.Name + "' does not exist in table '" + nt.Name + "'.");
                // Only the type and nullability change. Rebuild copies the existing values without
                // T-SQL conversion, because SQLite keeps a value whatever the declared type. A
                // change such as varchar to int, which SQL Server rejects when rows hold
                // non-numeric text, therefore succeeds here; only the length check and NOT NULL
                // still apply.
                oc.Type = c.Type; oc.Nullable = c.Nullable;
                Rebuild(s, old, nt);
            }
            else throw new TsqlException(102, 15, "Incorrect syntax near '" + t[i].Text + "'.");
        }

        /// <summary>sp_rename 'old', 'new' [, 'OBJECT' | 'COLUMN']</summary>
        static List<string> Parts(string name)
        {
            var r = Lexer.Lex(name).Where(x => !x.IsP(".")).Select(x => x.Text).ToList();
            if (r.Count > 1 && r[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) r.RemoveAt(0);
            return r;
        }

        public static void Rename(Session s, string oldName, string newName, string kind)
        {
            var parts = Parts(oldName);
            oldName = string.Join(".", parts);
            newName = Sql.Unquote(newName);
            if (string.Equals(kind, "COLUMN", StringComparison.OrdinalIgnoreCase))
            {
                if (parts.Count < 2) throw new TsqlException(15248, 11, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                string tn = parts[parts.Count - 2], cn = parts[parts.Count - 1];
                var old = Require(s, tn);
                var nt = Clone(old);
                var c = nt.Col(cn);
                if (c == null) throw new TsqlException(15248, 11, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                s.Exec("ALTER TABLE " + Sql.Quote(old.Name) + " RENAME COLUMN " + Sql.Quote(c.Name) + " TO " + Sql.Quote(newName));
                foreach (var k in nt.Keys) k.Columns = k.Columns.Select(x => string.Equals(x, cn, StringComparison.OrdinalIgnoreCase) ? newName : x).ToList();
                foreach (var ix in nt.Indexes) ix.Columns = ix.Columns.Select(x => string.Equals(x, cn, StringComparison.OrdinalIgnoreCase) ? newName : x).ToList();
                c.Name = newName;
                Rebuild(s, old, nt);
                return;
            }
            var t = Get(s, oldName);
            if (t == null)
            {
                // a constraint name
                foreach (var tab in All(s))
                {
                    var k = tab.Keys.FirstOrDefault(x => string.Equals(x.Name, oldName, StringComparison.OrdinalIgnoreCase));
                    if (k != null) { var nt2 = Clone(tab); nt2.Keys.First(x => string.Equals(x.Name, oldName, StringComparison.OrdinalIgnoreCase)).Name = newName; Rebuild(s, tab, nt2); return; }
                }
                throw new TsqlException(15248, 11, "Either the parameter @objname is ambiguous or the claimed @objtype (" + (kind ?? "OBJECT") + ") is wrong.");
            }
            if (ObjectExists(s, newName) && !string.Equals(newName, oldName, StringComparison.OrdinalIgnoreCase))
                throw new TsqlException(15335, 11, "Error: The new name '" + newName + "' is already in use as a OBJECT name and would cause a duplicate that is not permitted.");
            var nt3 = Clone(t);
            nt3.Name = newName;
            Rebuild(s, t, nt3);
        }

        /// <summary>CREATE [UNIQUE] [NON]CLUSTERED INDEX name ON table (cols)</summary>
        public static void CreateIndex(Session s, List<Tok> t)
        {
            int i = 1;
            bool unique = false;
            while (t[i].Is("UNIQUE") || t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED")) { if (t[i].Is("UNIQUE")) unique = true; i++; }
            i++; // INDEX
            string ixName = t[i++].Text;
            if (!t[i].Is("ON")) throw new TsqlException(102, 15, "Incorrect syntax near '" + t[i].Text + "'.");
            i++;
            string tn = Sql.Name(t, ref i);
            var old = Require(s, tn);
            var nt = Clone(old);
            if (nt.Indexes.Any(x => string.Equals(x.Name, ixName, StringComparison.OrdinalIgnoreCase)))
                throw new TsqlException(1913, 16, "The operation failed because an index or statistics with name '" + ixName + "' already exists on table '" + tn + "'.");
            nt.Indexes.Add(new IndexDef { Name = ixName, Unique = unique, Columns = ColumnList(t, ref i) });
            s.Exec("CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Sql.Quote(nt.Name + "." + ixName) + " ON " + Sql.Quote(nt.Name) +
                   " (" + string.Join(", ", nt.Indexes.Last().Columns.Select(Sql.Quote)) + ")");
            Save(s, nt);
        }

        public static void DropIndex(Session s, List<Tok> t)
        {
            // DROP INDEX name ON table | DROP INDEX table.name
            int i = 2;
            string a = t[i++].Text, tn, ix;
            if (i < t.Count && t[i].IsP(".")) { tn = a; ix = t[i + 1].Text; }
            else { ix = a; i++; tn = Sql.Name(t, ref i); }
            var old = Require(s, tn);
            var nt = Clone(old);
            if (nt.Indexes.RemoveAll(x => string.Equals(x.Name, ix, StringComparison.OrdinalIgnoreCase)) == 0)
                throw new TsqlException(3701, 11, "Cannot drop the index '" + tn + "." + ix + "', because it does not exist or you do not have permission.");
            s.Exec("DROP INDEX " + Sql.Quote(old.Name + "." + ix));
            Save(s, nt);
        }

        public static void CreateView(Session s, List<Tok> t, string translatedSelect)
        {
            int i = 2;
            string name = Sql.Name(t, ref i);
            if (ObjectExists(s, name) || SqliteObjectExists(s, name))
                throw new TsqlException(2714, 16, "There is already an object named '" + name + "' in the database.");
            s.Exec("CREATE VIEW " + Sql.Quote(name) + " AS " + translatedSelect);
            s.Exec("INSERT INTO __ts_schema(name, kind, id, def) VALUES (@n, 'V', @i, @d)", ("@n", name), ("@i", NextId(s)), ("@d", Sql.Render(t)));
        }

        public static void DropView(Session s, string name)
        {
            if (!ObjectExists(s, name)) throw new TsqlException(3701, 11, "Cannot drop the view '" + name + "', because it does not exist or you do not have permission.");
            s.Exec("DROP VIEW " + Sql.Quote(name));
            s.Exec("DELETE FROM __ts_schema WHERE name = @n", ("@n", name));
        }
    }
}
