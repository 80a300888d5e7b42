// Stand-in for the bridge's PostgreSQL backend (BrideDex/MakeProg.Bridge.PostgreSql.*): works, through Npgsql, on the
// PostgreSQL server that the connection names, opening the database each call names (else the maintenance database).
using System;
using System.Collections.Generic;
using System.Linq;
using Bridge.Core;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace Bridge.Backends
{
    public class PostgreSqlBackend : IBackend
    {
        const string Columns = "SELECT column_name, data_type, character_maximum_length, is_nullable, column_default, ordinal_position "
            + "FROM information_schema.columns WHERE table_name = @t AND table_schema = @s ORDER BY ordinal_position";
        // Index columns by index and table name; the schema is the first that has both, those on the search path first.
        const string IndexColumns = "SELECT pg_get_indexdef(i.indexrelid, k.n, true) AS column_name, k.n AS position FROM pg_index i CROSS JOIN generate_series(1, i.indnatts) k(n) "
            + "WHERE i.indexrelid = (SELECT c.oid FROM pg_class c JOIN pg_index x ON x.indexrelid = c.oid JOIN pg_class t ON t.oid = x.indrelid JOIN pg_namespace n ON n.oid = c.relnamespace "
            + "WHERE c.relname = @i AND t.relname = @t ORDER BY n.nspname = ANY(current_schemas(false)) DESC, n.nspname LIMIT 1) ORDER BY k.n";
        const string Quoted = "quote_ident(n.nspname) || '.' || quote_ident(c.relname)";
        static readonly Dictionary<string, string> scripts = new Dictionary<string, string>
        {
            ["FUNCTION"] = "SELECT string_agg(pg_get_functiondef(p.oid) || ';', E'\\n') AS text FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace "
                + "WHERE p.proname = @k0 AND n.nspname = @s AND p.prokind IN ('f', 'p')",
            ["TABLE"] = $"SELECT 'CREATE TABLE ' || {Quoted} || E' (\\n    ' || array_to_string(ARRAY(SELECT quote_ident(a.attname) || ' ' || format_type(a.atttypid, a.atttypmod) "
                + "|| CASE WHEN a.attnotnull THEN ' NOT NULL' ELSE '' END || COALESCE(' DEFAULT ' || pg_get_expr(d.adbin, d.adrelid), '') "
                + "FROM pg_attribute a LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum WHERE a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum) "
                + "|| ARRAY(SELECT 'CONSTRAINT ' || quote_ident(conname) || ' ' || pg_get_constraintdef(oid) FROM pg_constraint WHERE conrelid = c.oid ORDER BY contype = 'p' DESC, conname), E',\\n    ') "
                + "|| E'\\n);' AS text FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @k0 AND n.nspname = @s AND c.relkind IN ('r', 'p')",
            ["TRIGGER"] = "SELECT pg_get_triggerdef(t.oid, true) || ';' AS text FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid JOIN pg_namespace n ON n.oid = c.relnamespace "
                + "WHERE t.tgname = @k0 AND c.relname = @k1 AND n.nspname = @s",
            ["VIEW"] = "SELECT 'CREATE OR REPLACE VIEW ' || quote_ident(schemaname) || '.' || quote_ident(viewname) || E' AS\\n' || definition AS text FROM pg_views WHERE viewname = @k0 AND schemaname = @s",
            ["INDEX"] = "SELECT indexdef || ';' AS text FROM pg_indexes WHERE indexname = @k0 AND schemaname = @s",
            ["DOMAINCONSTRAINT"] = "SELECT 'ALTER DOMAIN ' || quote_ident(n.nspname) || '.' || quote_ident(t.typname) || ' ADD CONSTRAINT ' || quote_ident(con.conname) || ' ' || pg_get_constraintdef(con.oid) || ';' AS text "
                + "FROM pg_constraint con JOIN pg_type t ON t.oid = con.contypid JOIN pg_namespace n ON n.oid = t.typnamespace WHERE con.conname = @k0 AND n.nspname = @s",
            ["CONSTRAINT"] = $"SELECT 'ALTER TABLE ' || {Quoted} || ' ADD CONSTRAINT ' || quote_ident(con.conname) || ' ' || pg_get_constraintdef(con.oid) || ';' AS text "
                + "FROM pg_constraint con JOIN pg_class c ON c.oid = con.conrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE con.conname = @k0 AND c.relname = @k1 AND n.nspname = @s",
            ["RULE"] = "SELECT definition AS text FROM pg_rules WHERE rulename = @k0 AND tablename = @k1 AND schemaname = @s",
        };

        public void Register(Registry r)
        {
            r.AddLogin("PostgreSql.Connection", "GetToken", GetToken);
            r.Add("PostgreSql.Database", "Databases", c => List(c, "SELECT datname, pg_get_userbyid(datdba) AS owner, pg_encoding_to_char(encoding) AS encoding, datcollate FROM pg_database WHERE NOT datistemplate"));
            r.Add("PostgreSql.User", "GetAllUsers", c => List(c, "SELECT usename, usesysid, usecreatedb, usesuper, valuntil FROM pg_user"));
            r.Add("PostgreSql.Database", "Schemas", c => List(c, "SELECT schema_name, schema_owner FROM information_schema.schemata"));
            r.Add("PostgreSql.Database", "Domains", c => List(c, "SELECT domain_name, data_type, character_maximum_length, domain_default FROM information_schema.domains WHERE domain_schema = @s", "s"));
            r.Add("PostgreSql.Database", "DomainConstraints", c => List(c, "SELECT con.conname AS constraint_name, pg_get_constraintdef(con.oid) AS definition FROM pg_constraint con "
                + "JOIN pg_type t ON t.oid = con.contypid JOIN pg_namespace n ON n.oid = t.typnamespace WHERE t.typname = @d AND n.nspname = @s", "d", "s"));
            r.Add("PostgreSql.Database", "Sequences", c => List(c, "SELECT sequence_name, data_type, start_value, increment, maximum_value FROM information_schema.sequences WHERE sequence_schema = @s", "s"));
            r.Add("PostgreSql.Database", "Triggers", c => List(c, "SELECT t.tgname AS trigger_name, c.relname AS event_object_table, p.proname AS function_name, t.tgenabled <> 'D' AS enabled "
                + "FROM pg_trigger t JOIN pg_proc p ON p.oid = t.tgfoid JOIN pg_class c ON c.oid = t.tgrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE NOT t.tgisinternal AND n.nspname = @s", "s"));
            r.Add("PostgreSql.Database", "Indexes", c => List(c, "SELECT indexname, tablename, indexdef FROM pg_indexes WHERE schemaname = @s", "s"));
            r.Add("PostgreSql.Database", "IndexColumns", c => List(c, IndexColumns, "i", "t"));
            r.Add("PostgreSql.Database", "Script", Script);
            r.Add("PostgreSql.Function", "Functions", c => List(c, "SELECT routine_name, specific_name, routine_type, data_type FROM information_schema.routines WHERE routine_schema = @s", "s"));
            r.Add("PostgreSql.Function", "Arguments", c => List(c, "SELECT parameter_name, ordinal_position, parameter_mode, data_type FROM information_schema.parameters "
                + "WHERE specific_name = @n AND specific_schema = @s ORDER BY ordinal_position", "n", "s"));
            r.Add("PostgreSql.Table", "Tables", c => List(c, "SELECT tablename AS table_name, tableowner AS owner, hasindexes, hastriggers FROM pg_tables WHERE schemaname = @s", "s"));
            r.Add("PostgreSql.Table", "Columns", c => List(c, Columns, "t", "s"));
            r.Add("PostgreSql.Table", "Browse", c => List(c, $"SELECT * FROM {Dialect.PostgreSql.Id(c.S(3))}.{Dialect.PostgreSql.Id(c.S(2))}"));
            r.Add("PostgreSql.Table", "Indexes", c => List(c, "SELECT indexname, indexdef FROM pg_indexes WHERE tablename = @t AND schemaname = @s", "t", "s"));
            r.Add("PostgreSql.Table", "Constraints", c => List(c, "SELECT con.conname AS constraint_name, c.relname AS table_name, pg_get_constraintdef(con.oid) AS definition "
                + "FROM pg_constraint con JOIN pg_class c ON c.oid = con.conrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND n.nspname = @s", "t", "s"));
            r.Add("PostgreSql.Table", "Triggers", c => List(c, "SELECT t.tgname AS trigger_name, c.relname AS table_name, pg_get_triggerdef(t.oid, true) AS definition "
                + "FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE NOT t.tgisinternal AND c.relname = @t AND n.nspname = @s", "t", "s"));
            r.Add("PostgreSql.Table", "Rules", c => List(c, "SELECT rulename, tablename AS table_name, definition FROM pg_rules WHERE tablename = @t AND schemaname = @s", "t", "s"));
            // Constraint columns by constraint and table name; the schema is found as for IndexColumns.
            r.Add("PostgreSql.Table", "ConstraintColumns", c => List(c, "SELECT a.attname AS column_name, k.n AS position, f.relname AS referenced_table, fa.attname AS referenced_column "
                + "FROM pg_constraint con CROSS JOIN unnest(con.conkey) WITH ORDINALITY k(attnum, n) JOIN pg_attribute a ON a.attrelid = con.conrelid AND a.attnum = k.attnum "
                + "LEFT JOIN pg_class f ON f.oid = con.confrelid LEFT JOIN pg_attribute fa ON fa.attrelid = con.confrelid AND fa.attnum = con.confkey[k.n::int] "
                + "WHERE con.oid = (SELECT x.oid FROM pg_constraint x JOIN pg_class c ON c.oid = x.conrelid JOIN pg_namespace n ON n.oid = c.relnamespace "
                + "WHERE x.conname = @c AND c.relname = @t ORDER BY n.nspname = ANY(current_schemas(false)) DESC, n.nspname LIMIT 1) ORDER BY k.n", "c", "t"));
            r.Add("PostgreSql.Table", "IndexColumns", c => List(c, IndexColumns, "i", "t"));
            r.Add("PostgreSql.View", "Views", c => List(c, "SELECT viewname AS table_name, viewowner AS owner FROM pg_views WHERE schemaname = @s", "s"));
            r.Add("PostgreSql.View", "Columns", c => List(c, Columns, "t", "s"));
            r.Add("PostgreSql.Script", "Execute", Execute);
        }

        /// <summary>[server, port, user, Encrypt(password, bridge token), bridge token]: opens the maintenance database to check the login.</summary>
        static Reply GetToken(Call c)
        {
            var builder = new NpgsqlConnectionStringBuilder { Host = c.S(0), Port = Convert.ToInt32(c.S(1)), Username = c.S(2), Password = Crypto.Decrypt(c.S(3), c.S(c.Count - 1)) };
            using (var conn = Open(builder.ConnectionString, null)) { }
            return Reply.Ok(Sessions.Open("PostgreSql", builder.ConnectionString).Token);
        }

        /// <summary>The named database of the session's server; no name means the maintenance database "postgres".</summary>
        static NpgsqlConnection Open(string connectionString, string database)
        {
            var builder = new NpgsqlConnectionStringBuilder(connectionString) { Database = string.IsNullOrEmpty(database) ? "postgres" : database };
            var conn = new NpgsqlConnection(builder.ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>One page of sql on the database of parameter 1 (datname); names[i] is the @parameter bound to the call's parameter i + 2.</summary>
        static Reply List(Call c, string sql, params string[] names)
        {
            var args = new Dictionary<string, object>();
            for (int i = 0; i < names.Length; i++) args["@" + names[i]] = c.S(i + 2);
            using var conn = Open(c.State<string>(), c.S(1));
            return Reply.Matrix(null, Tables.Page(c, conn, Dialect.PostgreSql, sql, args));
        }

        /// <summary>[T, datname, keys, schema_name, entity]: the object's DDL in the column "text".</summary>
        static Reply Script(Call c)
        {
            if (!scripts.TryGetValue((c.S(4) ?? "").ToUpperInvariant(), out var sql)) return Reply.Fail("Unknown object type " + c.S(4));
            var args = new Dictionary<string, object> { ["@s"] = c.S(3) };
            var keys = c.P(2) as JArray ?? new JArray();
            for (int i = 0; i < keys.Count; i++) args["@k" + i] = keys[i].Type == JTokenType.Null ? null : keys[i].ToString();
            using var conn = Open(c.State<string>(), c.S(1));
            var table = Tables.Query(conn, sql, args)[0];
            if (table.Rows.Count == 0 || table.Rows[0].Columns[0].Value == null) return Reply.Fail($"{c.S(4)} {keys.FirstOrDefault()} not found");
            return Reply.Matrix(null, table);
        }

        /// <summary>[T, sql, nonQuery "S"/"N", datname]: the result sets in Tables, and what happened in Message.</summary>
        static Reply Execute(Call c)
        {
            using var conn = Open(c.State<string>(), c.S(3));
            return Tables.Execute(conn, c.S(1), c.S(2));
        }
    }
}
