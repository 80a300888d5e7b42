// Stand-in for the bridge's DB2 backend (BrideDex/MakeProg.Bridge.DB2.*): no DB2 server runs here, so it works, through Npgsql, on
// the PostgreSQL server of the setting Bridge:PostgreSql (its host and port) with the login and database the app sends. Lists come
// from PostgreSQL's catalog under SYSCAT's column names; aliases, nicknames, packages and table spaces (which PostgreSQL has no
// notion of) from the state seeded by seed.db2.json.
using Bridge.Core;
using Newtonsoft.Json.Linq;

namespace Bridge.Backends
{
    public class DB2Backend : IBackend
    {
        const string Schema = "JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = @s";
        const string Columns = """
            SELECT a.attname AS "COLNAME", a.attnum - 1 AS "COLNO", upper(format_type(a.atttypid, NULL)) AS "TYPENAME",
              COALESCE(information_schema._pg_char_max_length(a.atttypid, a.atttypmod), information_schema._pg_numeric_precision(a.atttypid, a.atttypmod), NULLIF(a.attlen, -1)) AS "LENGTH",
              COALESCE(information_schema._pg_numeric_scale(a.atttypid, a.atttypmod), 0) AS "SCALE", CASE WHEN a.attnotnull THEN 'N' ELSE 'Y' END AS "NULLS",
              pg_get_expr(d.adbin, d.adrelid) AS "DEFAULT", (SELECT k.n FROM pg_index i, unnest(i.indkey::int2[]) WITH ORDINALITY k(a, n) WHERE i.indrelid = c.oid AND i.indisprimary AND k.a = a.attnum) AS "KEYSEQ"
            FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
            JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND n.nspname = @s AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum
            """;
        static string Indexes(string table) => $"""
            SELECT x.relname AS "INDNAME", n.nspname AS "INDSCHEMA", c.relname AS "TABNAME", CASE WHEN i.indisprimary THEN 'P' WHEN i.indisunique THEN 'U' ELSE 'D' END AS "UNIQUERULE",
              (SELECT string_agg(CASE WHEN i.indoption[k - 1] & 1 = 1 THEN '-' ELSE '+' END || pg_get_indexdef(i.indexrelid, k, true), '' ORDER BY k) FROM generate_series(1, i.indnatts) k) AS "COLNAMES",
              i.indnatts AS "COLCOUNT", upper(am.amname) AS "INDEXTYPE"
            FROM pg_index i JOIN pg_class x ON x.oid = i.indexrelid JOIN pg_am am ON am.oid = x.relam JOIN pg_class c ON c.oid = i.indrelid {Schema} {table} ORDER BY 1
            """;
        const string IndexColumns = """
            SELECT pg_get_indexdef(i.indexrelid, k.n, true) AS "COLNAME", k.n AS "COLSEQ", CASE WHEN i.indoption[k.n - 1] & 1 = 1 THEN 'D' ELSE 'A' END AS "COLORDER"
            FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid CROSS JOIN generate_series(1, i.indnatts) k(n) JOIN pg_namespace n ON n.oid = c.relnamespace
            WHERE c.relname = @i AND n.nspname = @s ORDER BY 2
            """;
        static string Triggers(string table) => $"""
            SELECT g.tgname AS "TRIGNAME", n.nspname AS "TRIGSCHEMA", c.relname AS "TABNAME", CASE WHEN g.tgtype & 2 <> 0 THEN 'B' WHEN g.tgtype & 64 <> 0 THEN 'I' ELSE 'A' END AS "TRIGTIME",
              concat(CASE WHEN g.tgtype & 4 <> 0 THEN 'I' END, CASE WHEN g.tgtype & 16 <> 0 THEN 'U' END, CASE WHEN g.tgtype & 8 <> 0 THEN 'D' END) AS "TRIGEVENT",
              CASE WHEN g.tgtype & 1 <> 0 THEN 'R' ELSE 'S' END AS "GRANULARITY", CASE g.tgenabled WHEN 'D' THEN 'N' ELSE 'Y' END AS "VALID"
            FROM pg_trigger g JOIN pg_class c ON c.oid = g.tgrelid {Schema} AND NOT g.tgisinternal {table} ORDER BY 1
            """;
        static string Routines(string kind) => $"""
            SELECT p.proname AS "ROUTINENAME", n.nspname AS "ROUTINESCHEMA", p.proname || '_' || p.oid AS "SPECIFICNAME", '{kind.ToUpperInvariant()}' AS "ROUTINETYPE",
              upper(l.lanname) AS "LANGUAGE", p.pronargs AS "PARM_COUNT", pg_get_function_result(p.oid) AS "RETURN_TYPE"
            FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace JOIN pg_language l ON l.oid = p.prolang WHERE p.prokind = '{kind}' AND n.nspname = @s ORDER BY 1
            """;
        const string Arguments = """
            SELECT COALESCE(a.parameter_name, '$' || a.ordinal_position) AS "PARMNAME", a.ordinal_position AS "ORDINAL", upper(a.data_type) AS "TYPENAME",
              CASE a.parameter_mode WHEN 'IN' THEN 'P' WHEN 'OUT' THEN 'O' ELSE 'B' END AS "ROWTYPE"
            FROM information_schema.parameters a JOIN information_schema.routines r ON r.specific_name = a.specific_name AND r.specific_schema = a.specific_schema
            WHERE r.routine_name = @n AND r.routine_schema = @s ORDER BY r.specific_name, a.ordinal_position
            """;
        static string Grantees(string login) => $"""
            SELECT r.rolname AS "GRANTEE", '{(login == "" ? "U" : "G")}' AS "GRANTEETYPE", CASE WHEN has_schema_privilege(r.oid, n.oid, 'CREATE') THEN 'Y' ELSE 'N' END AS "CREATEINAUTH",
              CASE WHEN pg_has_role(r.oid, n.nspowner, 'USAGE') THEN 'Y' ELSE 'N' END AS "ALTERINAUTH"
            FROM pg_roles r CROSS JOIN pg_namespace n WHERE n.nspname = @s AND {login} r.rolcanlogin AND r.rolname NOT LIKE 'pg\_%' AND has_schema_privilege(r.oid, n.oid, 'USAGE') ORDER BY 1
            """;

