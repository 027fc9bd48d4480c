// SQL Server stand-in: databases as SQLite files (<data folder>/<name>.db) and value conversions
// between SQLite storage and SQL Server types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Databases
    {
        static readonly object gate = new object();

        public static string FilePath(string name)
        {
            string f = name.Trim().ToLowerInvariant();
            foreach (char c in Path.GetInvalidFileNameChars()) f = f.Replace(c, '_');
            return Path.Combine(Program.DataFolder, f + ".db");
        }

        public static bool Exists(string name) { return File.Exists(FilePath(name)); }

        public static SqliteConnection OpenFile(string path)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            c.Open();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout = 30000; PRAGMA journal_mode = WAL; PRAGMA legacy_alter_table = ON;";
                cmd.ExecuteNonQuery();
            }
            return c;
        }

        public static void EnsureExists(string name)
        {
            lock (gate)
            {
                if (Exists(name)) return;
                Create(name);
            }
        }

        public static void Create(string name)
        {
            lock (gate)
            {
                if (Exists(name)) throw new TsqlException(1801, 16, "Database '" + name + "' already exists. Choose a different database name.");
                using (var c = OpenFile(FilePath(name)))
                    Init(c, name, true);
            }
        }

        static void Init(SqliteConnection c, string name, bool setCreated)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = Schema.Init + "INSERT OR REPLACE INTO __ts_meta(k, v) VALUES ('name', @n);" +
                                  (setCreated ? "INSERT OR REPLACE INTO __ts_meta(k, v) VALUES ('created', @d);" : "");
                cmd.Parameters.AddWithValue("@n", name);
                cmd.Parameters.AddWithValue("@d", Values.FormatDate(DateTime.Now));
                cmd.ExecuteNonQuery();
            }
        }

        public static void Drop(string name)
        {
            lock (gate)
            {
                if (!Exists(name) || string.Equals(name, "master", StringComparison.OrdinalIgnoreCase))
                    throw new TsqlException(3701, 11, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
                string p = FilePath(name);
                SqliteConnection.ClearAllPools();
                foreach (var f in new[] { p, p + "-wal", p + "-shm" }) if (File.Exists(f)) File.Delete(f);
            }
        }

        public static List<string> List()
        {
            var r = new List<string>();
            foreach (var f in Directory.GetFiles(Program.DataFolder, "*.db").OrderBy(x => x, StringComparer.Ordinal))
            {
                string n = Path.GetFileNameWithoutExtension(f);
                r.Add(GetMetaFile(f, "name") ?? n);
            }
            // master first, as database_id 1
            r.Sort((a, b) => a.Equals("master", StringComparison.OrdinalIgnoreCase) ? -1 : b.Equals("master", StringComparison.OrdinalIgnoreCase) ? 1 : 0);
            return r;
        }

        static string GetMetaFile(string path, string key)
        {
            try
            {
                using (var c = OpenFile(path))
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "SELECT v FROM __ts_meta WHERE k = @k";
                    cmd.Parameters.AddWithValue("@k", key);
                    return cmd.ExecuteScalar() as string;
                }
            }
            catch (SqliteException) { return null; }
        }

        public static string GetMeta(string db, string key) { return GetMetaFile(FilePath(db), key); }
        public static object Created(string db) { return (object)GetMeta(db, "created") ?? DBNull.Value; }

        public static string CanonicalName(string db) { return GetMeta(db, "name") ?? db; }

        static string HostPath(string p)
        {
            if (Path.DirectorySeparatorChar == '/' && p.Contains('\\') && !File.Exists(p)) p = p.Replace('\\', '/');
            return p;
        }

        public static void Backup(string db, string path)
        {
            if (!Exists(db)) throw new TsqlException(911, 16, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            path = HostPath(path);
            // An existing file at the path is deleted first, so each backup file holds one
            // database; SQL Server's BACKUP without INIT appends a new backup set to an existing
            // file instead.
            if (File.Exists(path)) File.Delete(path);
            using (var src = OpenFile(FilePath(db)))
            using (var dst = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString()))
            {
                dst.Open();
                src.BackupDatabase(dst);
                using (var cmd = dst.CreateCommand()) { cmd.CommandText = "PRAGMA journal_mode = DELETE;"; cmd.ExecuteNonQuery(); }
            }
        }

        public static void Restore(string db, string path, bool replace)
        {
            path = HostPath(path);
            if (!File.Exists(path))
                throw new TsqlException(3201, 16, "Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.).");
            lock (gate)
            {
                // This throws whenever the database exists and replace is off, unlike SQL Server,
                // which raises 3154 only when the backup came from a different database.
                if (Exists(db) && !replace)
                    throw new TsqlException(3154, 16, "The backup set holds a backup of a database other than the existing '" + db + "' database.");
                string target = FilePath(db);
                foreach (var f in new[] { target + "-wal", target + "-shm" }) if (File.Exists(f)) File.Delete(f);
                using (var src = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, Mode = SqliteOpenMode.ReadOnly }.ToString()))
                using (var dst = OpenFile(target))
                {
                    src.Open();
                    src.BackupDatabase(dst);
                }
                using (var c = OpenFile(target)) Init(c, db, GetMetaFile(target, "created") == null);
            }
        }

        public static void SetMeta(string db, string key, string value)
        {
            using (var c = OpenFile(FilePath(db)))
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "INSERT OR REPLACE INTO __ts_meta(k, v) VALUES (@k, @v)";
                cmd.Parameters.AddWithValue("@k", key);
                cmd.Parameters.AddWithValue("@v", value);
                cmd.ExecuteNonQuery();
            }
        }
    }

    public static class Values
    {
        public static string FormatDate(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture); }

        // mm/dd before dd/mm: the code logs in with LANGUAGE=us_english, whose date order is mdy
        static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "yyyy-MM-ddTHH:mm:ss", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss"
        };

        // how dates are kept in the files (FormatDate, or as the code wrote them)
        static readonly string[] StoredDateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };

        /// <summary>CONVERT(varchar(n), v[, style]): a date with style 101 is written mm/dd/yyyy; cut to n characters.</summary>
        public static string ToVarchar(object v, long n, long? stile)
        {
            if (v == null || v is DBNull) return null;
            string s = ToText(v);
            if (stile != null && DateTime.TryParseExact(s, StoredDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
            {
                // Any style but 101 is rejected for date text, unlike SQL Server, which also
                // accepts other date styles such as 103 and 112.
                if (stile != 101) throw new TsqlException(102, 15, "CONVERT style " + stile + " is not supported by the stand-in.");
                s = d.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            }
            return n > 0 && s.Length > n ? s.Substring(0, (int)n) : s;
        }

        public static DateTime ToDate(object v)
        {
            if (v is DateTime d) return d;
            if (v is string s)
            {
                if (DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
                throw new TsqlException(241, 16, "Conversion failed when converting date and/or time from character string.");
            }
            if (v is long l) return new DateTime(1900, 1, 1).AddDays(l);
            if (v is double x) return new DateTime(1900, 1, 1).AddDays(x);
            throw new TsqlException(241, 16, "Conversion failed when converting date and/or time from character string.");
        }

        public static long ToLong(object v)
        {
            switch (v)
            {
                case long l: return l;
                case int i: return i;
                case bool b: return b ? 1 : 0;
                case double d: return (long)d;
                case decimal m: return (long)m;
                case string s:
                    if (long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var r)) return r;
                    // A string such as '1.5' becomes 1 here, and 'true' becomes 1 just below; SQL
                    // Server refuses both when converting to int.
                    if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var dd)) return (long)dd;
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
                    throw new TsqlException(245, 16, "Conversion failed when converting the varchar value '" + s + "' to data type int.");
                default: return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            }
        }

        public static double ToDouble(object v)
        {
            if (v is string s)
            {
                if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d;
                throw new TsqlException(8114, 16, "Error converting data type varchar to float.");
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        public static decimal ToDecimal(object v)
        {
            if (v is string s)
            {
                if (decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d;
                throw new TsqlException(8114, 16, "Error converting data type varchar to numeric.");
            }
            if (v is double x) return (decimal)x;
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        public static string ToText(object v)
        {
            switch (v)
            {
                case string s: return s;
                // Doubles are written with round-trip precision, while SQL Server's default
                // float-to-varchar conversion keeps at most six significant digits.
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case byte[] b: return System.Text.Encoding.UTF8.GetString(b);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Normalises a value assigned to a variable of a declared type (SQL Server converts on assignment).</summary>
        public static object Coerce(object v, ColType t)
        {
            if (v == null || v is DBNull || t == null) return v ?? DBNull.Value;
            switch (t.Name)
            {
                case "int": case "bigint": case "smallint": case "tinyint": case "bit":
                    // No range check is made, so 300 stays 300 as a tinyint, whereas SQL Server
                    // raises an arithmetic overflow error.
                    return t.Name == "bit" ? (ToLong(v) != 0 ? 1L : 0L) : ToLong(v);
                case "float": case "real": case "decimal": case "money": case "smallmoney":
                    // decimal, money and smallmoney become double, losing the exact fixed scale
                    // these types keep in SQL Server.
                    return ToDouble(v);
                case "datetime": case "smalldatetime": case "date": case "datetime2":
                    // All four types give the same millisecond text, so date keeps a time part and
                    // datetime2 drops digits past three; SQL Server stores date without time and
                    // datetime2 with up to seven fractional digits.
                    return FormatDate(ToDate(v));
                case "varchar": case "nvarchar": case "char": case "nchar":
                    {
                        string s = ToText(v);
                        // char and nchar are only cut, never padded with spaces to their length as
                        // SQL Server does.
                        if (t.Length > 0 && s.Length > t.Length) s = s.Substring(0, t.Length);
                        return s;
                    }
                case "text": case "ntext": case "uniqueidentifier":
                    return ToText(v);
                default:
                    return v;
            }
        }
    }
}
