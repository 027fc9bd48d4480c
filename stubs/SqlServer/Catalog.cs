// SQL Server stand-in: the catalog views the code queries (information_schema.*, sys.*, sysobjects…),
// filled into temporary tables from the table definitions of the current database when a statement names them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SqlServerStandIn
{
    public static class Catalog
    {
        const string N = "nvarchar(128)";

        /// <summary>
        /// Each view has only the columns listed here, so a query that names any other column of
        /// the SQL Server view (sys.databases has many more) finds no such column.
        /// </summary>
        static readonly Dictionary<string, string[]> Columns = new Dictionary<string, string[]>
        {
            ["information_schema.columns"] = new[] { "TABLE_CATALOG " + N, "TABLE_SCHEMA " + N, "TABLE_NAME " + N, "COLUMN_NAME " + N, "ORDINAL_POSITION int",
                "COLUMN_DEFAULT nvarchar(4000)", "IS_NULLABLE varchar(3)", "DATA_TYPE " + N, "CHARACTER_MAXIMUM_LENGTH int", "CHARACTER_OCTET_LENGTH int",
                "NUMERIC_PRECISION tinyint", "NUMERIC_PRECISION_RADIX smallint", "NUMERIC_SCALE int", "DATETIME_PRECISION smallint",
                "CHARACTER_SET_NAME " + N, "COLLATION_NAME " + N },
            ["information_schema.tables"] = new[] { "TABLE_CATALOG " + N, "TABLE_SCHEMA " + N, "TABLE_NAME " + N, "TABLE_TYPE varchar(10)" },
            ["information_schema.views"] = new[] { "TABLE_CATALOG " + N, "TABLE_SCHEMA " + N, "TABLE_NAME " + N, "VIEW_DEFINITION nvarchar(4000)", "CHECK_OPTION varchar(7)", "IS_UPDATABLE varchar(2)" },
            ["information_schema.table_constraints"] = new[] { "CONSTRAINT_CATALOG " + N, "CONSTRAINT_SCHEMA " + N, "CONSTRAINT_NAME " + N, "TABLE_CATALOG " + N,
                "TABLE_SCHEMA " + N, "TABLE_NAME " + N, "CONSTRAINT_TYPE varchar(11)", "IS_DEFERRABLE varchar(2)", "INITIALLY_DEFERRED varchar(2)" },
            ["information_schema.constraint_column_usage"] = new[] { "TABLE_CATALOG " + N, "TABLE_SCHEMA " + N, "TABLE_NAME " + N, "COLUMN_NAME " + N,
                "CONSTRAINT_CATALOG " + N, "CONSTRAINT_SCHEMA " + N, "CONSTRAINT_NAME " + N },
            ["information_schema.key_column_usage"] = new[] { "CONSTRAINT_CATALOG " + N, "CONSTRAINT_SCHEMA " + N, "CONSTRAINT_NAME " + N, "TABLE_CATALOG " + N,
                "TABLE_SCHEMA " + N, "TABLE_NAME " + N, "COLUMN_NAME " + N, "ORDINAL_POSITION int" },
            ["information_schema.routines"] = new[] { "SPECIFIC_CATALOG " + N, "SPECIFIC_SCHEMA " + N, "SPECIFIC_NAME " + N, "ROUTINE_CATALOG " + N, "ROUTINE_SCHEMA " + N,
                "ROUTINE_NAME " + N, "ROUTINE_TYPE nvarchar(20)", "DATA_TYPE " + N, "ROUTINE_DEFINITION nvarchar(4000)" },
            ["information_schema.parameters"] = new[] { "SPECIFIC_CATALOG " + N, "SPECIFIC_SCHEMA " + N, "SPECIFIC_NAME " + N, "ORDINAL_POSITION int",
                "PARAMETER_MODE nvarchar(10)", "IS_RESULT nvarchar(10)", "AS_LOCATOR nvarchar(10)", "PARAMETER_NAME " + N, "DATA_TYPE " + N,
                "CHARACTER_MAXIMUM_LENGTH int", "NUMERIC_PRECISION tinyint", "NUMERIC_SCALE int" },
            ["sys.databases"] = new[] { "name " + N, "database_id int", "create_date datetime", "compatibility_level tinyint", "collation_name " + N,
                "state_desc nvarchar(60)", "recovery_model tinyint", "recovery_model_desc nvarchar(60)" },
            ["sysdatabases"] = new[] { "name " + N, "dbid smallint", "crdate datetime", "filename nvarchar(260)" },
            ["sys.database_files"] = new[] { "file_id int", "type tinyint", "type_desc nvarchar(60)", "name " + N, "physical_name nvarchar(260)", "state_desc nvarchar(60)", "size int", "max_size int" },
            ["sys.schemas"] = new[] { "name " + N, "schema_id int", "principal_id int" },
            ["sys.objects"] = ObjectCols,
            ["sys.all_objects"] = ObjectCols,
            ["sys.tables"] = ObjectCols,
            ["sys.views"] = ObjectCols,
            ["sys.default_constraints"] = ObjectCols.Concat(new[] { "parent_column_id int", "definition nvarchar(max)" }).ToArray(),
            ["sys.columns"] = ColumnCols,
            ["sys.all_columns"] = ColumnCols,
            ["sys.indexes"] = new[] { "object_id int", "name " + N, "index_id int", "type tinyint", "type_desc nvarchar(60)", "is_unique bit", "is_primary_key bit", "is_unique_constraint bit" },
            ["sys.index_columns"] = new[] { "object_id int", "index_id int", "index_column_id int", "column_id int", "key_ordinal tinyint", "is_descending_key bit", "is_included_column bit" },
            ["sys.types"] = new[] { "name " + N, "system_type_id tinyint", "user_type_id int", "schema_id int", "max_length smallint", "precision tinyint", "scale tinyint", "is_nullable bit", "is_user_defined bit" },
            ["systypes"] = new[] { "name " + N, "xtype tinyint", "xusertype smallint", "length smallint", "prec smallint", "scale tinyint" },
            ["sys.dm_tran_locks"] = new[] { "resource_type nvarchar(60)", "resource_database_id int", "resource_associated_entity_id bigint", "request_mode nvarchar(60)",
                "request_type nvarchar(60)", "request_status nvarchar(60)", "request_session_id int" },
            ["sysobjects"] = new[] { "name " + N, "id int", "xtype char(2)", "uid smallint", "parent_obj int", "crdate datetime", "type char(2)" },
            ["syscolumns"] = new[] { "name " + N, "id int", "xtype tinyint", "xusertype smallint", "length smallint", "colid smallint", "cdefault int", "isnullable int", "prec smallint", "scale int", "collation " + N },
            ["syscomments"] = new[] { "id int", "number smallint", "colid smallint", "text nvarchar(4000)" },
        };

        static string[] ObjectCols { get { return new[] { "name " + N, "object_id int", "principal_id int", "schema_id int", "parent_object_id int", "type char(2)", "type_desc nvarchar(60)", "create_date datetime", "modify_date datetime", "is_ms_shipped bit" }; } }
        static string[] ColumnCols { get { return new[] { "object_id int", "name " + N, "column_id int", "system_type_id tinyint", "user_type_id int", "max_length smallint", "precision tinyint", "scale tinyint", "collation_name " + N, "is_nullable bit", "is_identity bit", "is_computed bit", "default_object_id int" }; } }

        /// <summary>
        /// sys.types and systypes list only these types, so xml, time or sql_variant, which SQL
        /// Server has, are absent, though the ids match SQL Server's system_type_id.
        /// </summary>
        static readonly Dictionary<string, int> TypeIds = new Dictionary<string, int>
        {
            ["int"] = 56, ["bigint"] = 127, ["smallint"] = 52, ["tinyint"] = 48, ["bit"] = 104, ["float"] = 62, ["real"] = 59, ["decimal"] = 106,
            ["money"] = 60, ["smallmoney"] = 122, ["datetime"] = 61, ["smalldatetime"] = 58, ["date"] = 40, ["datetime2"] = 42, ["char"] = 175,
            ["varchar"] = 167, ["nchar"] = 239, ["nvarchar"] = 231, ["text"] = 35, ["ntext"] = 99, ["image"] = 34, ["varbinary"] = 165,
            ["binary"] = 173, ["uniqueidentifier"] = 36, ["timestamp"] = 189,
        };

        public static string Name(string view) { return "__cat_" + view.Replace('.', '_'); }

        /// <summary>
        /// SQL Server's views are live, but each call here drops and refills a temporary table, so
        /// the rows are a snapshot of the definitions taken when the statement names the view.
        /// </summary>
        public static string Use(Session s, string view)
        {
            if (!Columns.TryGetValue(view, out var cols))
                throw new TsqlException(208, 16, "Invalid object name '" + view + "'.");
            string tn = Name(view);
            s.Exec("DROP TABLE IF EXISTS temp." + Sql.Quote(tn));
            s.Exec("CREATE TEMP TABLE " + Sql.Quote(tn) + " (" + string.Join(", ", cols.Select(c =>
            {
                int sp = c.IndexOf(' ');
                string ty = c.Substring(sp + 1).Replace("(max)", "(-1)");
                // SQLite's NOCASE folds only ASCII letters, so names that differ in the case of
                // accented letters compare unequal, although the columns report the
                // case-insensitive Latin1_General_CI_AS.
                return Sql.Quote(c.Substring(0, sp)) + " " + ty + (ty.Contains("char") ? " COLLATE NOCASE" : "");
            })) + ")");
            string ins = "INSERT INTO temp." + Sql.Quote(tn) + " VALUES (" + string.Join(", ", cols.Select((c, i) => "@c" + i)) + ")";
            s.Exec("SAVEPOINT ts_catalog");
            using (var cmd = s.Command(ins))
            {
                var ps = cols.Select((c, i) => cmd.Parameters.Add(new Microsoft.Data.Sqlite.SqliteParameter("@c" + i, DBNull.Value))).ToArray();
                foreach (var row in Rows(s, view))
                {
                    for (int i = 0; i < ps.Length; i++) ps[i].Value = row[i] ?? DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
            }
            s.Exec("RELEASE ts_catalog");
            return tn;
        }

        static int MaxLength(ColType t)
        {
            switch (t.Name)
            {
                case "int": case "real": case "smallmoney": return 4;
                case "bigint": case "float": case "money": case "datetime": return 8;
                case "smallint": return 2;
                case "tinyint": case "bit": return 1;
                case "smalldatetime": return 4;
                case "date": return 3;
                case "datetime2": return 8;
                case "decimal": return t.Precision <= 9 ? 5 : t.Precision <= 19 ? 9 : t.Precision <= 28 ? 13 : 17;
                case "varchar": case "char": case "varbinary": case "binary": return t.Length;
                case "nvarchar": case "nchar": return t.Length < 0 ? -1 : t.Length * 2;
                case "text": case "ntext": case "image": case "uniqueidentifier": return 16;
                // timestamp is listed in TypeIds but falls here and gets max_length 0, where SQL
                // Server reports 8.
                default: return 0;
            }
        }

        static object Precision(ColType t)
        {
            switch (t.Name)
            {
                case "int": return 10;
                case "bigint": return 19;
                case "smallint": return 5;
                case "tinyint": return 3;
                case "float": return 53;
                case "real": return 24;
                case "decimal": return (int)t.Precision;
                case "money": return 19;
                case "smallmoney": return 10;
                // Date types and bit fall here, so sys.columns, syscolumns and sys.types report
                // precision 0 for them, where SQL Server gives 23 for datetime and 1 for bit.
                default: return DBNull.Value;
            }
        }

        static string DefaultText(string d) { return d == null ? null : d.StartsWith("(") ? "(" + d + ")" : "(" + d + ")"; }

        class ColInfo { public string Name; public ColType Type; public bool Nullable; public bool Identity; public string Default; public int DefaultId; }

        /// <summary>
        /// Each view column takes SQLite's declared type, or nvarchar(4000) where it has none, and
        /// is reported nullable, instead of the type and nullability SQL Server derives.
        /// </summary>
        static List<ColInfo> ViewColumns(Session s, string view)
        {
            var r = new List<ColInfo>();
            using (var cmd = s.Command("SELECT name, type FROM pragma_table_info(@v)"))
            {
                cmd.Parameters.AddWithValue("@v", view);
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read())
                        r.Add(new ColInfo { Name = rd.GetString(0), Type = ColType.Parse(rd.IsDBNull(1) ? null : rd.GetString(1)) ?? ColType.Of("nvarchar", 4000), Nullable = true });
            }
            return r;
        }

        static IEnumerable<object[]> Rows(Session s, string view)
        {
            string db = s.Database;
            var tables = Schema.All(s);
            var views = Schema.Views(s);
            object dbo = "dbo";
            Func<TableDef, List<ColInfo>> cols = t => t.Columns.Select((c, i) => new ColInfo
            {
                Name = c.Name, Type = ColType.Parse(c.Type), Nullable = c.Nullable, Identity = c.Identity, Default = c.Default,
                DefaultId = c.Default != null ? t.Id + 1 + t.Keys.Count + i : 0
            }).ToList();
            var created = new Func<TableDef, object>(t => (object)t.Created ?? DBNull.Value);
            switch (view)
            {
                case "information_schema.columns":
                    {
                        var list = tables.Select(t => (t.Name, cols(t))).Concat(views.Select(v => (v.name, ViewColumns(s, v.name))));
                        foreach (var (tn, cl) in list)
                            for (int i = 0; i < cl.Count; i++)
                            {
                                var c = cl[i]; var ty = c.Type;
                                object len = ty.IsString || ty.Name == "varbinary" || ty.Name == "binary" || ty.Name == "image"
                                    ? (object)(ty.Name == "text" || ty.Name == "image" ? int.MaxValue : ty.Name == "ntext" ? 1073741823 : ty.Length) : DBNull.Value;
                                object oct = len is int l ? (object)(l < 0 ? -1 : ty.Name == "nvarchar" || ty.Name == "nchar" ? l * 2 : ty.Name == "ntext" ? 2147483646 : l) : DBNull.Value;
                                // DATETIME_PRECISION is 3 for datetime, smalldatetime and
                                // datetime2 alike, where SQL Server reports 0 for smalldatetime
                                // and the declared scale, 7 by default, for datetime2.
                                yield return new object[] { db, dbo, tn, c.Name, i + 1, (object)DefaultText(c.Default) ?? DBNull.Value, c.Nullable ? "YES" : "NO", ty.Name,
                                    len, oct, Precision(ty), ty.Name == "decimal" || ty.Name.Contains("int") ? (object)10 : ty.Name == "float" || ty.Name == "real" ? 2 : DBNull.Value,
                                    ty.Name == "decimal" ? (object)(int)ty.Scale : ty.Name.Contains("int") ? 0 : DBNull.Value,
                                    ty.Name.Contains("datetime") ? (object)3 : DBNull.Value,
                                    ty.IsString ? (object)(ty.Name.StartsWith("n") ? "UNICODE" : "iso_1") : DBNull.Value,
                                    ty.IsString ? (object)"Latin1_General_CI_AS" : DBNull.Value };
                            }
                        break;
                    }
                case "information_schema.tables":
                    foreach (var t in tables) yield return new object[] { db, dbo, t.Name, "BASE TABLE" };
                    foreach (var v in views) yield return new object[] { db, dbo, v.name, "VIEW" };
                    break;
                case "information_schema.views":
                    foreach (var v in views) yield return new object[] { db, dbo, v.name, v.def, "NONE", "NO" };
                    break;
                case "information_schema.table_constraints":
                    foreach (var t in tables)
                        foreach (var k in t.Keys)
                            yield return new object[] { db, dbo, k.Name, db, dbo, t.Name, k.Kind, "NO", "NO" };
                    break;
                case "information_schema.constraint_column_usage":
                case "information_schema.key_column_usage":
                    // CHECK constraints are skipped for both views, although SQL Server lists the
                    // columns a CHECK constraint uses in constraint_column_usage.
                    foreach (var t in tables)
                        foreach (var k in t.Keys.Where(k => k.Kind != "CHECK"))
                            for (int i = 0; i < k.Columns.Count; i++)
                            {
                                var c = t.Col(k.Columns[i]);
                                string cn = c != null ? c.Name : k.Columns[i];
                                if (view.EndsWith("constraint_column_usage")) yield return new object[] { db, dbo, t.Name, cn, db, dbo, k.Name };
                                else yield return new object[] { db, dbo, k.Name, db, dbo, t.Name, cn, i + 1 };
                            }
                    break;
                case "information_schema.routines":
                case "information_schema.parameters":
                case "sys.dm_tran_locks":
                    // the stand-in has no routines of its own and holds no locks between statements
                    break;
                case "sys.databases":
                case "sysdatabases":
                    {
                        int id = 1;
                        foreach (var name in Databases.List())
                        {
                            string rec = Databases.GetMeta(name, "recovery") ?? "SIMPLE";
                            if (view == "sysdatabases") yield return new object[] { name, id, Databases.Created(name), Databases.FilePath(name) };
                            else yield return new object[] { name, id, Databases.Created(name), 100, "Latin1_General_CI_AS", "ONLINE",
                                rec == "FULL" ? 1 : rec == "BULK_LOGGED" ? 2 : 3, rec };
                            id++;
                        }
                        break;
                    }
                case "sys.database_files":
                    {
                        string path = Databases.FilePath(db);
                        long size = File.Exists(path) ? new FileInfo(path).Length : 0;
                        long wal = File.Exists(path + "-wal") ? new FileInfo(path + "-wal").Length : 0;
                        // The data file is the SQLite file and the log is its -wal file, and size
                        // counts whole 8 KB pages, so a 20000-byte file gives 2.
                        yield return new object[] { 1, 0, "ROWS", db, path, "ONLINE", (int)(size / 8192), -1 };
                        yield return new object[] { 2, 1, "LOG", db + "_log", path + "-wal", "ONLINE", (int)(wal / 8192), -1 };
                        break;
                    }
                case "sys.schemas":
                    // Only dbo is listed, while SQL Server also has sys, guest, INFORMATION_SCHEMA
                    // and the fixed role schemas in every database.
                    yield return new object[] { "dbo", 1, 1 };
                    break;
                // Only user tables, their constraints, their defaults and views appear, so
                // sys.all_objects gives the same rows as sys.objects and no row is ms-shipped.
                case "sys.objects":
                case "sys.all_objects":
                case "sys.tables":
                case "sys.views":
                case "sys.default_constraints":
                case "sysobjects":
                    foreach (var t in tables)
                    {
                        var obj = new List<(string name, int id, int parent, string type, string desc, int col, string def)>();
                        obj.Add((t.Name, t.Id, 0, "U", "USER_TABLE", 0, null));
                        for (int k = 0; k < t.Keys.Count; k++)
                        {
                            var kd = t.Keys[k];
                            string ty = kd.Kind == "PRIMARY KEY" ? "PK" : kd.Kind == "UNIQUE" ? "UQ" : kd.Kind == "FOREIGN KEY" ? "F" : "C";
                            string de = kd.Kind == "PRIMARY KEY" ? "PRIMARY_KEY_CONSTRAINT" : kd.Kind == "UNIQUE" ? "UNIQUE_CONSTRAINT" : kd.Kind == "FOREIGN KEY" ? "FOREIGN_KEY_CONSTRAINT" : "CHECK_CONSTRAINT";
                            obj.Add((kd.Name, t.Id + 1 + k, t.Id, ty, de, 0, kd.Tail));
                        }
                        foreach (var c in cols(t).Select((c, i) => (c, i)).Where(x => x.c.Default != null))
                            obj.Add((t.Columns[c.i].DefaultName, c.c.DefaultId, t.Id, "D", "DEFAULT_CONSTRAINT", c.i + 1, DefaultText(c.c.Default)));
                        foreach (var o in obj)
                        {
                            if (view == "sys.tables" && o.type != "U") continue;
                            if (view == "sys.views") continue;
                            if (view == "sys.default_constraints" && o.type != "D") continue;
                            if (view == "sysobjects")
                            {
                                yield return new object[] { o.name, o.id, o.type, 1, o.parent, created(t), o.type };
                                continue;
                            }
                            var row = new List<object> { o.name, o.id, DBNull.Value, 1, o.parent, o.type, o.desc, created(t), created(t), false };
                            if (view == "sys.default_constraints") { row.Add(o.col); row.Add(o.def); }
                            yield return row.ToArray();
                        }
                    }
                    if (view != "sys.tables" && view != "sys.default_constraints")
                        foreach (var v in views)
                        {
                            if (view == "sysobjects") yield return new object[] { v.name, v.id, "V", 1, 0, DBNull.Value, "V" };
                            else yield return new object[] { v.name, v.id, DBNull.Value, 1, 0, "V", "VIEW", DBNull.Value, DBNull.Value, false };
                        }
                    break;
                case "sys.columns":
                case "sys.all_columns":
                case "syscolumns":
                    foreach (var t in tables)
                    {
                        var cl = cols(t);
                        for (int i = 0; i < cl.Count; i++)
                        {
                            var c = cl[i];
                            int tid = TypeIds.TryGetValue(c.Type.Name, out var x) ? x : 0;
                            if (view == "syscolumns")
                                yield return new object[] { c.Name, t.Id, tid, tid, MaxLength(c.Type), i + 1, c.DefaultId, c.Nullable ? 1 : 0,
                                    Precision(c.Type) is int pr ? pr : 0, c.Type.Name == "decimal" ? (int)c.Type.Scale : 0,
                                    c.Type.IsString ? (object)"Latin1_General_CI_AS" : DBNull.Value };
                            else
                                yield return new object[] { t.Id, c.Name, i + 1, tid, tid, MaxLength(c.Type), Precision(c.Type) is int pr2 ? pr2 : 0,
                                    c.Type.Name == "decimal" ? (int)c.Type.Scale : 0, c.Type.IsString ? (object)"Latin1_General_CI_AS" : DBNull.Value,
                                    c.Nullable, c.Identity, false, c.DefaultId };
                        }
                    }
                    break;
                case "syscomments":
                    foreach (var t in tables)
                        foreach (var c in cols(t).Where(c => c.Default != null))
                            yield return new object[] { c.DefaultId, 1, 1, DefaultText(c.Default) };
                    // Each view or default gives a single row however long its text is, where SQL
                    // Server splits text longer than 4000 characters over rows numbered by colid.
                    foreach (var v in views) yield return new object[] { v.id, 1, 1, v.def };
                    break;
                case "sys.indexes":
                case "sys.index_columns":
                    foreach (var t in tables)
                    {
                        var idx = new List<(string name, int type, bool unique, bool pk, bool uq, List<string> cols)>();
                        var pkd = t.Keys.FirstOrDefault(k => k.Kind == "PRIMARY KEY");
                        if (pkd != null) idx.Add((pkd.Name, 1, true, true, false, pkd.Columns));
                        else idx.Add((null, 0, false, false, false, new List<string>()));
                        foreach (var k in t.Keys.Where(k => k.Kind == "UNIQUE")) idx.Add((k.Name, 2, true, false, true, k.Columns));
                        foreach (var ix in t.Indexes) idx.Add((ix.Name, 2, ix.Unique, false, false, ix.Columns));
                        // With no primary key, the heap row takes index_id 0 and the first other
                        // index takes 1, whereas SQL Server keeps 1 for a clustered index and
                        // numbers nonclustered ones from 2.
                        for (int i = 0; i < idx.Count; i++)
                        {
                            var ix = idx[i];
                            if (view == "sys.indexes")
                                yield return new object[] { t.Id, (object)ix.name ?? DBNull.Value, i + (pkd == null ? 0 : 1), ix.type,
                                    ix.type == 0 ? "HEAP" : ix.type == 1 ? "CLUSTERED" : "NONCLUSTERED", ix.unique, ix.pk, ix.uq };
                            else
                                for (int k = 0; k < ix.cols.Count; k++)
                                {
                                    int colId = t.Columns.FindIndex(c => string.Equals(c.Name, ix.cols[k], StringComparison.OrdinalIgnoreCase)) + 1;
                                    yield return new object[] { t.Id, i + (pkd == null ? 0 : 1), k + 1, colId, k + 1, false, false };
                                }
                        }
                    }
                    break;
                case "sys.types":
                case "systypes":
                    foreach (var kv in TypeIds)
                    {
                        var ct = ColType.Parse(kv.Key == "varchar" || kv.Key == "nvarchar" || kv.Key == "char" || kv.Key == "nchar" || kv.Key == "varbinary" || kv.Key == "binary" ? kv.Key + "(8000)" : kv.Key);
                        if (ct == null) continue;
                        int ml = kv.Key == "nvarchar" || kv.Key == "nchar" ? 8000 : MaxLength(ct);
                        if (view == "systypes") yield return new object[] { kv.Key, kv.Value, kv.Value, ml, Precision(ct) is int p1 ? p1 : 0, ct.Scale };
                        else yield return new object[] { kv.Key, kv.Value, kv.Value, 4, ml, Precision(ct) is int p2 ? p2 : 0, ct.Scale, true, false };
                    }
                    break;
            }
        }
    }
}
