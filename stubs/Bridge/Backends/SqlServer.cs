// Stand-in for the bridge's SQL Server backend (BrideDex/MakeProg.Bridge.Sql.*): no SQL Server runs here, so it works, through
// Npgsql, on the PostgreSQL server of the setting Bridge:PostgreSql (its host and port) with the login the app sends; lists, scripts,
// sp_spaceused and sp_help* come from PostgreSQL's catalog, and what PostgreSQL has no notion of (Agent, logs, credentials, audits,
// assemblies, keys, synonyms...) from the state seeded by seed.sqlserver.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Bridge.Core;
using static Bridge.Core.Designer;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace Bridge.Backends
{
    /// <summary>
    /// Answers the bridge's SQL Server calls from PostgreSQL. Register binds each call to a catalog
    /// query, a script query, a seeded JSON section or a handler, and each of these handlers opens
    /// its own connection from the connection string that GetToken stores in the session. Unlike
    /// SQL Server, the scripts it returns are PostgreSQL DDL rather than T-SQL: CREATE DOMAIN,
    /// CREATE EVENT TRIGGER, GENERATED BY DEFAULT AS IDENTITY and ALTER COLUMN ... TYPE. Jobs,
    /// synonyms, application roles and the other seeded objects come from the seed rather than from
    /// a server, and ChangeJobState edits that seed under a lock.
    /// </summary>
    public class SqlServerBackend : IBackend
    {
        static string UserSchema(string col) => $"{col} <> 'information_schema' AND {col} NOT LIKE 'pg\\_%'";
        static string RelOf(string oid) => $"JOIN pg_class c ON c.oid = {oid} JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND n.nspname = @s";
        static readonly string Columns = $"""
            SELECT a.attname AS "Name", format_type(a.atttypid, NULL) AS "Type", information_schema._pg_char_max_length(a.atttypid, a.atttypmod) AS "Length",
              information_schema._pg_numeric_precision(a.atttypid, a.atttypmod) AS "Precision", information_schema._pg_numeric_scale(a.atttypid, a.atttypmod) AS "Scale",
              CASE WHEN a.attnotnull THEN 'No' ELSE 'Yes' END AS "IsNullable",
              CASE WHEN EXISTS (SELECT 1 FROM pg_index i WHERE i.indrelid = c.oid AND i.indisprimary AND a.attnum = ANY (i.indkey)) THEN 'Yes' ELSE 'No' END AS "IsPrimaryKey",
              CASE WHEN a.attidentity <> '' THEN 'Yes' ELSE 'No' END AS "IsIdentity", pg_get_expr(d.adbin, d.adrelid) AS "Default"
            FROM pg_attribute a LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum {RelOf("a.attrelid")} AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum
            """;
        static readonly string Keys = $"""
            SELECT k.conname AS "Key", CASE k.contype WHEN 'p' THEN 'Primary key' WHEN 'u' THEN 'Unique' ELSE 'Foreign key' END AS "Type", pg_get_constraintdef(k.oid) AS "Definition"
            FROM pg_constraint k {RelOf("k.conrelid")} AND k.contype IN ('p', 'u', 'f') ORDER BY 1
            """;
        static readonly string Constraints = $"""
            SELECT k.conname AS "Constraint", CASE k.contype WHEN 'c' THEN 'Check' ELSE 'Exclusion' END AS "Type", pg_get_constraintdef(k.oid) AS "Definition"
            FROM pg_constraint k {RelOf("k.conrelid")} AND k.contype IN ('c', 'x') ORDER BY 1
            """;
        static readonly string Triggers = $"""
            SELECT g.tgname AS "Trigger", CASE WHEN g.tgtype & 2 <> 0 THEN 'BEFORE' WHEN g.tgtype & 64 <> 0 THEN 'INSTEAD OF' ELSE 'AFTER' END AS "Timing",
              concat_ws(', ', CASE WHEN g.tgtype & 4 <> 0 THEN 'INSERT' END, CASE WHEN g.tgtype & 16 <> 0 THEN 'UPDATE' END, CASE WHEN g.tgtype & 8 <> 0 THEN 'DELETE' END) AS "Events",
              CASE g.tgenabled WHEN 'D' THEN 'No' ELSE 'Yes' END AS "Enabled", g.tgfoid::regproc::text AS "Function"
            FROM pg_trigger g {RelOf("g.tgrelid")} AND NOT g.tgisinternal ORDER BY 1
            """;
        static readonly string Indexes = $"""
            SELECT x.relname AS "Name", am.amname AS "Kind", CASE WHEN i.indisunique THEN 'Yes' ELSE 'No' END AS "Unique", CASE WHEN i.indisprimary THEN 'Yes' ELSE 'No' END AS "Primary",
              pg_get_indexdef(i.indexrelid) AS "Definition"
            FROM pg_index i JOIN pg_class x ON x.oid = i.indexrelid JOIN pg_am am ON am.oid = x.relam {RelOf("i.indrelid")} ORDER BY 1
            """;
        const string Statistics = """
            SELECT attname AS "Statistic", null_frac AS "NullFraction", n_distinct AS "Distinct", avg_width AS "AverageWidth" FROM pg_stats WHERE tablename = @t AND schemaname = @s ORDER BY 1
            """;
        const string Parameters = """
            SELECT COALESCE(a.parameter_name, '$' || a.ordinal_position) AS "Name", a.ordinal_position AS "Position", a.parameter_mode AS "Mode", a.data_type AS "Type"
            FROM information_schema.parameters a JOIN information_schema.routines r ON r.specific_name = a.specific_name AND r.specific_schema = a.specific_schema
            WHERE r.routine_name = @t AND r.routine_schema = @s ORDER BY r.specific_name, a.ordinal_position
            """;
        static readonly string Defaults = $"""
            SELECT 'DF_' || c.relname || '_' || a.attname AS "Default", n.nspname AS "Schema", c.relname AS "Table", a.attname AS "Column", pg_get_expr(d.adbin, d.adrelid) AS "Definition"
            FROM pg_attrdef d JOIN pg_attribute a ON a.attrelid = d.adrelid AND a.attnum = d.adnum JOIN pg_class c ON c.oid = d.adrelid JOIN pg_namespace n ON n.oid = c.relnamespace
            WHERE a.attgenerated = '' AND {UserSchema("n.nspname")} ORDER BY 2, 1
            """;
        const string RoleScript = """
            SELECT format('CREATE ROLE %I%s%s%s%s;', r.rolname, CASE WHEN r.rolcanlogin THEN ' LOGIN' ELSE ' NOLOGIN' END, CASE WHEN r.rolsuper THEN ' SUPERUSER' END,
              CASE WHEN r.rolcreatedb THEN ' CREATEDB' END, CASE WHEN r.rolcreaterole THEN ' CREATEROLE' END)
              || COALESCE((SELECT string_agg(format(E'\nGRANT %I TO %I;', g.rolname, r.rolname), '') FROM pg_auth_members m JOIN pg_roles g ON g.oid = m.roleid WHERE m.member = r.oid), '')
            FROM pg_roles r WHERE r.rolname = @n
            """;

        static readonly string ConstraintScript = $"SELECT format('ALTER TABLE %I.%I ADD CONSTRAINT %I %s;', n.nspname, c.relname, k.conname, pg_get_constraintdef(k.oid)) FROM pg_constraint k {RelOf("k.conrelid")} AND k.conname = @k";
        const string FunctionScript = "SELECT pg_get_functiondef(p.oid) || ';' FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.proname = @t AND n.nspname = @s";

        static string Routines(string key, string kind) => $"""
            SELECT p.proname AS "{key}", n.nspname AS "Schema", pg_get_function_identity_arguments(p.oid) AS "Arguments", pg_get_function_result(p.oid) AS "Returns",
              l.lanname AS "Language", pg_get_userbyid(p.proowner) AS "Owner"
            FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace JOIN pg_language l ON l.oid = p.prolang WHERE {kind} AND {UserSchema("n.nspname")} ORDER BY 2, 1
            """;

        static string Types(string kind, string extra) => $"""
            SELECT t.typname AS "Type", n.nspname AS "Schema", {extra}, pg_get_userbyid(t.typowner) AS "Owner"
            FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace WHERE {kind} AND {UserSchema("n.nspname")} ORDER BY 2, 1
            """;

        /// <summary>Catalog lists: (class, method, names of the @parameters bound to the call's parameters 1..n, then the database, sql).</summary>
        static readonly (string Cls, string Method, string Args, string Sql)[] lists =
        {
            ("Database", "GetUserDatabase", "-", """
                SELECT d.datname AS "Database", pg_get_userbyid(d.datdba) AS "Owner", pg_encoding_to_char(d.encoding) AS "Encoding", d.datcollate AS "Collation"
                FROM pg_database d WHERE NOT d.datistemplate ORDER BY 1
                """),
            ("Table", "GetUserTables", "", $"""
                SELECT c.relname AS "Table", n.nspname AS "Schema", pg_get_userbyid(c.relowner) AS "Owner", obj_description(c.oid, 'pg_class') AS "Description"
                FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind IN ('r', 'p') AND {UserSchema("n.nspname")} ORDER BY 2, 1
                """),
            ("Table", "GetColumns", "t s", Columns), ("Views", "GetColumns", "t s", Columns),
            ("Table", "GetKeys", "t s", Keys),
            ("Table", "GetConstraints", "t s", Constraints),
            ("Table", "GetTriggers", "t s", Triggers), ("Views", "GetTriggers", "t s", Triggers),
            ("Table", "GetIndexes", "t s", Indexes), ("Views", "GetIndexes", "t s", Indexes),
            ("Table", "GetStatistics", "t s", Statistics), ("Views", "GetStatistics", "t s", Statistics),
            ("Views", "GetUserViews", "", $"""
                SELECT c.relname AS "View", n.nspname AS "Schema", pg_get_userbyid(c.relowner) AS "Owner", CASE c.relkind WHEN 'm' THEN 'Materialized' ELSE 'View' END AS "Kind"
                FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind IN ('v', 'm') AND {UserSchema("n.nspname")} ORDER BY 2, 1
                """),
            ("StoredProcedure", "GetUserStoredProcedure", "", Routines("StoredProcedure", "p.prokind = 'p'")),
            ("StoredProcedure", "GetParameters", "t s", Parameters),
            ("Function", "GetAggregateFunctions", "", Routines("Function", "p.prokind = 'a'")),
            ("Function", "GetScalarValuedFunctions", "", Routines("Function", "p.prokind = 'f' AND NOT p.proretset")),
            ("Function", "GetTableValuedFunctions", "", Routines("Function", "p.prokind = 'f' AND p.proretset")),
            ("Function", "GetFunctionParameters", "t s", Parameters), ("Function", "GetAggregateFunctionParameters", "t s", Parameters),
            ("Trigger", "GetTriggers", "", """
                SELECT evtname AS "Trigger", evtevent AS "Event", CASE evtenabled WHEN 'D' THEN 'No' ELSE 'Yes' END AS "Enabled", evtfoid::regproc::text AS "Function",
                  pg_get_userbyid(evtowner) AS "Owner" FROM pg_event_trigger ORDER BY 1
                """),
            ("Types", "GetUserDefinedDatatype", "", Types("t.typtype = 'd'", """format_type(t.typbasetype, t.typtypmod) AS "BaseType", CASE WHEN t.typnotnull THEN 'No' ELSE 'Yes' END AS "Nullable" """)),
            ("Types", "GetUserDefinedTabletype", "", Types("t.typtype = 'c' AND (SELECT relkind FROM pg_class WHERE oid = t.typrelid) = 'c'",
                """(SELECT count(*) FROM pg_attribute a WHERE a.attrelid = t.typrelid AND a.attnum > 0 AND NOT a.attisdropped) AS "Columns" """)),
            ("Types", "GetUserDefinedtype", "", Types("t.typtype IN ('e', 'r')", """CASE t.typtype WHEN 'e' THEN 'Enum' ELSE 'Range' END AS "Kind" """)),
            ("Rule", "GetRules", "", $"""
                SELECT rulename AS "Rule", schemaname AS "Schema", tablename AS "Table", definition AS "Definition" FROM pg_rules WHERE {UserSchema("schemaname")} ORDER BY 2, 1
                """),
            ("Default", "GetDefault", "", Defaults),
            ("User", "GetDatabaseUsers", "", """
                SELECT rolname AS "Name", CASE WHEN rolsuper THEN 'Yes' ELSE 'No' END AS "Superuser", CASE WHEN rolcreatedb THEN 'Yes' ELSE 'No' END AS "CreateDatabase",
                  CASE WHEN rolcreaterole THEN 'Yes' ELSE 'No' END AS "CreateRole" FROM pg_roles WHERE rolcanlogin AND has_database_privilege(oid, current_database(), 'CONNECT') ORDER BY 1
                """),
            ("Role", "GetDatabaseRoles", "", """
                SELECT r.rolname AS "Name", (SELECT count(*) FROM pg_auth_members m WHERE m.roleid = r.oid) AS "Members" FROM pg_roles r WHERE NOT r.rolcanlogin AND r.rolname NOT LIKE 'pg\_%' ORDER BY 1
                """),
            ("Schema", "GetSecuritySchemas", "", $"""
                SELECT n.nspname AS "Name", pg_get_userbyid(n.nspowner) AS "Owner" FROM pg_namespace n WHERE {UserSchema("n.nspname")} ORDER BY 1
                """),
            ("Login", "GetLogin", "-", """
                SELECT rolname AS "Login", CASE WHEN rolsuper THEN 'Yes' ELSE 'No' END AS "Superuser", CASE WHEN rolcreatedb THEN 'Yes' ELSE 'No' END AS "CreateDatabase",
                  rolvaliduntil AS "ValidUntil" FROM pg_roles WHERE rolcanlogin ORDER BY 1
                """),
            ("ServerRole", "GetServerRole", "-", """
                SELECT r.rolname AS "ServerRole", (SELECT count(*) FROM pg_auth_members m WHERE m.roleid = r.oid) AS "Members" FROM pg_roles r WHERE NOT r.rolcanlogin AND r.rolname LIKE 'pg\_%' ORDER BY 1
                """),
        };

        /// <summary>GetScript per "class/entity": names of the @parameters after the entity (the database follows them), and the sql giving the script.</summary>
        static readonly Dictionary<string, (string Args, string Sql)> scripts = new Dictionary<string, (string, string)>(StringComparer.OrdinalIgnoreCase)
        {
            ["Table/Tables"] = ("t s", $"""
                SELECT format(E'CREATE TABLE %I.%I (\n  %s\n);', n.nspname, c.relname, concat_ws(E',\n  ',
                  (SELECT string_agg(format('%I %s%s%s%s', a.attname, format_type(a.atttypid, a.atttypmod),
                    CASE a.attidentity WHEN 'a' THEN ' GENERATED ALWAYS AS IDENTITY' WHEN 'd' THEN ' GENERATED BY DEFAULT AS IDENTITY' END,
                    CASE WHEN a.attnotnull THEN ' NOT NULL' ELSE ' NULL' END,
                    CASE WHEN a.attgenerated = 's' THEN ' GENERATED ALWAYS AS (' || pg_get_expr(d.adbin, d.adrelid) || ') STORED' ELSE ' DEFAULT ' || pg_get_expr(d.adbin, d.adrelid) END), E',\n  ' ORDER BY a.attnum)
                   FROM pg_attribute a LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum WHERE a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped),
                  (SELECT string_agg(format('CONSTRAINT %I %s', k.conname, pg_get_constraintdef(k.oid)), E',\n  ' ORDER BY k.contype <> 'p', k.conname)
                   FROM pg_constraint k WHERE k.conrelid = c.oid AND k.contype <> 'n')))
                FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND n.nspname = @s AND c.relkind IN ('r', 'p')
                """),
            ["Views/Views"] = ("t s", """
                SELECT format(E'CREATE %s %I.%I AS\n%s', CASE c.relkind WHEN 'm' THEN 'MATERIALIZED VIEW' ELSE 'OR REPLACE VIEW' END, n.nspname, c.relname, pg_get_viewdef(c.oid, true))
                FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND n.nspname = @s AND c.relkind IN ('v', 'm')
                """),
            ["Table/Keys"] = ("k t s", ConstraintScript),
            ["Table/Constraints"] = ("k t s", ConstraintScript),
            ["Table/Triggers"] = ("k t s", $"SELECT pg_get_triggerdef(g.oid, true) || ';' FROM pg_trigger g {RelOf("g.tgrelid")} AND g.tgname = @k"),
            ["Table/Indexes"] = ("k t s", $"SELECT pg_get_indexdef(i.indexrelid) || ';' FROM pg_index i JOIN pg_class x ON x.oid = i.indexrelid {RelOf("i.indrelid")} AND x.relname = @k"),
            ["StoredProcedure/"] = ("t s", FunctionScript),
            ["Function/Functions"] = ("t s", FunctionScript),
            ["Function/AggregateFunctions"] = ("t s", """
                SELECT format('CREATE AGGREGATE %I.%I(%s) (SFUNC = %s, STYPE = %s%s%s);', n.nspname, p.proname, pg_get_function_identity_arguments(p.oid), a.aggtransfn,
                  format_type(a.aggtranstype, NULL), CASE WHEN a.aggfinalfn::oid <> 0 THEN ', FINALFUNC = ' || a.aggfinalfn END, ', INITCOND = ' || quote_literal(a.agginitval))
                FROM pg_aggregate a JOIN pg_proc p ON p.oid = a.aggfnoid JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.proname = @t AND n.nspname = @s
                """),
            ["Trigger/"] = ("t", """
                SELECT format('CREATE EVENT TRIGGER %I ON %s%s EXECUTE FUNCTION %s();', evtname, evtevent,
                  ' WHEN TAG IN (' || (SELECT string_agg(quote_literal(x), ', ') FROM unnest(evttags) x) || ')', evtfoid::regproc) FROM pg_event_trigger WHERE evtname = @t
                """),
            ["Types/UserDefinedDataType"] = ("t s", """
                SELECT format('CREATE DOMAIN %I.%I AS %s%s%s%s;', n.nspname, t.typname, format_type(t.typbasetype, t.typtypmod), ' DEFAULT ' || t.typdefault,
                  CASE WHEN t.typnotnull THEN ' NOT NULL' END, (SELECT string_agg(format(' CONSTRAINT %I %s', conname, pg_get_constraintdef(oid)), '') FROM pg_constraint WHERE contypid = t.oid))
                FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace WHERE t.typname = @t AND n.nspname = @s
                """),
            ["Types/UserDefinedTableType"] = ("t s", """
                SELECT format(E'CREATE TYPE %I.%I AS (\n  %s\n);', n.nspname, t.typname, (SELECT string_agg(format('%I %s', a.attname, format_type(a.atttypid, a.atttypmod)), E',\n  ' ORDER BY a.attnum)
                  FROM pg_attribute a WHERE a.attrelid = t.typrelid AND a.attnum > 0 AND NOT a.attisdropped))
                FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace WHERE t.typname = @t AND n.nspname = @s
                """),
            ["Types/UserDefinedType"] = ("t s", """
                SELECT CASE t.typtype WHEN 'e' THEN format('CREATE TYPE %I.%I AS ENUM (%s);', n.nspname, t.typname, (SELECT string_agg(quote_literal(enumlabel), ', ' ORDER BY enumsortorder) FROM pg_enum WHERE enumtypid = t.oid))
                  ELSE format('CREATE TYPE %I.%I AS RANGE (SUBTYPE = %s);', n.nspname, t.typname, (SELECT format_type(rngsubtype, NULL) FROM pg_range WHERE rngtypid = t.oid)) END
                FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace WHERE t.typname = @t AND n.nspname = @s
                """),
            ["Rule/"] = ("t s", "SELECT definition FROM pg_rules WHERE rulename = @t AND schemaname = @s"),
            ["Default/"] = ("t s", $"""SELECT format('ALTER TABLE %I.%I ALTER COLUMN %I SET DEFAULT %s;', "Schema", "Table", "Column", "Definition") FROM ({Defaults}) d WHERE "Default" = @t AND "Schema" = @s"""),
            ["User/"] = ("n", RoleScript), ["Login/"] = ("n", RoleScript), ["Role/DatabaseRole"] = ("n", RoleScript),
            ["Schema/"] = ("t", "SELECT format('CREATE SCHEMA %I AUTHORIZATION %I;', nspname, pg_get_userbyid(nspowner)) FROM pg_namespace WHERE nspname = @t"),
        };

        static readonly string[] entityClasses = { "Table", "Views", "Function", "Types", "Role" };
        /// <summary>
        /// GetSqlDataTypes answers with these PostgreSQL type names, where SQL Server would list
        /// its own types, such as int, nvarchar, datetime2 and uniqueidentifier.
        /// </summary>
        static readonly string[] dataTypes = { "bigint", "integer", "smallint", "numeric", "real", "double precision", "money", "boolean", "character", "character varying",
            "text", "bytea", "date", "time without time zone", "timestamp without time zone", "timestamp with time zone", "interval", "uuid", "xml", "json", "jsonb" };

        JObject seed;

        public void Register(Registry r)
        {
            seed = Seed.Load("seed.sqlserver.json");
            r.AddLogin("Sql.Connection", "GetToken", GetToken);
            foreach (var l in lists) r.Add("Sql." + l.Cls, l.Method, c => List(c, l.Sql, l.Args));
            r.Add("Sql.Table", "Browse", c => List(c, $"SELECT * FROM {Dialect.PostgreSql.Id(c.S(2))}.{Dialect.PostgreSql.Id(c.S(1))}", "t s"));
            foreach (var cls in new[] { "Table", "Views", "Synonyms", "StoredProcedure", "Function", "Trigger", "Types", "Rule", "Default", "User", "Role", "Schema", "Login", "Agent" })
                r.Add("Sql." + cls, "GetScript", GetScript);
            r.Add("Sql.Table", "GetSqlDataTypes", c => Reply.Ok(dataTypes));
            r.Add("Sql.Table", "CreateTable", c =>
            {
                var rows = DesignerRows(c.P(4));
                return Reply.Ok($"CREATE TABLE {Name(c.S(1), c.S(2))} (\n  {string.Join(",\n  ", rows.Select(Definition).Concat(PrimaryKey(rows)))}\n);");
            });
            r.Add("Sql.Table", "AlterTable", AlterTable);
            r.Add("Sql.Table", "DropTable", c => Reply.Ok($"DROP TABLE {Name(c.S(1), c.S(2))};"));
            r.Add("Sql.Script", "Execute", Execute);
            Seeded(r, "Synonyms", "GetSynonyms", "Synonyms", "Synonym", "Schema", "BaseObject");
            Seeded(r, "Assemblies", "GetUserAssembly", "Assemblies", "Assembly", "Owner", "PermissionSet", "Created");
            Seeded(r, "Types", "GetXMLSchema", "XmlSchemas", "XmlSchema", "Schema", "Namespaces", "Created");
            Seeded(r, "Role", "GetApplicationRoles", "ApplicationRoles", "Name", "DefaultSchema", "Created");
            Seeded(r, "AsymmetricKeys", "GetAsymmetricKeys", "AsymmetricKeys", "Name", "Algorithm", "KeyLength", "Owner");
            Seeded(r, "SymmetricKeys", "GetSymmetricKeys", "SymmetricKeys", "Name", "Algorithm", "KeyLength", "Owner");
            Seeded(r, "DatabaseAuditSpecification", "GetDatabaseAuditSpecifications", "DatabaseAuditSpecifications", "Name", "Audit", "Enabled");
            Seeded(r, "Credential", "GetCredential", "Credentials", "Credential", "Identity", "Created");
            Seeded(r, "Audit", "GetAudits", "Audits", "Audit", "Destination", "FilePath", "Enabled");
            Seeded(r, "ServeAuditSpecifications", "GetServeAuditSpecification", "ServerAuditSpecifications", "Name", "Audit", "Enabled");
            Seeded(r, "BackupDevice", "GetBackupDevice", "BackupDevices", "BackUpDevice", "Type", "Path");
            Seeded(r, "SqlLogs", "GetSqlLogs", "SqlLogs", "ArchiveNo", "Date", "Size");
            Seeded(r, "SqlLogs", "GetSqlLogArchive", "SqlLogEntries", "Date", "Source", "Message");
            Seeded(r, "Agent", "GetJobs", "Jobs", "Job", "Enabled", "Category", "Owner", "Status", "LastRun", "LastOutcome");
            Seeded(r, "Agent", "GetJobActivity", "Jobs", "Name=Job", "Enabled", "Status", "LastRun", "LastOutcome", "NextRun");
            Seeded(r, "Agent", "GetAlerts", "Alerts", "Alert", "Severity", "Enabled", "Occurrences", "LastOccurred");
            Seeded(r, "Agent", "GetOperators", "Operators", "Operator", "Email", "Enabled");
            Seeded(r, "Agent", "GetLogs", "AgentLogs", "ArchiveNo", "Date", "Size");
            Seeded(r, "Agent", "GetLogDetails", "AgentLogEntries", "Date", "Type", "Message");
            r.Add("Sql.Agent", "ChangeJobState", ChangeJobState);
        }

        /// <summary>A seeded list; columns "Name=Field" show a field under another name. Log entries are those of the archive the call names.</summary>
        void Seeded(Registry r, string cls, string method, string section, params string[] columns) => r.Add("Sql." + cls, method, c =>
        {
            lock (seed)
            {
                var items = seed[section].Children<JObject>().Where(o => !section.EndsWith("Entries") || (string)o["ArchiveNo"] == c.S(1));
                return Seed.Rows(c, items.Select(o => columns.Select(k => (object)(o[k.Split('=').Last()] as JValue)?.Value).ToArray()).ToList(), columns.Select(k => k.Split('=')[0]).ToArray());
            }
        });

        /// <summary>[server, user, Encrypt(password, bridge token), WinAuth "S"/"N", bridge token]: WinAuth signs in with the setting's own login.</summary>
        static Reply GetToken(Call c)
        {
            var setting = new NpgsqlConnectionStringBuilder(BridgeServer.Setting("PostgreSql"));
            var builder = new NpgsqlConnectionStringBuilder { Host = setting.Host, Port = setting.Port, Database = setting.Database, Username = setting.Username, Password = setting.Password };
            if (c.S(3) != "S") { builder.Username = c.S(1); builder.Password = Crypto.Decrypt(c.S(2), c.S(c.Count - 1)); }
            using (var conn = new NpgsqlConnection(builder.ConnectionString)) conn.Open();
            return Reply.Ok(Sessions.Open("SqlServer", builder.ConnectionString).Token);
        }

        static NpgsqlConnection Open(Call c, string database)
        {
            var builder = new NpgsqlConnectionStringBuilder(c.State<string>());
            if (!string.IsNullOrEmpty(database)) builder.Database = database;
            var conn = new NpgsqlConnection(builder.ConnectionString);
            conn.Open();
            return conn;
        }

        static Dictionary<string, object> Args(Call c, string[] names, int first) =>
            Enumerable.Range(0, names.Length).ToDictionary(i => "@" + names[i], i => (object)c.S(first + i));

        /// <summary>One page of sql; args names the @parameters bound to the call's parameters 1..n, the database follows them ("-": none, the login's own).</summary>
        static Reply List(Call c, string sql, string args)
        {
            var names = args.Split(' ', StringSplitOptions.RemoveEmptyEntries).Where(n => n != "-").ToArray();
            using var conn = Open(c, args == "-" ? null : c.S(names.Length + 1));
            return Reply.Matrix(null, Tables.Page(c, conn, Dialect.PostgreSql, sql, Args(c, names, 1)));
        }

        static string Quote(object name) => "[" + Convert.ToString(name)?.Replace("]", "]]") + "]";
        static string Text(JToken o, string field) => ((string)o[field])?.Replace("'", "''");

        /// <summary>[T, entity (on Table, Views, Function, Types and Role), "PLACEHOLDER_PARAM" (tables and views), name, parent, schema, database]: the object's DDL in Rows[0].</summary>
        Reply GetScript(Call c)
        {
            var cls = c.Class.Substring("Sql.".Length);
            var entity = entityClasses.Contains(cls) ? c.S(1) : "";
            int first = entity == "" ? 1 : c.S(2) == "PLACEHOLDER_PARAM" ? 3 : 2;
            lock (seed)
            {
                if (cls == "Synonyms")
                {
                    var s = Seed.Find(seed["Synonyms"], "Synonym", c.S(1), "Schema", c.S(2));
                    return Reply.Ok($"CREATE SYNONYM {Quote(s["Schema"])}.{Quote(s["Synonym"])} FOR {s["BaseObject"]};");
                }
                if (entity == "ApplicationRole")
                {
                    var role = Seed.Find(seed["ApplicationRoles"], "Name", c.S(2));
                    return Reply.Ok($"CREATE APPLICATION ROLE {Quote(role["Name"])} WITH DEFAULT_SCHEMA = {Quote(role["DefaultSchema"])};");
                }
                if (cls == "Agent")
                {
                    var job = Seed.Find(seed["Jobs"], "Job", c.S(1));
                    return Reply.Ok($"EXEC msdb.dbo.sp_add_job @job_name = N'{Text(job, "Job")}', @enabled = {((string)job["Enabled"] == "Yes" ? 1 : 0)}, @description = N'{Text(job, "Description")}', "
                        + $"@category_name = N'{Text(job, "Category")}', @owner_login_name = N'{Text(job, "Owner")}';\n"
                        + $"EXEC msdb.dbo.sp_add_jobstep @job_name = N'{Text(job, "Job")}', @step_name = N'Step 1', @subsystem = N'TSQL', @command = N'{Text(job, "Command")}';\n"
                        + $"EXEC msdb.dbo.sp_add_jobserver @job_name = N'{Text(job, "Job")}';");
                }
            }
            if (!scripts.TryGetValue(cls == "Views" && entity != "Views" ? "Table/" + entity : cls + "/" + entity, out var script))
                return Reply.Fail($"No script for {cls} {entity}".TrimEnd());
            var names = script.Args.Split(' ');
            using var conn = Open(c, c.S(first + names.Length));
            var table = Tables.Query(conn, script.Sql, Args(c, names, first))[0];
            if (table.Rows.Count == 0) return Reply.Fail($"The object '{c.S(first)}' does not exist.");
            return Reply.Ok(string.Join("\n", table.Rows.Select(row => row.Columns[0].Value)));
        }

        /// <summary>
        /// Only a bare sp_spaceused or sp_help* call is caught, optionally followed by one name in
        /// square brackets. SQL Server also accepts EXEC before the procedure, a quoted name such
        /// as 'dbo.Orders' and named arguments; here such text fails to match and falls through to
        /// PostgreSQL as plain SQL.
        /// </summary>
        static readonly Regex help = new Regex(@"^\s*(sp_spaceused|sp_help|sp_helptrigger|sp_helpindex|sp_helpuser|sp_helprole)\s*(?:\[(.*)\])?\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>[T, sql, nonQuery "S"/"N", database]: the result sets in Tables, and what happened in Message; sp_spaceused and sp_help* are answered from the catalog.</summary>
        Reply Execute(Call c)
        {
            using var conn = Open(c, c.S(3));
            var m = help.Match(c.S(1) ?? "");
            if (m.Success) return Help(c, conn, m.Groups[1].Value.ToLowerInvariant(), m.Groups[2].Success ? m.Groups[2].Value.Replace("]]", "]") : null);
            // Any other text runs as PostgreSQL SQL, so T-SQL syntax that PostgreSQL lacks, such
            // as bracketed names or TOP, fails here although SQL Server would accept it.
            using var cmd = new NpgsqlCommand(c.S(1), conn);
            string affected(int n) => n < 0 ? "Commands completed successfully." : $"{n} row(s) affected";
            if (c.S(2) == "S") return Reply.Matrix(affected(cmd.ExecuteNonQuery()));
            var tables = new List<Table>();
            using var reader = cmd.ExecuteReader();
            do { if (reader.FieldCount > 0) tables.Add(Tables.Read(reader, "T" + (tables.Count + 1))); } while (reader.NextResult());
            return Reply.Matrix(tables.Count > 0 ? $"{tables.Sum(t => t.Rows.Count)} row(s) returned" : affected(reader.RecordsAffected), tables.ToArray());
        }

        Reply Help(Call c, NpgsqlConnection conn, string command, string target)
        {
            var dot = command == "sp_helpuser" || command == "sp_helprole" ? -1 : target?.IndexOf('.') ?? -1;
            var args = new Dictionary<string, object> { ["@s"] = dot < 0 ? null : target.Substring(0, dot), ["@t"] = dot < 0 ? target : target.Substring(dot + 1) };
            List<Table> q(string sql) => Tables.Query(conn, sql, args);
            const string schema = "COALESCE(@s::text, current_schema())";
            var rel = RelOf("{0}").Replace("n.nspname = @s", "n.nspname = " + schema);
            var tables = new List<Table>();
            switch (command)
            {
                // SQL Server's sp_spaceused also returns unallocated space in its first result set
                // and unused in its second; this stub returns neither. Its sizes come from
                // pg_size_pretty, for example 16 kB, rather than SQL Server's KB and MB figures.
                case "sp_spaceused" when target == null:
                    tables.AddRange(q("""
                        SELECT current_database() AS database_name, pg_size_pretty(pg_database_size(current_database())) AS database_size;
                        SELECT pg_size_pretty(sum(pg_total_relation_size(oid))) AS reserved, pg_size_pretty(sum(pg_relation_size(oid))) AS data, pg_size_pretty(sum(pg_indexes_size(oid))) AS index_size
                        FROM pg_class WHERE relkind IN ('r', 'm', 'p')
                        """));
                    break;
                // For one table SQL Server also returns an unused column, which this stub leaves
                // out. The rows value here is a count(*) over the whole table.
                case "sp_spaceused":
                    var name = (args["@s"] == null ? "" : Dialect.PostgreSql.Id((string)args["@s"]) + ".") + Dialect.PostgreSql.Id((string)args["@t"]);
                    tables.AddRange(q($"""
                        SELECT c.relname AS name, (SELECT count(*) FROM {name}) AS "rows", pg_size_pretty(pg_total_relation_size(c.oid)) AS reserved, pg_size_pretty(pg_relation_size(c.oid)) AS data,
                          pg_size_pretty(pg_indexes_size(c.oid)) AS index_size FROM pg_class c WHERE c.oid = '{name.Replace("'", "''")}'::regclass
                        """));
                    break;
                case "sp_helptrigger":
                    tables.AddRange(q($"""
                        SELECT g.tgname AS trigger_name, pg_get_userbyid(c.relowner) AS trigger_owner, (g.tgtype & 16 <> 0)::int AS isupdate, (g.tgtype & 8 <> 0)::int AS isdelete,
                          (g.tgtype & 4 <> 0)::int AS isinsert, (g.tgtype & 66 = 0)::int AS isafter, (g.tgtype & 64 <> 0)::int AS isinsteadof, n.nspname AS trigger_schema
                        FROM pg_trigger g {string.Format(rel, "g.tgrelid")} AND NOT g.tgisinternal ORDER BY 1
                        """));
                    break;
                // index_description gives the PostgreSQL access method, such as btree or hash. SQL
                // Server instead writes clustered or nonclustered and names the filegroup the
                // index is located on.
                case "sp_helpindex":
                    tables.AddRange(q($"""
                        SELECT x.relname AS index_name, concat_ws(', ', am.amname, CASE WHEN i.indisunique THEN 'unique' END, CASE WHEN i.indisprimary THEN 'primary key' END) AS index_description,
                          (SELECT string_agg(pg_get_indexdef(i.indexrelid, k, true), ', ') FROM generate_series(1, i.indnkeyatts) k) AS index_keys
                        FROM pg_index i JOIN pg_class x ON x.oid = i.indexrelid JOIN pg_am am ON am.oid = x.relam {string.Format(rel, "i.indrelid")} ORDER BY 1
                        """));
                    break;
                // Without a name SQL Server lists every user. Here @t is null, no row matches, and
                // the call fails. A user that is found also lacks the UserID and SID columns that
                // SQL Server returns.
                case "sp_helpuser":
                    tables.AddRange(q("""
                        SELECT r.rolname AS "UserName", COALESCE(g.rolname, 'public') AS "RoleName", r.rolname AS "LoginName", current_database() AS "DefDBName", current_schema() AS "DefSchemaName"
                        FROM pg_roles r LEFT JOIN pg_auth_members m ON m.member = r.oid LEFT JOIN pg_roles g ON g.oid = m.roleid WHERE r.rolname = @t AND r.rolcanlogin ORDER BY 2
                        """));
                    if (tables[0].Rows.Count == 0) return Reply.Fail($"The name supplied ({target}) is not a user, role, or aliased login.");
                    break;
                // Without a name SQL Server lists every role, whereas this stub fails. An
                // application role found only in the seed comes back with a null RoleId.
                case "sp_helprole":
                    tables.AddRange(q("""SELECT rolname AS "RoleName", oid AS "RoleId", 0 AS "IsAppRole" FROM pg_roles WHERE rolname = @t AND NOT rolcanlogin"""));
                    lock (seed)
                        if (tables[0].Rows.Count == 0 && seed["ApplicationRoles"].Children<JObject>().Any(o => Seed.Same(o["Name"], target)))
                            tables[0] = Tables.Build("T1", new[] { "RoleName", "RoleId", "IsAppRole" }, new[] { new object[] { target, null, 1 } });
                    if (tables[0].Rows.Count == 0) return Reply.Fail($"{target} is not a role.");
                    break;
                // SQL Server's sp_help with no name lists every object in the database, whereas
                // here a missing name fails. For one object SQL Server's first result set also has
                // Created_datetime; this stub returns only Name, Owner and Type, followed for
                // tables and views by the column, index, key and constraint queries.
                default:
                    tables.AddRange(q($"""
                        SELECT "Name", "Owner", "Type" FROM (
                          SELECT c.relname::text AS "Name", pg_get_userbyid(c.relowner) AS "Owner", CASE c.relkind WHEN 'v' THEN 'view' WHEN 'm' THEN 'materialized view' WHEN 'S' THEN 'sequence'
                            WHEN 'c' THEN 'type' ELSE 'user table' END AS "Type", n.nspname::text AS s FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relname = @t AND c.relkind NOT IN ('i', 'I', 't')
                          UNION ALL SELECT p.proname, pg_get_userbyid(p.proowner), CASE p.prokind WHEN 'p' THEN 'stored procedure' WHEN 'a' THEN 'aggregate function' ELSE 'function' END, n.nspname
                            FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.proname = @t
                          UNION ALL SELECT t.typname, pg_get_userbyid(t.typowner), 'type', n.nspname FROM pg_type t JOIN pg_namespace n ON n.oid = t.typnamespace WHERE t.typname = @t AND t.typtype IN ('d', 'e', 'r')
                          UNION ALL SELECT k.conname, pg_get_userbyid(c.relowner), 'constraint', n.nspname FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid JOIN pg_namespace n ON n.oid = c.relnamespace WHERE k.conname = @t
                          UNION ALL SELECT rulename, NULL, 'rule', schemaname FROM pg_rules WHERE rulename = @t
                          UNION ALL SELECT "Default", NULL, 'default', "Schema" FROM ({Defaults}) d WHERE "Default" = @t
                        ) o WHERE s = {schema} LIMIT 1
                        """));
                    lock (seed)
                    {
                        var synonym = seed["Synonyms"].Children<JObject>().FirstOrDefault(o => Seed.Same(o["Synonym"], (string)args["@t"]) && (args["@s"] == null || Seed.Same(o["Schema"], (string)args["@s"])));
                        if (tables[0].Rows.Count == 0 && synonym != null)
                            tables[0] = Tables.Build("T1", new[] { "Name", "Owner", "Type" }, new[] { new object[] { (string)synonym["Synonym"], (string)synonym["Schema"], "synonym" } });
                    }
                    if (tables[0].Rows.Count == 0) return Reply.Fail($"The object '{target}' does not exist in database '{conn.Database}' or is invalid for this operation.");
                    var type = (string)tables[0].Rows[0].Columns[2].Value;
                    if (type.EndsWith("table") || type.EndsWith("view"))
                        foreach (var sql in new[] { Columns, Indexes, Keys, Constraints }) tables.AddRange(q(sql.Replace("n.nspname = @s", "n.nspname = " + schema)));
                    if (type.EndsWith("procedure") || type.EndsWith("function")) tables.AddRange(q(Parameters.Replace("r.routine_schema = @s", "r.routine_schema = " + schema)));
                    break;
            }
            for (int i = 0; i < tables.Count; i++) tables[i].Name = "T" + (i + 1);
            return Reply.Matrix($"{tables.Sum(t => t.Rows.Count)} row(s) returned", tables.ToArray());
        }

        /// <summary>[T, job, "Start"|"Stop"]: starts or stops the seeded job; the message is what SQL Server Agent answers.</summary>
        Reply ChangeJobState(Call c)
        {
            lock (seed)
            {
                var job = seed["Jobs"].Children<JObject>().FirstOrDefault(o => Seed.Same(o["Job"], c.S(1)));
                if (job == null) return Reply.Fail($"The specified @job_name ('{c.S(1)}') does not exist.");
                var running = (string)job["Status"] == "Executing";
                // Starting only marks the seeded job Executing and stamps LastRun; no step runs.
                // Unlike a SQL Server Agent job, it stays Executing until a Stop call, which sets
                // LastOutcome to Cancelled.
                if (c.S(2) == "Start")
                {
                    if (running) return Reply.Fail($"SQLServerAgent Error: Request to run job {c.S(1)} refused because the job is already running.");
                    job["Status"] = "Executing";
                    job["LastRun"] = Seed.Now;
                    return Reply.Ok($"Job '{c.S(1)}' started successfully.");
                }
                if (c.S(2) != "Stop") return Reply.Fail($"Unknown action '{c.S(2)}'");
                if (!running) return Reply.Fail($"SQLServerAgent Error: Request to stop job {c.S(1)} refused because the job is not currently running.");
                job["Status"] = "Idle";
                job["LastOutcome"] = "Cancelled";
                return Reply.Ok($"Job '{c.S(1)}' stopped successfully.");
            }
        }

        static string Name(string table, string schema) => $"{Dialect.PostgreSql.Id(schema)}.{Dialect.PostgreSql.Id(table)}";

        /// <summary>type[(length)|(precision,scale)]</summary>
        static string TypeOf(Dictionary<string, object> row)
        {
            var type = Value(row, "Type");
            if (new[] { "character", "character varying", "char", "varchar", "bit", "bit varying" }.Contains(type, StringComparer.OrdinalIgnoreCase) && Number(row, "Length") > 0)
                return $"{type}({Number(row, "Length")})";
            if (new[] { "numeric", "decimal" }.Contains(type, StringComparer.OrdinalIgnoreCase) && Number(row, "Precision") > 0)
                return $"{type}({Number(row, "Precision")},{Number(row, "Scale")})";
            return type;
        }

        /// <summary>A column definition: "name" type [NOT] NULL [GENERATED BY DEFAULT AS IDENTITY] [DEFAULT expression].</summary>
        static string Definition(Dictionary<string, object> row) =>
            $"{Dialect.PostgreSql.Id(Value(row, "Name"))} {TypeOf(row)}{(Yes(row, "IsNullable") ? " NULL" : " NOT NULL")}{(Yes(row, "IsIdentity") ? " GENERATED BY DEFAULT AS IDENTITY" : "")}"
            + (string.IsNullOrEmpty(Value(row, "Default")) ? "" : " DEFAULT " + Value(row, "Default"));

        static IEnumerable<string> PrimaryKey(List<Dictionary<string, object>> rows)
        {
            var key = string.Join(", ", rows.Where(r => Yes(r, "IsPrimaryKey")).Select(r => Dialect.PostgreSql.Id(Value(r, "Name"))));
            return key == "" ? new string[0] : new[] { $"PRIMARY KEY ({key})" };
        }

        /// <summary>[T, table, schema, database, designer table, "S"]: the ALTER TABLE script (not run) that turns the live table into the designer's.</summary>
        static Reply AlterTable(Call c)
        {
            var rows = DesignerRows(c.P(4));
            var args = Args(c, new[] { "t", "s" }, 1);
            List<Dictionary<string, object>> live;
            string pk;
            using (var conn = Open(c, c.S(3)))
            {
                var table = Tables.Query(conn, Columns, args)[0];
                live = table.Rows.Select(row => row.Columns.ToDictionary(cell => table.Columns[cell.Column].Name, cell => cell.Value, StringComparer.OrdinalIgnoreCase)).ToList();
                pk = Tables.Query(conn, $"SELECT k.conname FROM pg_constraint k {RelOf("k.conrelid")} AND k.contype = 'p'", args)[0].Rows.FirstOrDefault()?.Columns[0].Value as string;
            }
            Dictionary<string, object> find(List<Dictionary<string, object>> list, string name) => list.FirstOrDefault(r => Value(r, "Name") == name);
            var changes = live.Where(l => find(rows, Value(l, "Name")) == null).Select(l => "DROP COLUMN " + Dialect.PostgreSql.Id(Value(l, "Name"))).ToList();
            foreach (var row in rows)
            {
                var old = find(live, Value(row, "Name"));
                var column = "ALTER COLUMN " + Dialect.PostgreSql.Id(Value(row, "Name"));
                if (old == null) changes.Add("ADD COLUMN " + Definition(row));
                else
                {
                    if (TypeOf(old) != TypeOf(row)) changes.Add($"{column} TYPE {TypeOf(row)}");
                    if (Yes(old, "IsNullable") != Yes(row, "IsNullable")) changes.Add(column + (Yes(row, "IsNullable") ? " DROP NOT NULL" : " SET NOT NULL"));
                    if (Value(old, "Default") != Value(row, "Default"))
                        changes.Add(column + (string.IsNullOrEmpty(Value(row, "Default")) ? " DROP DEFAULT" : " SET DEFAULT " + Value(row, "Default")));
                    if (Yes(old, "IsIdentity") != Yes(row, "IsIdentity")) changes.Add(column + (Yes(row, "IsIdentity") ? " ADD GENERATED BY DEFAULT AS IDENTITY" : " DROP IDENTITY"));
                }
            }
            if (PrimaryKey(rows).FirstOrDefault() != PrimaryKey(live).FirstOrDefault())
            {
                if (pk != null) changes.Insert(0, "DROP CONSTRAINT " + Dialect.PostgreSql.Id(pk));
                changes.AddRange(PrimaryKey(rows).Select(k => "ADD " + k));
            }
            return Reply.Ok(changes.Count == 0 ? "-- No changes" : $"ALTER TABLE {Name(c.S(1), c.S(2))}\n  {string.Join(",\n  ", changes)};");
        }
    }
}
