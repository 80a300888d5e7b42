// Stand-in for the bridge's Oracle backend (BrideDex/MakeProg.Bridge.Oracle.*): no Oracle server runs here, so it works, through
// Npgsql, on the PostgreSQL server of the setting Bridge:PostgreSql (its host, port and database) with the login the app sends. An
// Oracle user is a PostgreSQL schema; lists, scripts, dependencies and the table designer come from PostgreSQL's catalog, packages
// and synonyms (which PostgreSQL has no notion of) from the state seeded by seed.oracle.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bridge.Core;
using static Bridge.Core.Designer;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace Bridge.Backends
{
    /// <summary>What the Oracle and DB2 stand-ins share: the PostgreSQL login, catalog lists, object scripts and Execute.</summary>
    static class Catalog
    {
        const string Rel = "FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace";

        /// <summary>The object's DDL by name (@n) and schema (@o), per entity.</summary>
        public static readonly Dictionary<string, string> Scripts = new Dictionary<string, string>
        {
            ["TABLE"] = $"""
                SELECT format(E'CREATE TABLE %I.%I (\n  %s\n);', n.nspname, c.relname, concat_ws(E',\n  ',
                  (SELECT string_agg(format('%I %s%s%s', a.attname, format_type(a.atttypid, a.atttypmod), ' DEFAULT ' || pg_get_expr(d.adbin, d.adrelid),
                    CASE WHEN a.attnotnull THEN ' NOT NULL' END), E',\n  ' ORDER BY a.attnum)
                   FROM pg_attribute a LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum WHERE a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped),
                  (SELECT string_agg(format('CONSTRAINT %I %s', k.conname, pg_get_constraintdef(k.oid)), E',\n  ' ORDER BY k.contype <> 'p', k.conname) FROM pg_constraint k WHERE k.conrelid = c.oid)))
                {Rel} WHERE c.relname = @n AND n.nspname = @o AND c.relkind IN ('r', 'p')
                """,
            ["VIEW"] = $"""
                SELECT format(E'CREATE %s %I.%I AS\n%s', CASE c.relkind WHEN 'm' THEN 'MATERIALIZED VIEW' ELSE 'OR REPLACE VIEW' END, n.nspname, c.relname, pg_get_viewdef(c.oid, true))
                {Rel} WHERE c.relname = @n AND n.nspname = @o AND c.relkind IN ('v', 'm')
                """,
            ["INDEX"] = $"SELECT pg_get_indexdef(c.oid) || ';' {Rel} WHERE c.relname = @n AND n.nspname = @o AND c.relkind IN ('i', 'I')",
            ["PROCEDURE"] = "SELECT string_agg(pg_get_functiondef(p.oid) || ';', E'\\n') FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.proname = @n AND n.nspname = @o AND p.prokind = 'p'",
            ["FUNCTION"] = "SELECT string_agg(pg_get_functiondef(p.oid) || ';', E'\\n') FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.proname = @n AND n.nspname = @o AND p.prokind = 'f'",
            ["TRIGGER"] = $"SELECT string_agg(pg_get_triggerdef(g.oid, true) || ';', E'\\n') FROM pg_trigger g JOIN pg_class c ON c.oid = g.tgrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE g.tgname = @n AND n.nspname = @o",
            ["TYPE"] = """
                SELECT CASE t.typtype WHEN 'e' THEN format('CREATE TYPE %I.%I AS ENUM (%s);', n.nspname, t.typname, (SELECT string_agg(quote_literal(enumlabel), ', ' ORDER BY enumsortorder) FROM pg_enum WHERE enumtypid = t.oid))
                  WHEN 'd' THEN format('CREATE DOMAIN %I.%I AS %s%s%s;', n.nspname, t.typname, format_type(t.typbasetype, t.typtypmod), ' DEFAULT ' || t.typdefault, CASE WHEN t.typnotnull THEN ' NOT NULL' END)
                  WHEN 'r' THEN format('CREATE TYPE %I.%I AS RANGE (SUBTYPE = %s);', n.nspname, t.typname, (SELECT format_type(rngsubtype, NULL) FROM pg_range WHERE rngtypid = t.oid))
                  ELSE format(E'CREATE TYPE %I.%I AS (\n  %s\n);', n.nspname, t.typname, (SELECT string_agg(format('%I %s', a.attname, format_type(a.atttypid, a.atttypmod)), E',\n  ' ORDER BY a.attnum)
                    FROM pg_attribute a WHERE a.attrelid = t.typrelid AND a.attnum > 0 AND NOT a.attisdropped)) END
                FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace WHERE t.typname = @n AND n.nspname = @o AND t.typtype IN ('c', 'e', 'd', 'r')
                """,
            ["SEQUENCE"] = """
                SELECT format('CREATE SEQUENCE %I.%I AS %s INCREMENT BY %s MINVALUE %s MAXVALUE %s START WITH %s CACHE %s%s;', schemaname, sequencename, data_type::text, increment_by,
                  min_value, max_value, start_value, cache_size, CASE WHEN cycle THEN ' CYCLE' ELSE '' END) FROM pg_sequences WHERE sequencename = @n AND schemaname = @o
                """,
            ["CONSTRAINT"] = $"SELECT string_agg(format('ALTER TABLE %I.%I ADD CONSTRAINT %I %s;', n.nspname, c.relname, k.conname, pg_get_constraintdef(k.oid)), E'\\n') FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE k.conname = @n AND n.nspname = @o",
        };

        /// <summary>Signs in to the setting's PostgreSQL server (its host and port) with the given login and database (none: the setting's).</summary>
        public static Reply Login(string backend, string user, string password, string database)
        {
            var setting = new NpgsqlConnectionStringBuilder(BridgeServer.Setting("PostgreSql"));
            var builder = new NpgsqlConnectionStringBuilder { Host = setting.Host, Port = setting.Port, Database = string.IsNullOrEmpty(database) ? setting.Database : database, Username = user, Password = password };
            using (var conn = new NpgsqlConnection(builder.ConnectionString)) conn.Open();
            return Reply.Ok(Sessions.Open(backend, builder.ConnectionString).Token);
        }

        static NpgsqlConnection Open(Call c)
        {
            var conn = new NpgsqlConnection(c.State<string>());
            conn.Open();
            return conn;
        }

        static Dictionary<string, object> Args(Call c, string[] names) => Enumerable.Range(0, names.Length).ToDictionary(i => "@" + names[i], i => (object)c.S(i + 1));

        /// <summary>One page of sql; names are the @parameters bound to the call's parameters 1..n.</summary>
        public static Reply List(Call c, string sql, params string[] names)
        {
            using var conn = Open(c);
            return Reply.Matrix(null, Tables.Page(c, conn, Dialect.PostgreSql, sql, Args(c, names)));
        }

        /// <summary>[T, table, schema]: the table's rows.</summary>
        public static Reply Browse(Call c) => List(c, $"SELECT * FROM {Dialect.PostgreSql.Id(c.S(2))}.{Dialect.PostgreSql.Id(c.S(1))}");

        /// <summary>All the rows of sql; names are the @parameters bound to the call's parameters 1..n.</summary>
        public static Table Query(Call c, string sql, params string[] names)
        {
            using var conn = Open(c);
            return Tables.Query(conn, sql, Args(c, names))[0];
        }

        /// <summary>[T, name, schema, entity]: the object's DDL in the first row of a table whose one column is named column.</summary>
        public static Reply Script(Call c, string column, string entity)
        {
            if (!Scripts.TryGetValue(entity ?? "", out var sql)) return Reply.Fail("Unknown object type " + entity);
            var table = Query(c, sql, "n", "o");
            if (table.Rows.Count == 0 || table.Rows[0].Columns[0].Value == null) return Reply.Fail($"{c.S(3)} {c.S(1)} not found");
            table.Columns[0].Name = table.Columns[0].Header = column;
            return Reply.Matrix(null, table);
        }

        /// <summary>[T, sql, nonQuery "S"/"N", schema]: the sql as given, with the schema (if any) as the search path.</summary>
        public static Reply Execute(Call c)
        {
            using var conn = Open(c);
            if (!string.IsNullOrEmpty(c.S(3))) Tables.Query(conn, "SELECT set_config('search_path', quote_ident(@s), false)", new Dictionary<string, object> { ["@s"] = c.S(3) });
            return Tables.Execute(conn, c.S(1), c.S(2));
        }

        /// <summary>One page of the seeded entries whose fields equal the call's parameters 1..n (keys: those fields, in order).</summary>
        public static Reply Seeded(Call c, IEnumerable<JToken> items, string[] keys, params string[] columns) =>
            Seed.List(c, items.Where(o => keys.Select((k, i) => Seed.Same(o[k], c.S(i + 1))).All(x => x)), columns);
    }

    public class OracleBackend : IBackend
    {
        const string Owner = "JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = @o";
        const string Columns = """
            SELECT a.attname AS "COLUMN_NAME", format_type(a.atttypid, NULL) AS "DATA_TYPE", information_schema._pg_char_max_length(a.atttypid, a.atttypmod) AS "DATA_LENGTH",
              information_schema._pg_numeric_precision(a.atttypid, a.atttypmod) AS "DATA_PRECISION", information_schema._pg_numeric_scale(a.atttypid, a.atttypmod) AS "DATA_SCALE",
              CASE WHEN a.attnotnull THEN 'N' ELSE 'Y' END AS "NULLABLE",
              CASE WHEN EXISTS (SELECT 1 FROM pg_index i WHERE i.indrelid = c.oid AND i.indisprimary AND a.attnum = ANY (i.indkey)) THEN 'Yes' ELSE 'No' END AS "IS_PRIMARYKEY",
              pg_get_expr(d.adbin, d.adrelid) AS "DATA_DEFAULT", a.attnum AS "COLUMN_ID"
            FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
            JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND n.nspname = @o AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum
            """;
        static string Indexes(string table) => $"""
            SELECT x.relname AS "INDEX_NAME", c.relname AS "TABLE_NAME", upper(am.amname) AS "INDEX_TYPE", CASE WHEN i.indisunique THEN 'UNIQUE' ELSE 'NONUNIQUE' END AS "UNIQUENESS",
              COALESCE(s.spcname, 'pg_default') AS "TABLESPACE_NAME"
            FROM pg_index i JOIN pg_class x ON x.oid = i.indexrelid JOIN pg_am am ON am.oid = x.relam LEFT JOIN pg_tablespace s ON s.oid = x.reltablespace
            JOIN pg_class c ON c.oid = i.indrelid {Owner} {table} ORDER BY 1
            """;
        const string IndexColumns = """
            SELECT pg_get_indexdef(i.indexrelid, k.n, true) AS "COLUMN_NAME", k.n AS "COLUMN_POSITION", CASE WHEN i.indoption[k.n - 1] & 1 = 1 THEN 'DESC' ELSE 'ASC' END AS "DESCEND"
            FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid CROSS JOIN generate_series(1, i.indnatts) k(n) JOIN pg_namespace n ON n.oid = c.relnamespace
            WHERE c.relname = @i AND n.nspname = @o ORDER BY 2
            """;
        static string Triggers(string table) => $"""
            SELECT g.tgname AS "TRIGGER_NAME", c.relname AS "TABLE_NAME",
              CASE WHEN g.tgtype & 2 <> 0 THEN 'BEFORE' WHEN g.tgtype & 64 <> 0 THEN 'INSTEAD OF' ELSE 'AFTER' END || CASE WHEN g.tgtype & 1 <> 0 THEN ' EACH ROW' ELSE ' STATEMENT' END AS "TRIGGER_TYPE",
              concat_ws(' OR ', CASE WHEN g.tgtype & 4 <> 0 THEN 'INSERT' END, CASE WHEN g.tgtype & 16 <> 0 THEN 'UPDATE' END, CASE WHEN g.tgtype & 8 <> 0 THEN 'DELETE' END,
                CASE WHEN g.tgtype & 32 <> 0 THEN 'TRUNCATE' END) AS "TRIGGERING_EVENT", CASE g.tgenabled WHEN 'D' THEN 'DISABLED' ELSE 'ENABLED' END AS "STATUS"
            FROM pg_trigger g JOIN pg_class c ON c.oid = g.tgrelid {Owner} AND NOT g.tgisinternal {table} ORDER BY 1
            """;
        static string Routines(string kind) => $"""
            SELECT p.proname AS "OBJECT_NAME", '{(kind == "p" ? "PROCEDURE" : "FUNCTION")}' AS "OBJECT_TYPE", pg_get_function_identity_arguments(p.oid) AS "ARGUMENTS",
              pg_get_function_result(p.oid) AS "RETURNS", l.lanname AS "LANGUAGE"
            FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace JOIN pg_language l ON l.oid = p.prolang WHERE p.prokind = '{kind}' AND n.nspname = @o ORDER BY 1
            """;
        const string Arguments = """
            SELECT COALESCE(a.parameter_name, '$' || a.ordinal_position) AS "ARGUMENT_NAME", a.ordinal_position AS "POSITION", a.data_type AS "DATA_TYPE",
              CASE a.parameter_mode WHEN 'INOUT' THEN 'IN/OUT' ELSE a.parameter_mode END AS "IN_OUT"
            FROM information_schema.parameters a JOIN information_schema.routines r ON r.specific_name = a.specific_name AND r.specific_schema = a.specific_schema
            WHERE r.routine_name = @n AND r.routine_schema = @o ORDER BY r.specific_name, a.ordinal_position
            """;
        // Who depends on whom: views (their rules), column defaults, constraints and triggers count as their table's or their own dependencies.
        static string Dependencies(string name, string other) => $"""
            WITH o AS (
              SELECT 'pg_class'::regclass AS cls, c.oid, n.nspname AS owner, c.relname AS name, CASE c.relkind WHEN 'v' THEN 'VIEW' WHEN 'm' THEN 'MATERIALIZED VIEW'
                WHEN 'S' THEN 'SEQUENCE' WHEN 'i' THEN 'INDEX' WHEN 'I' THEN 'INDEX' WHEN 'c' THEN 'TYPE' ELSE 'TABLE' END AS type
              FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.oid >= 16384
              UNION ALL SELECT 'pg_proc'::regclass, p.oid, n.nspname, p.proname, CASE p.prokind WHEN 'p' THEN 'PROCEDURE' ELSE 'FUNCTION' END
              FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.oid >= 16384
              UNION ALL SELECT 'pg_type'::regclass, t.oid, n.nspname, t.typname, 'TYPE' FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace WHERE t.typtype IN ('e', 'd', 'r') AND t.oid >= 16384
              UNION ALL SELECT 'pg_trigger'::regclass, g.oid, n.nspname, g.tgname, 'TRIGGER' FROM pg_trigger g JOIN pg_class c ON c.oid = g.tgrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE NOT g.tgisinternal)
            SELECT DISTINCT {other}.name AS "NAME", {other}.owner AS "OWNER", {other}.type AS "TYPE"
            FROM pg_depend x LEFT JOIN pg_rewrite w ON x.classid = 'pg_rewrite'::regclass AND w.oid = x.objid LEFT JOIN pg_attrdef a ON x.classid = 'pg_attrdef'::regclass AND a.oid = x.objid
              LEFT JOIN pg_constraint k ON x.classid = 'pg_constraint'::regclass AND k.oid = x.objid
              JOIN o d ON d.oid = COALESCE(w.ev_class, a.adrelid, k.conrelid, x.objid) AND d.cls = CASE WHEN COALESCE(w.ev_class, a.adrelid, k.conrelid) IS NULL THEN x.classid ELSE 'pg_class'::regclass END
              JOIN o r ON r.oid = x.refobjid AND r.cls = x.refclassid
            WHERE x.deptype IN ('n', 'a') AND x.objid >= 16384 AND (d.cls, d.oid) <> (r.cls, r.oid) AND 'INDEX' NOT IN (d.type, r.type) AND {name}.name = @n AND {name}.owner = @o ORDER BY 1
            """;

        /// <summary>
        /// The designer's type names here are PostgreSQL's, spelled as format_type gives them. They
        /// are not Oracle's, such as VARCHAR2 or NUMBER. CreateTable and AlterTable write them into
        /// their scripts unchanged.
        /// </summary>
        static readonly string[] dataTypes = { "bigint", "integer", "smallint", "numeric", "real", "double precision", "boolean", "character", "character varying", "text",
            "bytea", "date", "time without time zone", "timestamp without time zone", "timestamp with time zone", "interval", "uuid", "json", "jsonb" };

        JObject seed;

        public void Register(Registry r)
        {
            seed = Seed.Load("seed.oracle.json");
            r.AddLogin("Oracle.Connection", "GetToken", c => c.S(3) == "S" ? WindowsLogin() : Catalog.Login("Oracle", c.S(1), Crypto.Decrypt(c.S(2), c.S(c.Count - 1)), null));
            r.Add("Oracle.User", "GetAllUsers", c => Catalog.List(c, """
                SELECT n.nspname AS "USERNAME", n.oid AS "USER_ID", pg_get_userbyid(n.nspowner) AS "OWNER" FROM pg_namespace n
                WHERE n.nspname <> 'information_schema' AND n.nspname NOT LIKE 'pg\_%' ORDER BY 1
                """));
            // NUM_ROWS is the planner estimate in reltuples, clamped to 0. Recent PostgreSQL
            // versions store -1 in reltuples for a table that has never been analyzed or vacuumed.
            // So such a table shows 0 here, whereas Oracle leaves NUM_ROWS null until statistics
            // are gathered.
            r.Add("Oracle.Table", "Tables", c => Catalog.List(c, $"""
                SELECT c.relname AS "TABLE_NAME", COALESCE(s.spcname, 'pg_default') AS "TABLESPACE_NAME", GREATEST(c.reltuples, 0)::bigint AS "NUM_ROWS",
                  CASE c.relkind WHEN 'p' THEN 'YES' ELSE 'NO' END AS "PARTITIONED"
                FROM pg_class c LEFT JOIN pg_tablespace s ON s.oid = c.reltablespace {Owner} AND c.relkind IN ('r', 'p') ORDER BY 1
                """, "o"));
            r.Add("Oracle.Table", "Columns", c => Catalog.List(c, Columns, "t", "o"));
            r.Add("Oracle.View", "Columns", c => Catalog.List(c, Columns, "t", "o"));
            r.Add("Oracle.Table", "Browse", Catalog.Browse);
            r.Add("Oracle.Table", "Constraints", c => Catalog.List(c, $"""
                SELECT k.conname AS "CONSTRAINT_NAME", CASE k.contype WHEN 'f' THEN 'R' ELSE upper(k.contype::text) END AS "CONSTRAINT_TYPE", pg_get_constraintdef(k.oid) AS "SEARCH_CONDITION",
                  f.relname AS "R_TABLE_NAME", CASE WHEN k.convalidated THEN 'VALIDATED' ELSE 'NOT VALIDATED' END AS "VALIDATED"
                FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid LEFT JOIN pg_class f ON f.oid = k.confrelid {Owner} AND c.relname = @t ORDER BY 1
                """, "t", "o"));
            // [T, table, constraint]: no owner is sent, so the first schema (by name) whose table has that constraint.
            r.Add("Oracle.Table", "ConstraintColumns", c => Catalog.List(c, """
                SELECT a.attname AS "COLUMN_NAME", x.n AS "POSITION" FROM pg_constraint k CROSS JOIN unnest(k.conkey) WITH ORDINALITY x(attnum, n)
                JOIN pg_attribute a ON a.attrelid = k.conrelid AND a.attnum = x.attnum
                WHERE k.oid = (SELECT k.oid FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid JOIN pg_namespace n ON n.oid = c.relnamespace
                  WHERE c.relname = @t AND k.conname = @k ORDER BY n.nspname LIMIT 1) ORDER BY 2
                """, "t", "k"));
            r.Add("Oracle.Table", "Indexes", c => Catalog.List(c, Indexes("AND c.relname = @t"), "t", "o"));
            r.Add("Oracle.Table", "IndexColumns", c => Catalog.List(c, IndexColumns, "i", "o"));
            r.Add("Oracle.Table", "Triggers", c => Catalog.List(c, Triggers("AND c.relname = @t"), "t", "o"));
            r.Add("Oracle.Table", "DataTypes", c => Reply.Ok(dataTypes));
            r.Add("Oracle.Table", "CreateTable", c =>
            {
                var rows = DesignerRows(c.P(3));
                return Reply.Ok($"CREATE TABLE {Name(c)} (\n  {string.Join(",\n  ", rows.Select(Definition).Concat(PrimaryKey(rows)))}\n);");
            });
            r.Add("Oracle.Table", "AlterTable", AlterTable);
            r.Add("Oracle.View", "Views", c => Catalog.List(c, $"""
                SELECT c.relname AS "VIEW_NAME", length(pg_get_viewdef(c.oid)) AS "TEXT_LENGTH", pg_get_viewdef(c.oid, true) AS "TEXT" FROM pg_class c {Owner} AND c.relkind IN ('v', 'm') ORDER BY 1
                """, "o"));
            r.Add("Oracle.View", "Triggers", c => Catalog.List(c, Triggers("AND c.relname = @t"), "t", "o"));
            r.Add("Oracle.Database", "Indexes", c => Catalog.List(c, Indexes(""), "o"));
            r.Add("Oracle.Database", "IndexColumns", c => Catalog.List(c, IndexColumns, "i", "o"));
            r.Add("Oracle.Database", "Triggers", c => Catalog.List(c, Triggers(""), "o"));
            r.Add("Oracle.Database", "Types", c => Catalog.List(c, """
                SELECT t.typname AS "TYPE_NAME", CASE t.typtype WHEN 'c' THEN 'OBJECT' WHEN 'e' THEN 'ENUM' WHEN 'd' THEN 'DOMAIN' ELSE 'RANGE' END AS "TYPECODE",
                  (SELECT count(*) FROM pg_attribute a WHERE a.attrelid = t.typrelid AND a.attnum > 0 AND NOT a.attisdropped) AS "ATTRIBUTES"
                FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace LEFT JOIN pg_class c ON c.oid = t.typrelid
                WHERE n.nspname = @o AND (t.typtype IN ('e', 'd', 'r') OR c.relkind = 'c') ORDER BY 1
                """, "o"));
            // LAST_NUMBER comes from pg_sequences.last_value. That value is null for a sequence
            // whose nextval has never been called, or when the login lacks privileges on it.
            // Oracle's LAST_NUMBER is always filled.
            r.Add("Oracle.Database", "Sequences", c => Catalog.List(c, """
                SELECT sequencename AS "SEQUENCE_NAME", min_value AS "MIN_VALUE", max_value AS "MAX_VALUE", increment_by AS "INCREMENT_BY", CASE WHEN cycle THEN 'Y' ELSE 'N' END AS "CYCLE_FLAG",
                  cache_size AS "CACHE_SIZE", last_value AS "LAST_NUMBER" FROM pg_sequences WHERE schemaname = @o ORDER BY 1
                """, "o"));
            r.Add("Oracle.Database", "Dependencies", c => Catalog.List(c, Dependencies("r", "d"), "n", "o"));
            r.Add("Oracle.Database", "References", c => Catalog.List(c, Dependencies("d", "r"), "n", "o"));
            r.Add("Oracle.Procedure", "Procedures", c => Catalog.List(c, Routines("p"), "o"));
            r.Add("Oracle.Procedure", "Arguments", c => Catalog.List(c, Arguments, "n", "o"));
            r.Add("Oracle.Function", "Functions", c => Catalog.List(c, Routines("f"), "o"));
            r.Add("Oracle.Function", "Arguments", c => Catalog.List(c, Arguments, "n", "o"));
            r.Add("Oracle.Database", "Synonyms", c => Seeded(c, "Synonyms", new[] { "OWNER" }, "SYNONYM_NAME", "TABLE_OWNER", "TABLE_NAME", "DB_LINK"));
            r.Add("Oracle.Package", "Packages", c => Seeded(c, "Packages", new[] { "OWNER" }, "OBJECT_NAME", "STATUS", "CREATED", "LAST_DDL_TIME"));
            r.Add("Oracle.Package", "Children", c =>
            {
                lock (seed) return Catalog.Seeded(c, Package(c.S(1), c.S(2))["Members"], new string[0], "PROCEDURE_NAME", "OBJECT_TYPE", "SUBPROGRAM_ID");
            });
            r.Add("Oracle.Package", "Arguments", c =>
            {
                lock (seed) return Catalog.Seeded(c, Seed.Find(Package(c.S(2), c.S(3))["Members"], "PROCEDURE_NAME", c.S(1))["Arguments"], new string[0], "ARGUMENT_NAME", "POSITION", "DATA_TYPE", "IN_OUT");
            });
            r.Add("Oracle.Database", "Script", Script);
            r.Add("Oracle.Script", "Execute", Catalog.Execute);
        }

        /// <summary>OS authentication: the bridge's own login (that of the setting).</summary>
        static Reply WindowsLogin()
        {
            var setting = new NpgsqlConnectionStringBuilder(BridgeServer.Setting("PostgreSql"));
            return Catalog.Login("Oracle", setting.Username, setting.Password, null);
        }

        Reply Seeded(Call c, string section, string[] keys, params string[] columns)
        {
            lock (seed) return Catalog.Seeded(c, seed[section], keys, columns);
        }

        JObject Package(string name, string owner) => Seed.Find(seed["Packages"], "OBJECT_NAME", name, "OWNER", owner);

        /// <summary>[T, name, owner, entity]: the DDL in the column QUERY; packages and synonyms from the seeded state.</summary>
        Reply Script(Call c)
        {
            string text = null;
            lock (seed)
            {
                if (c.S(3) == "PACKAGE")
                {
                    var p = Package(c.S(1), c.S(2));
                    text = $"{p["Spec"]}\n/\n{p["Body"]}\n/";
                }
                if (c.S(3) == "SYNONYM")
                {
                    var s = Seed.Find(seed["Synonyms"], "SYNONYM_NAME", c.S(1), "OWNER", c.S(2));
                    text = $"CREATE OR REPLACE SYNONYM \"{s["OWNER"]}\".\"{s["SYNONYM_NAME"]}\" FOR \"{s["TABLE_OWNER"]}\".\"{s["TABLE_NAME"]}\"{(s["DB_LINK"]?.Type == JTokenType.String ? "@" + s["DB_LINK"] : "")};";
                }
            }
            if (text != null) return Reply.Matrix(null, Tables.Build("T", new[] { "QUERY" }, new[] { new object[] { text } }));
            return Catalog.Script(c, "QUERY", c.S(3) == "REF_CONSTRAINT" ? "CONSTRAINT" : c.S(3));
        }

        static string Id(string name) => Dialect.PostgreSql.Id(name);
        static string Name(Call c) => $"{Id(c.S(2))}.{Id(c.S(1))}";

        /// <summary>type[(length)|(precision,scale)]</summary>
        static string TypeOf(Dictionary<string, object> row)
        {
            var type = Value(row, "DATA_TYPE");
            if (new[] { "character", "character varying", "bit", "bit varying" }.Contains(type) && Number(row, "DATA_LENGTH") > 0) return $"{type}({Number(row, "DATA_LENGTH")})";
            if (type == "numeric" && Number(row, "DATA_PRECISION") > 0) return $"{type}({Number(row, "DATA_PRECISION")},{Number(row, "DATA_SCALE")})";
            return type;
        }

        static bool Nullable(Dictionary<string, object> row) => Value(row, "NULLABLE") != "N";
        static string Default(Dictionary<string, object> row) => string.IsNullOrEmpty(Value(row, "DATA_DEFAULT")) ? null : Value(row, "DATA_DEFAULT");

        /// <summary>"name" type [DEFAULT expression] [NOT NULL]</summary>
        static string Definition(Dictionary<string, object> row) =>
            $"{Id(Value(row, "COLUMN_NAME"))} {TypeOf(row)}{(Default(row) == null ? "" : " DEFAULT " + Default(row))}{(Nullable(row) ? "" : " NOT NULL")}";

        static IEnumerable<string> PrimaryKey(List<Dictionary<string, object>> rows)
        {
            var key = string.Join(", ", rows.Where(r => Value(r, "IS_PRIMARYKEY") == "Yes").Select(r => Id(Value(r, "COLUMN_NAME"))));
            return key == "" ? new string[0] : new[] { $"PRIMARY KEY ({key})" };
        }

        /// <summary>[T, table, owner, designer table]: the ALTER TABLE script (not run) that turns the live table into the designer's.</summary>
        static Reply AlterTable(Call c)
        {
            var rows = DesignerRows(c.P(3));
            var live = Rows(Catalog.Query(c, Columns, "t", "o"));
            var pk = Catalog.Query(c, "SELECT k.conname FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND n.nspname = @o AND k.contype = 'p'", "t", "o")
                .Rows.FirstOrDefault()?.Columns[0].Value as string;
            Dictionary<string, object> find(List<Dictionary<string, object>> list, string name) => list.FirstOrDefault(r => Value(r, "COLUMN_NAME") == name);
            var changes = live.Where(l => find(rows, Value(l, "COLUMN_NAME")) == null).Select(l => "DROP COLUMN " + Id(Value(l, "COLUMN_NAME"))).ToList();
            foreach (var row in rows)
            {
                var old = find(live, Value(row, "COLUMN_NAME"));
                var column = "ALTER COLUMN " + Id(Value(row, "COLUMN_NAME"));
                if (old == null) { changes.Add("ADD COLUMN " + Definition(row)); continue; }
                if (TypeOf(old) != TypeOf(row)) changes.Add($"{column} TYPE {TypeOf(row)}");
                if (Nullable(old) != Nullable(row)) changes.Add(column + (Nullable(row) ? " DROP NOT NULL" : " SET NOT NULL"));
                if (Default(old) != Default(row)) changes.Add(column + (Default(row) == null ? " DROP DEFAULT" : " SET DEFAULT " + Default(row)));
            }
            if (PrimaryKey(rows).FirstOrDefault() != PrimaryKey(live).FirstOrDefault())
            {
                if (pk != null) changes.Insert(0, "DROP CONSTRAINT " + Id(pk));
                changes.AddRange(PrimaryKey(rows).Select(k => "ADD " + k));
            }
            return Reply.Ok(changes.Count == 0 ? "-- No changes" : $"ALTER TABLE {Name(c)}\n  {string.Join(",\n  ", changes)};");
        }

        static List<Dictionary<string, object>> Rows(Table table) =>
            table.Rows.Select(row => row.Columns.ToDictionary(cell => table.Columns[cell.Column].Name, cell => cell.Value, StringComparer.OrdinalIgnoreCase)).ToList();
    }
}