        JObject seed;

        public void Register(Registry r)
        {
            seed = Seed.Load("seed.db2.json");
            // [server, port, database, user, Encrypt(password, bridge token), bridge token]
            r.AddLogin("DB2.Connection", "GetToken", c => Catalog.Login("DB2", c.S(3), Crypto.Decrypt(c.S(4), c.S(c.Count - 1)), c.S(2)));
            r.Add("DB2.Database", "Schemas", c => Catalog.List(c, """
                SELECT n.nspname AS "SCHEMANAME", pg_get_userbyid(n.nspowner) AS "OWNER", pg_get_userbyid(n.nspowner) AS "DEFINER", obj_description(n.oid, 'pg_namespace') AS "REMARKS"
                FROM pg_namespace n WHERE n.nspname <> 'information_schema' AND n.nspname NOT LIKE 'pg\_%' ORDER BY 1
                """));
            r.Add("DB2.Table", "Tables", c => Catalog.List(c, $"""
                SELECT c.relname AS "TABNAME", n.nspname AS "TABSCHEMA", pg_get_userbyid(c.relowner) AS "OWNER", 'T' AS "TYPE", GREATEST(c.reltuples, 0)::bigint AS "CARD",
                  c.relnatts AS "COLCOUNT", COALESCE(s.spcname, 'pg_default') AS "TBSPACE"
                FROM pg_class c LEFT JOIN pg_tablespace s ON s.oid = c.reltablespace {Schema} AND c.relkind IN ('r', 'p') ORDER BY 1
                """, "s"));
            r.Add("DB2.Table", "Columns", c => Catalog.List(c, Columns, "t", "s"));
            r.Add("DB2.Table", "Browse", Catalog.Browse);
            r.Add("DB2.Table", "Indexes", c => Catalog.List(c, Indexes("AND c.relname = @t"), "t", "s"));
            r.Add("DB2.Table", "IndexColumns", c => Catalog.List(c, IndexColumns, "i", "s"));
            r.Add("DB2.Table", "Constraints", c => Catalog.List(c, $"""
                SELECT k.conname AS "CONSTNAME", c.relname AS "TABNAME", CASE k.contype WHEN 'c' THEN 'K' ELSE upper(k.contype::text) END AS "TYPE",
                  CASE WHEN k.convalidated THEN 'Y' ELSE 'N' END AS "ENFORCED", pg_get_constraintdef(k.oid) AS "TEXT"
                FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid {Schema} AND c.relname = @t ORDER BY 1
                """, "t", "s"));
            r.Add("DB2.Table", "ConstraintColumns", c => Catalog.List(c, $"""
                SELECT a.attname AS "COLNAME", x.n AS "COLSEQ" FROM pg_constraint k CROSS JOIN unnest(k.conkey) WITH ORDINALITY x(attnum, n)
                JOIN pg_attribute a ON a.attrelid = k.conrelid AND a.attnum = x.attnum JOIN pg_class c ON c.oid = k.conrelid {Schema} AND k.conname = @k AND c.relname = @t ORDER BY 2
                """, "k", "t", "s"));
            r.Add("DB2.Table", "Triggers", c => Catalog.List(c, Triggers("AND c.relname = @t"), "t", "s"));
            r.Add("DB2.View", "Views", c => Catalog.List(c, $"""
                SELECT c.relname AS "VIEWNAME", n.nspname AS "VIEWSCHEMA", pg_get_userbyid(c.relowner) AS "OWNER", CASE WHEN c.relkind = 'm' THEN 'Y' ELSE 'N' END AS "READONLY",
                  pg_get_viewdef(c.oid, true) AS "TEXT"
                FROM pg_class c {Schema} AND c.relkind IN ('v', 'm') ORDER BY 1
                """, "s"));
            r.Add("DB2.View", "Columns", c => Catalog.List(c, Columns, "t", "s"));
            r.Add("DB2.View", "Triggers", c => Catalog.List(c, Triggers("AND c.relname = @t"), "t", "s"));
            r.Add("DB2.Database", "Triggers", c => Catalog.List(c, Triggers(""), "s"));
            r.Add("DB2.Database", "Indexes", c => Catalog.List(c, Indexes(""), "s"));
            r.Add("DB2.Database", "IndexColumns", c => Catalog.List(c, IndexColumns, "i", "s"));
            r.Add("DB2.Procedure", "Procedures", c => Catalog.List(c, Routines("p"), "s"));
            r.Add("DB2.Procedure", "Arguments", c => Catalog.List(c, Arguments, "n", "s"));
            r.Add("DB2.Function", "Functions", c => Catalog.List(c, Routines("f"), "s"));
            r.Add("DB2.Function", "Arguments", c => Catalog.List(c, Arguments, "n", "s"));
            r.Add("DB2.Type", "StructTypes", c => Catalog.List(c, $"""
                SELECT c.relname AS "TYPENAME", n.nspname AS "TYPESCHEMA", 'R' AS "METATYPE", c.relnatts AS "ATTRCOUNT", pg_get_userbyid(c.relowner) AS "OWNER"
                FROM pg_class c {Schema} AND c.relkind = 'c' ORDER BY 1
                """, "s"));
            r.Add("DB2.Type", "Arguments", c => Catalog.List(c, $"""
                SELECT a.attname AS "ATTR_NAME", a.attnum AS "ORDINAL", upper(format_type(a.atttypid, NULL)) AS "ATTR_TYPENAME",
                  COALESCE(information_schema._pg_char_max_length(a.atttypid, a.atttypmod), information_schema._pg_numeric_precision(a.atttypid, a.atttypmod), NULLIF(a.attlen, -1)) AS "LENGTH"
                FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid {Schema} AND c.relname = @t AND c.relkind = 'c' AND a.attnum > 0 AND NOT a.attisdropped ORDER BY 2
                """, "t", "s"));
            r.Add("DB2.Type", "DistinctTypes", c => Catalog.List(c, """
                SELECT t.typname AS "TYPENAME", n.nspname AS "TYPESCHEMA", 'T' AS "METATYPE", upper(format_type(t.typbasetype, t.typtypmod)) AS "SOURCENAME", pg_get_userbyid(t.typowner) AS "OWNER"
                FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace WHERE n.nspname = @s AND t.typtype = 'd' ORDER BY 1
                """, "s"));
            r.Add("DB2.Database", "Users", c => Catalog.List(c, Grantees(""), "s"));
            r.Add("DB2.Database", "Groups", c => Catalog.List(c, Grantees("NOT"), "s"));
            // These four lists (aliases, nicknames, packages and table spaces) come from the seed
            // loaded in Register, read under a lock on it, and not from the database the login
            // opened, unlike a DB2 server, whose catalog lists its live objects of these kinds.
            r.Add("DB2.Table", "Aliases", c => Seeded(c, "Aliases", "TABSCHEMA", "TABNAME", "TABSCHEMA", "BASE_TABSCHEMA", "BASE_TABNAME", "CREATE_TIME"));
            r.Add("DB2.Table", "NickNames", c => Seeded(c, "NickNames", "TABSCHEMA", "TABNAME", "TABSCHEMA", "SERVERNAME", "REMOTE_SCHEMA", "REMOTE_TABLE", "CREATE_TIME"));
            r.Add("DB2.Database", "Packages", c => Seeded(c, "Packages", "PKGSCHEMA", "PKGNAME", "PKGSCHEMA", "BOUNDBY", "VALID", "ISOLATION", "LAST_BIND_TIME"));
            r.Add("DB2.Database", "TableSpaces", c => Seeded(c, "TableSpaces", null, "TBSPACE", "TBSPACETYPE", "DATATYPE", "PAGESIZE", "EXTENTSIZE", "OWNER"));
            // [T, name, schema, entity]: the DDL in the column TEXT.
            r.Add("DB2.Database", "Script", c => Catalog.Script(c, "TEXT", c.S(3)));
            r.Add("DB2.Script", "Execute", Catalog.Execute);
        }

        /// <summary>The seeded entries (of the schema the call names, when key is given).</summary>
        Reply Seeded(Call c, string section, string key, params string[] columns)
        {
            lock (seed) return Catalog.Seeded(c, seed[section], key == null ? new string[0] : new[] { key }, columns);
        }
    }
}
