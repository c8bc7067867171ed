// SQL Server stand-in: runs a T-SQL batch on SQLite, one statement after another, and gives back
// what SQL Server would send for it: result sets typed from the declared column types, row counts,
// transaction changes and errors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs T-SQL on SQLite and hands back ResultSet, Done, TranChange and SqlError objects. Column
    /// types come from the SQLite column's declared type text, or from the returned values where a
    /// column has none, whereas SQL Server takes them from its schema and from expression types.
    /// </summary>
    sealed class Column
    {
        public string Name;
        /// <summary>int, bigint, smallint, tinyint, bit, float, real, decimal, datetime, nvarchar or varbinary.</summary>
        public string Type;
        /// <summary>nvarchar: characters, varbinary: bytes; -1 for (max).</summary>
        public int Size;
        public byte Precision = 18, Scale;
        public bool Nullable = true, Identity, Updatable;
    }

    sealed class ResultSet
    {
        public List<Column> Columns = new List<Column>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>The end of one statement: SQL Server's command code and, for DML and SELECT, the row count.</summary>
    sealed class Done
    {
        public ushort CurCmd;
        public long? Count;
    }

    /// <summary>A transaction started (8), committed (9) or rolled back (10), as ENVCHANGE tells it.</summary>
    sealed class TranChange
    {
        public byte Type;
        public long Id;
    }

    sealed class Param
    {
        public object Value;
        public bool IsText;
    }

    sealed class Engine : IDisposable
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly Regex ParamRx = new Regex(@"@[\w#$@]+");
        static long lastTranId;
        readonly SqliteConnection db;
        readonly Dictionary<string, Dictionary<string, string>> declared = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        public readonly string Catalog;
        public int TranCount;
        public long TranId;

        public Engine(string file, string catalog)
        {
            Catalog = catalog;
            db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, DefaultTimeout = 60 }.ToString());
            db.Open();
            Exec("pragma journal_mode=wal");
            Exec("pragma busy_timeout=60000");
            CreateCatalog();
        }

        static readonly Dictionary<string, int> XTypes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            ["bit"] = 104, ["tinyint"] = 48, ["smallint"] = 52, ["int"] = 56, ["bigint"] = 127, ["real"] = 59, ["float"] = 62, ["decimal"] = 106,
            ["numeric"] = 108, ["money"] = 60, ["datetime"] = 61, ["char"] = 175, ["varchar"] = 167, ["nchar"] = 239, ["nvarchar"] = 231,
            ["text"] = 35, ["ntext"] = 99, ["binary"] = 173, ["varbinary"] = 165, ["image"] = 34,
        };

        /// <summary>SQL Server's catalog as it reads a table's structure (sysobjects, syscolumns, systypes,
        /// sysindexes, sysindexkeys, syscomments, COLUMNPROPERTY): views over SQLite's schema, with the
        /// table's rowid as its object id. Descriptions (sysproperties, sys.extended_properties) are none.</summary>
        void CreateCatalog()
        {
            db.CreateFunction("tsql_type", (string decl, string what) => TypeInfo(decl, what));
            db.CreateFunction("columnproperty", (long id, string column, string property) => ColumnProperty(id, column, property));
            const string columns = " from main.sqlite_master m, pragma_table_info(m.name) c where m.type = 'table' and m.name not like 'sqlite%'";
            // These views list only tables and their primary keys, with the primary key as index
            // 1, and the two property views are always empty. SQL Server's sysobjects and
            // sysindexes also list views, procedures, other constraints and every index, and its
            // property views return stored descriptions.
            foreach (string view in new[]
            {
                "systypes as " + string.Join(" union all ", XTypes.Select(t => "select '" + t.Key + "' as name, " + t.Value + " as xtype")),
                "sysobjects as select m.rowid as id, m.name as name, 'U' as xtype from main.sqlite_master m where m.type = 'table' and m.name not like 'sqlite%'"
                    + " union all select distinct -m.rowid, 'PK_' || m.name, 'PK'" + columns + " and c.pk > 0",
                "sysindexes as select distinct m.rowid as id, 1 as indid, 'PK_' || m.name as name" + columns + " and c.pk > 0",
                "sysindexkeys as select m.rowid as id, 1 as indid, c.cid + 1 as colid" + columns + " and c.pk > 0",
                "syscolumns as select m.rowid as id, c.name as name, c.cid + 1 as colid, c.cid + 1 as colorder, tsql_type(c.type, 'xtype') as xtype,"
                    + " tsql_type(c.type, 'length') as length, cast(c.\"notnull\" = 0 and c.pk = 0 as integer) as isnullable,"
                    + " case when c.dflt_value is null then 0 else -(m.rowid * 1000 + c.cid + 1) end as cdefault" + columns,
                "syscomments as select -(m.rowid * 1000 + c.cid + 1) as id, c.dflt_value as text" + columns + " and c.dflt_value is not null",
                "sysproperties as select 0 as id, 0 as smallid, null as value where 0",
                "extended_properties as select 0 as class, 0 as major_id, 0 as minor_id, null as value where 0",
            })
                Exec("create temp view if not exists " + view);
        }

        static object TypeInfo(string decl, string what)
        {
            string b = Regex.Match(decl ?? "", @"^\s*(\w+)").Groups[1].Value.ToLowerInvariant();
            if (b == "integer") b = "int";
            if (what == "xtype") return XTypes.TryGetValue(b, out int x) ? x : (object)null;
            var col = new Column();
            SetType(col, decl ?? "");
            return col.Type switch
            {
                "int" => 4, "bigint" => 8, "smallint" => 2, "tinyint" or "bit" => 1, "float" or "datetime" => 8, "real" => 4,
                "decimal" => col.Precision <= 9 ? 5 : col.Precision <= 19 ? 9 : col.Precision <= 28 ? 13 : 17,
                _ => b == "text" || b == "ntext" || b == "image" ? 16 : col.Size < 0 ? -1 : b.StartsWith("n") ? col.Size * 2 : col.Size,
            };
        }

        object ColumnProperty(long id, string column, string property)
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = "select c.type, c.pk from main.sqlite_master m, pragma_table_info(m.name) c where m.rowid = @id and c.name = @c collate nocase";
            cmd.Parameters.AddWithValue("@id", id);
            cmd.Parameters.AddWithValue("@c", column ?? "");
            using var r = cmd.ExecuteReader();
            if (!r.Read()) return null;
            var col = new Column();
            SetType(col, r.GetString(0));
            switch (property?.ToLowerInvariant())
            {
                // An identity column is the autoincrement key that create table made of it.
                case "isidentity": return r.GetString(0).Equals("integer", StringComparison.OrdinalIgnoreCase) && r.GetInt64(1) > 0 ? 1 : 0;
                case "precision":
                    return col.Type switch
                    {
                        "int" => 10, "bigint" => 19, "smallint" => 5, "tinyint" => 3, "bit" => 1, "float" => 53, "real" => 24, "datetime" => 23,
                        "decimal" => col.Precision, _ => col.Size,
                    };
                case "scale":
                    return col.Type switch { "int" or "bigint" or "smallint" or "tinyint" or "bit" => 0, "datetime" => 3, "decimal" => col.Scale, _ => (object)null };
                default: return null;
            }
        }

        public void Dispose() => db.Dispose();

        void Exec(string sql)
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        /// <summary>Rolls back what the session left open, as a connection reset does.</summary>
        public TranChange Reset()
        {
            if (TranCount == 0) return null;
            Exec("rollback");
            TranCount = 0;
            return new TranChange { Type = 10, Id = TranId };
        }

        public TranChange Begin()
        {
            if (TranCount++ > 0) return null;
            // Begin immediate takes SQLite's write lock on the whole database file, so another
            // session's writes wait up to the 60-second busy timeout until commit or rollback. SQL
            // Server locks rows or pages by default.
            Exec("begin immediate");
            TranId = System.Threading.Interlocked.Increment(ref lastTranId);
            return new TranChange { Type = 8, Id = TranId };
        }

        public TranChange Commit()
        {
            if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--TranCount > 0) return null;
            Exec("commit");
            return new TranChange { Type = 9, Id = TranId };
        }

        public TranChange Rollback()
        {
            if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            return Reset();
        }

        /// <summary>Runs a batch. The outcomes are ResultSet, Done, TranChange and SqlError objects in
        /// the order SQL Server sends them; the batch stops at the first error, and a transaction that
        /// the batch itself began is then rolled back.</summary>
        public List<object> Run(string sql, Dictionary<string, Param> ps)
        {
            // The stub stops the batch at the first error of any kind and rolls back a transaction
            // the batch began. SQL Server carries on after statement-level errors such as a
            // duplicate key or a NULL insert, and leaves the transaction open, unless XACT_ABORT
            // is on.
            var outcome = new List<object>();
            int startCount = TranCount;
            try
            {
                foreach (var st in TSql.Split(sql))
                {
                    object change = null;
                    var second = st.Toks.Count > 1 ? st.Toks[1] : null;
                    switch (st.Kind)
                    {
                        case "begin":
                            // Only BEGIN TRAN and BEGIN TRANSACTION pass here. SQL Server also
                            // accepts BEGIN...END blocks and BEGIN TRY.
                            if (second == null || !(second.Is("tran") || second.Is("transaction"))) throw new SqlError(102, "Incorrect syntax near 'begin'.");
                            change = Begin();
                            break;
                        case "commit": change = Commit(); break;
                        case "rollback": change = Rollback(); break;
                        // SET statements are accepted and ignored. SQL Server applies them, for
                        // example NOCOUNT, which drops the row counts, and XACT_ABORT.
                        case "set": break;
                        case "use":
                            // USE succeeds only for the catalog this engine was opened with. SQL
                            // Server switches to any existing database.
                            if (second == null || !second.Text.Equals(Catalog, StringComparison.OrdinalIgnoreCase))
                                throw new SqlError(911, "Database '" + second?.Text + "' does not exist. Make sure that the name is entered correctly.");
                            break;
                        default:
                            Execute(st, ps, outcome);
                            continue;
                    }
                    if (change != null) outcome.Add(change);
                    outcome.Add(new Done());
                }
            }
            catch (SqlError e)
            {
                Fail(outcome, e, startCount);
            }
            catch (SqliteException e)
            {
                Fail(outcome, Map(e), startCount);
            }
            catch (Exception e) when (e is InvalidOperationException || e is ArgumentException || e is FormatException)
            {
                Fail(outcome, new SqlError(50000, e.Message), startCount);
            }
            return outcome;
        }

        void Fail(List<object> outcome, SqlError e, int startCount)
        {
            if (startCount == 0 && TranCount > 0) outcome.Add(Reset());
            outcome.Add(e);
        }

        static SqlError Map(SqliteException e)
        {
            string m = e.Message;
            int at = m.IndexOf("SQLite Error", StringComparison.Ordinal);
            Match x;
            if ((x = Regex.Match(m, @"no such table: (?:main\.)?([^\s']+)")).Success) return new SqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"no such column: ([^\s']+)")).Success) return new SqlError(207, "Invalid column name '" + x.Groups[1].Value.Split('.').Last() + "'.");
            if ((x = Regex.Match(m, @"near ""(.*?)"": syntax error")).Success) return new SqlError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"NOT NULL constraint failed: ([^\s']+)")).Success) return new SqlError(515, "Cannot insert the value NULL into column '" + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
            // SQL Server's message for 2627 names the constraint, the object and the duplicate key
            // value. Here SQLite's own text is appended instead.
            if (m.Contains("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE constraint. Cannot insert duplicate key. " + m);
            if ((x = Regex.Match(m, @"table ([^\s']+) already exists")).Success) return new SqlError(2714, "There is already an object named '" + x.Groups[1].Value + "' in the database.");
            // Any SQLite error not matched above becomes number 50000, the number SQL Server gives
            // user-raised errors, instead of the number SQL Server would use for that failure.
            return new SqlError(50000, m);
        }

        static ushort CurCmd(string kind) => kind switch { "select" => 0xC1, "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };

        void Execute(Statement st, Dictionary<string, Param> ps, List<object> outcome)
        {
            string sql = TSql.Translate(st, name => ps.TryGetValue(name, out var p) && p.IsText);
            if (st.Kind == "create" || st.Kind == "drop" || st.Kind == "alter") declared.Clear();
            using var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            foreach (string name in ParamRx.Matches(sql).Select(m => m.Value).Distinct())
            {
                if (!ps.TryGetValue(name, out var p)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                cmd.Parameters.AddWithValue(name, p.Value ?? DBNull.Value);
            }
            using var r = cmd.ExecuteReader();
            if (r.FieldCount == 0)
            {
                ushort cur = CurCmd(st.Kind);
                outcome.Add(new Done { CurCmd = cur, Count = cur == 0 ? (long?)null : Math.Max(0, r.RecordsAffected) });
                return;
            }
            var rs = new ResultSet();
            var schema = r.GetSchemaTable();
            for (int i = 0; i < r.FieldCount; i++)
            {
                var row = schema.Rows[i];
                string table = row["BaseTableName"] as string, column = row["BaseColumnName"] as string;
                string name = r.GetName(i);
                var col = new Column { Name = name };
                if (!string.IsNullOrEmpty(table) && !string.IsNullOrEmpty(column))
                {
                    // A column without a declared type (the catalog views' rowid) takes it from its values.
                    string declaredType = DeclaredType(table, column);
                    if (declaredType != "") SetType(col, declaredType);
                    col.Identity = row["IsAutoIncrement"] is true;
                    col.Nullable = !(row["AllowDBNull"] is false) && !col.Identity;
                    col.Updatable = !col.Identity;
                }
                else if (!Regex.IsMatch(name, @"^[\p{L}_#][\p{L}\p{N}_#$@]*$")) col.Name = "";
                rs.Columns.Add(col);
            }
            while (r.Read())
            {
                var values = new object[r.FieldCount];
                r.GetValues(values);
                rs.Rows.Add(values);
            }
            for (int i = 0; i < rs.Columns.Count; i++) Convert(rs, i);
            outcome.Add(rs);
            outcome.Add(new Done { CurCmd = 0xC1, Count = rs.Rows.Count });
        }

        string DeclaredType(string table, string column)
        {
            if (!declared.TryGetValue(table, out var cols))
            {
                cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using var cmd = db.CreateCommand();
                cmd.CommandText = "select name, type from pragma_table_info(@t)";
                cmd.Parameters.AddWithValue("@t", table);
                using var r = cmd.ExecuteReader();
                while (r.Read()) cols[r.GetString(0)] = r.GetString(1);
                declared[table] = cols;
            }
            return cols.TryGetValue(column, out var type) ? type : "";
        }

        static void SetType(Column col, string declaredType)
        {
            var m = Regex.Match(declaredType.ToLowerInvariant(), @"^\s*(\w+)\s*(?:\(\s*(-?\d+)\s*(?:,\s*(\d+)\s*)?\))?");
            string b = m.Groups[1].Value;
            int size = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0;
            switch (b)
            {
                case "int": case "integer": col.Type = "int"; break;
                case "bigint": case "smallint": case "tinyint": case "bit": case "float": case "real": case "datetime": col.Type = b; break;
                case "smalldatetime": case "date": case "datetime2": col.Type = "datetime"; break;
                case "decimal": case "numeric":
                    col.Type = "decimal";
                    col.Precision = (byte)(m.Groups[2].Success ? size : 18);
                    col.Scale = (byte)(m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0);
                    break;
                case "money": col.Type = "decimal"; col.Precision = 19; col.Scale = 4; break;
                case "varbinary": case "binary": case "image": col.Type = "varbinary"; col.Size = b == "image" || size < 0 ? -1 : Math.Max(size, 1); break;
                case "text": case "ntext": col.Type = "nvarchar"; col.Size = -1; break;
                // A character type with no length gets 4000, and any type name not matched above
                // reads as nvarchar. In a SQL Server column definition, nvarchar or varchar
                // without a length means a length of 1, and an unknown type name is an error.
                default: col.Type = "nvarchar"; col.Size = size < 0 ? -1 : size > 0 ? size : 4000; break;
            }
        }

        static readonly string[] DateFormats = { DateFormat, "yyyy-MM-dd HH:mm:ss.ff", "yyyy-MM-dd HH:mm:ss.f", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss" };

        public static bool TryDate(string s, out DateTime d) =>
            DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);

        /// <summary>Gives the values of column i the column's type. A column with no declared type
        /// takes it from its values; a value that does not fit its declared type turns the column
        /// into text, as the values are stored.</summary>
        static void Convert(ResultSet rs, int i)
        {
            var col = rs.Columns[i];
            var values = rs.Rows.Select(row => row[i]).Where(v => !(v is DBNull)).ToList();
            // A NOT NULL column still gives NULL from the outer side of a join.
            if (values.Count < rs.Rows.Count) col.Nullable = true;
            // With no rows, or only NULLs, the column becomes nvarchar(4000), and a text column
            // whose values all parse as dates becomes datetime. SQL Server derives the type from
            // the expression itself.
            if (col.Type == null)
            {
                if (values.Count > 0 && values.All(v => v is long)) col.Type = values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? "int" : "bigint";
                else if (values.Count > 0 && values.All(v => v is long || v is double)) col.Type = "float";
                else if (values.Count > 0 && values.All(v => v is byte[])) { col.Type = "varbinary"; col.Size = -1; }
                else if (values.Count > 0 && values.All(v => v is string s && s.Length >= 19 && TryDate(s, out _))) col.Type = "datetime";
                else { col.Type = "nvarchar"; col.Size = 4000; }
            }
            foreach (var row in rs.Rows)
            {
                if (row[i] is DBNull) continue;
                object v = To(col.Type, row[i]);
                if (v == null)
                {
                    // One value that does not convert turns the whole column into text. SQL Server
                    // enforces the declared type on storage, so its results never change type this
                    // way.
                    col.Type = "nvarchar";
                    col.Size = 4000;
                    foreach (var r2 in rs.Rows) if (!(r2[i] is DBNull)) r2[i] = To("nvarchar", r2[i]);
                    break;
                }
                row[i] = v;
            }
            if (col.Type == "nvarchar" && col.Size != -1)
            {
                int longest = rs.Rows.Select(row => row[i] is string s ? s.Length : 0).DefaultIfEmpty(0).Max();
                // The reported nvarchar size grows to the longest value returned, and beyond 4000
                // characters it becomes max. SQL Server reports the declared size whatever the
                // data.
                if (longest > col.Size) col.Size = longest > 4000 ? -1 : longest;
            }
        }

        static object To(string type, object v)
        {
            var inv = CultureInfo.InvariantCulture;
            string s = v as string;
            try
            {
                switch (type)
                {
                    case "int": return v is string ? int.Parse(s.Trim(), inv) : System.Convert.ToInt32(v, inv);
                    case "bigint": return v is string ? long.Parse(s.Trim(), inv) : System.Convert.ToInt64(v, inv);
                    case "smallint": return v is string ? short.Parse(s.Trim(), inv) : System.Convert.ToInt16(v, inv);
                    case "tinyint": return v is string ? byte.Parse(s.Trim(), inv) : System.Convert.ToByte(v, inv);
                    case "bit":
                        if (s != null) return s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || s.Trim() == "1" ? true
                                : s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) || s.Trim() == "0" ? (object)false : null;
                        return System.Convert.ToInt64(v, inv) != 0;
                    case "float": return v is string ? double.Parse(s.Trim(), NumberStyles.Float, inv) : System.Convert.ToDouble(v, inv);
                    case "real": return v is string ? float.Parse(s.Trim(), NumberStyles.Float, inv) : System.Convert.ToSingle(v, inv);
                    case "decimal": return v is string ? decimal.Parse(s.Trim(), NumberStyles.Float, inv) : System.Convert.ToDecimal(v, inv);
                    case "datetime": return s != null && TryDate(s, out var d) ? d : (object)null;
                    case "varbinary": return v as byte[];
                    default:
                        return v switch
                        {
                            double dbl => dbl.ToString("R", inv),
                            byte[] bytes => System.Convert.ToBase64String(bytes),
                            _ => System.Convert.ToString(v, inv),
                        };
                }
            }
            catch (FormatException) { return null; }
            catch (OverflowException) { return null; }
        }

        /// <summary>Runs a schema script: batches separated by GO lines, all in one transaction.</summary>
        public void RunScript(string text)
        {
            Exec("begin immediate");
            foreach (string batch in Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                var e = Run(batch, new Dictionary<string, Param>()).OfType<SqlError>().FirstOrDefault();
                if (e != null) throw new InvalidOperationException("script: " + e.Message + "\n" + batch.Trim());
            }
            Exec("commit");
        }
    }
}
