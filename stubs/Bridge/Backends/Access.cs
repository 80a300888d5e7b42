// Stand-in for the bridge's Access backend (BrideDex.Bridge.Access.*): no Access engine runs here, so the picked file
// is opened as a SQLite database (Microsoft.Data.Sqlite). Tables, columns, indexes, relations (foreign keys), queries
// (views), browse, script and Execute are real; forms, reports, modules and macros come from seed.access.json.
// The database password is the value in the one-row table MSysPassword (column Password); none or empty means none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bridge.Core;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace Bridge.Backends
{
    public class AccessBackend : IBackend
    {
        static readonly JObject seed = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.access.json")));
        static readonly Dictionary<string, string> objects = new Dictionary<string, string> { ["FORM"] = "Form", ["REPORT"] = "Report", ["MODULE"] = "Module", ["MACRO"] = "Macro" };
        const string UserTables = "SELECT name AS \"Table\" FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' AND name NOT LIKE 'MSys%'";
        static readonly Dictionary<string, string> scripts = new Dictionary<string, string>
        {
            ["TABLE"] = "SELECT sql || ';' FROM sqlite_master WHERE type = 'table' AND name = @k0",
            ["QUERY"] = "SELECT sql || ';' FROM sqlite_master WHERE type = 'view' AND name = @k0",
            // An index made for a PRIMARY KEY or UNIQUE constraint has no SQL of its own: it is written out from its columns.
            ["INDEX"] = "SELECT COALESCE(m.sql, 'CREATE UNIQUE INDEX \"' || replace(m.name, '\"', '\"\"') || '\" ON \"' || replace(m.tbl_name, '\"', '\"\"') || '\" ('"
                + " || (SELECT group_concat('\"' || replace(name, '\"', '\"\"') || '\"', ', ') FROM pragma_index_info(m.name)) || ')') || ';' "
                + "FROM sqlite_master m WHERE m.type = 'index' AND m.name = @k0 AND m.tbl_name = @k1",
        };

        class Relation
        {
            public string Name, Table, ForeignTable, OnUpdate, OnDelete;
            public List<string[]> Fields = new List<string[]>();
        }

        public void Register(Registry r)
        {
            r.AddLogin("Access.Connection", "GetToken", GetToken);
            r.Add("Access.Table", "Tables", c => List(c, UserTables));
            // Type is the column's declared SQLite type text, such as INTEGER or TEXT, or empty
            // when none was declared. It is not an Access data type name such as Number or
            // Date/Time.
            r.Add("Access.Table", "Columns", c => List(c, "SELECT name AS TableColumn, type AS Type, CASE WHEN \"notnull\" = 1 THEN 'Yes' ELSE 'No' END AS Required, "
                + "dflt_value AS DefaultValue, CASE WHEN pk > 0 THEN 'Yes' ELSE 'No' END AS PrimaryKey FROM pragma_table_info(@t)", "t"));
            r.Add("Access.Table", "Browse", c => List(c, "SELECT * FROM " + Dialect.Sqlite.Id(c.S(1))));
            // A column declared INTEGER PRIMARY KEY is SQLite's rowid and has no index, so such a
            // table lists no primary index here, while Access keeps an index for every primary
            // key. Indexes that SQLite makes for other PRIMARY KEY or UNIQUE constraints are named
            // sqlite_autoindex_ followed by the table and a number, not PrimaryKey as in Access.
            r.Add("Access.Table", "Indexes", c => List(c, "SELECT name AS \"Index\", @t AS \"Table\", CASE WHEN \"unique\" = 1 THEN 'Yes' ELSE 'No' END AS \"Unique\", "
                + "CASE WHEN origin = 'pk' THEN 'Yes' ELSE 'No' END AS \"Primary\" FROM pragma_index_list(@t)", "t"));
            r.Add("Access.Table", "IndexColumns", c => List(c, "SELECT name AS IndexColumn, seqno + 1 AS Position FROM pragma_index_info(@i)", "t", "i"));
            r.Add("Access.Query", "Queries", c => List(c, "SELECT name AS \"Query\", sql AS \"SQL\" FROM sqlite_master WHERE type = 'view'"));
            r.Add("Access.Relation", "Relations", c => Reply.Matrix(null, Tables.Page(c, new[] { "Relation", "Table", "ForeignTable", "OnUpdate", "OnDelete" },
                Relations(c).Select(x => new object[] { x.Name, x.Table, x.ForeignTable, x.OnUpdate, x.OnDelete }))));
            r.Add("Access.Relation", "Columns", c => Reply.Matrix(null, Tables.Page(c, new[] { "Table", "Name", "ForeignTable", "ForeignName" },
                Relations(c).Where(x => x.Name == c.S(1)).SelectMany(x => x.Fields.Select(f => new object[] { x.Table, f[0], x.ForeignTable, f[1] })))));
            foreach (var kind in objects.Values)
                r.Add("Access.Database", kind + "s", c => Reply.Matrix(null, Tables.Page(c, SeedColumns(kind), Seed(kind).Select(o => SeedColumns(kind).Select(n => (object)(string)o[n]).ToArray()))));
            r.Add("Access.Database", "Script", Script);
            r.Add("Access.Script", "Execute", Execute);
        }

        /// <summary>[file path, user, Encrypt(password) or "", Encrypt(database password) or "", bridge token]: opens the file and checks the database password.</summary>
        static Reply GetToken(Call c)
        {
            var connectionString = new SqliteConnectionStringBuilder { DataSource = c.S(0), Mode = SqliteOpenMode.ReadWrite, Pooling = false }.ConnectionString;
            var password = string.IsNullOrEmpty(c.S(3)) ? "" : Crypto.Decrypt(c.S(3), c.S(c.Count - 1));
            using (var conn = Open(connectionString))
            using (var cmd = new SqliteCommand("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = 'MSysPassword'", conn))
            {
                if (Convert.ToInt64(cmd.ExecuteScalar()) > 0)
                {
                    cmd.CommandText = "SELECT Password FROM MSysPassword";
                    var stored = Convert.ToString(cmd.ExecuteScalar());
                    if (!string.IsNullOrEmpty(stored) && stored != password) return Reply.Fail("Not a valid password.");
                }
            }
            return Reply.Ok(Sessions.Open("Access", connectionString).Token);
        }

        static SqliteConnection Open(string connectionString)
        {
            var conn = new SqliteConnection(connectionString);
            conn.Open();
            return conn;
        }

        /// <summary>One page of sql; names[i] is the @parameter bound to the call's parameter i + 1.</summary>
        static Reply List(Call c, string sql, params string[] names)
        {
            var args = new Dictionary<string, object>();
            for (int i = 0; i < names.Length; i++) args["@" + names[i]] = c.S(i + 1);
            using var conn = Open(c.State<string>());
            return Reply.Matrix(null, Tables.Page(c, conn, Dialect.Sqlite, sql, args));
        }

        /// <summary>The foreign keys of every table, named as Access names relations: the primary table, then the foreign table.</summary>
        static List<Relation> Relations(Call c)
        {
            var relations = new List<Relation>();
            using var conn = Open(c.State<string>());
            using var cmd = new SqliteCommand("SELECT m.name, f.id, f.\"table\", f.\"from\", COALESCE(f.\"to\", (SELECT p.name FROM pragma_table_info(f.\"table\") p WHERE p.pk = f.seq + 1)), "
                + "f.on_update, f.on_delete FROM sqlite_master m JOIN pragma_foreign_key_list(m.name) f WHERE m.type = 'table' ORDER BY m.name, f.id, f.seq", conn);
            using var reader = cmd.ExecuteReader();
            Relation current = null;
            long id = -1;
            while (reader.Read())
            {
                if (current == null || current.ForeignTable != reader.GetString(0) || id != reader.GetInt64(1))
                {
                    var name = reader.GetString(2) + reader.GetString(0);
                    var same = relations.Count(x => x.Table + x.ForeignTable == name);
                    current = new Relation { Name = same == 0 ? name : name + same, Table = reader.GetString(2), ForeignTable = reader.GetString(0), OnUpdate = reader.GetString(5), OnDelete = reader.GetString(6) };
                    id = reader.GetInt64(1);
                    relations.Add(current);
                }
                current.Fields.Add(new[] { reader.IsDBNull(4) ? null : reader.GetString(4), reader.GetString(3) });
            }
            return relations;
        }

        static IEnumerable<JObject> Seed(string kind) => ((JArray)seed[kind + "s"]).Cast<JObject>();

        static string[] SeedColumns(string kind) => Seed(kind).First().Properties().Select(p => p.Name).Where(n => n != "Definition").ToArray();

        /// <summary>[T, keys, entity]: the object's definition as the reply's first row.</summary>
        static Reply Script(Call c)
        {
            var keys = (c.P(1) as JArray ?? new JArray()).Select(k => k.Type == JTokenType.Null ? null : k.ToString()).ToList();
            var entity = (c.S(2) ?? "").ToUpperInvariant();
            string text = null;
            if (objects.TryGetValue(entity, out var kind))
                text = (string)Seed(kind).FirstOrDefault(o => (string)o[kind] == keys.FirstOrDefault())?["Definition"];
            else if (entity == "RELATION")
            {
                var rel = Relations(c).FirstOrDefault(x => x.Name == keys.FirstOrDefault());
                if (rel != null)
                    text = $"ALTER TABLE {Dialect.Sqlite.Id(rel.ForeignTable)} ADD CONSTRAINT {Dialect.Sqlite.Id(rel.Name)} FOREIGN KEY ({string.Join(", ", rel.Fields.Select(f => Dialect.Sqlite.Id(f[1])))}) "
                        + $"REFERENCES {Dialect.Sqlite.Id(rel.Table)} ({string.Join(", ", rel.Fields.Select(f => Dialect.Sqlite.Id(f[0])))});";
            }
            else if (scripts.TryGetValue(entity, out var sql))
            {
                using var conn = Open(c.State<string>());
                using var cmd = new SqliteCommand(sql, conn);
                for (int i = 0; i < keys.Count; i++) cmd.Parameters.AddWithValue("@k" + i, (object)keys[i] ?? DBNull.Value);
                text = cmd.ExecuteScalar() as string;
            }
            else return Reply.Fail("Unknown object type " + c.S(2));
            return text == null ? Reply.Fail($"{c.S(2)} {keys.FirstOrDefault()} not found") : Reply.Ok(text);
        }

        /// <summary>[T, sql, nonQuery "S"/"N"]: the result sets in Tables, and what happened in Message.</summary>
        static Reply Execute(Call c)
        {
            using var conn = Open(c.State<string>());
            return Tables.Execute(conn, c.S(1), c.S(2));
        }
    }
}
