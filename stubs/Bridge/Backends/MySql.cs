// Stand-in for the bridge's MySQL backend (BrideDex.Bridge.MySql.*): works, through MySqlConnector, on the
// MySQL/MariaDB server that the connection names; lists come from information_schema.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bridge.Core;
using static Bridge.Core.Designer;
using MySqlConnector;
using Newtonsoft.Json.Linq;

namespace Bridge.Backends
{
    public class MySqlBackend : IBackend
    {
        const string Columns = "SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, IS_NULLABLE, "
            + "CASE WHEN COLUMN_KEY = 'PRI' THEN 'Yes' ELSE 'No' END AS IS_PRIMARYKEY, EXTRA, COLUMN_DEFAULT, COLUMN_TYPE "
            + "FROM information_schema.COLUMNS WHERE TABLE_NAME = @t AND TABLE_SCHEMA = @s";
        const string IndexColumns = "SELECT COLUMN_NAME, SEQ_IN_INDEX, COLLATION, SUB_PART FROM information_schema.STATISTICS "
            + "WHERE INDEX_NAME = @i AND TABLE_NAME = @t AND TABLE_SCHEMA = @s";
        static readonly string[] entities = { "TABLE", "VIEW", "PROCEDURE", "FUNCTION", "TRIGGER" };
        static readonly string[] dataTypes = { "tinyint", "smallint", "mediumint", "int", "bigint", "decimal", "float", "double", "bit", "bool",
            "char", "varchar", "binary", "varbinary", "tinytext", "text", "mediumtext", "longtext", "tinyblob", "blob", "mediumblob", "longblob",
            "date", "time", "datetime", "timestamp", "year", "enum", "set", "json", "uuid", "inet4", "inet6" };

        public void Register(Registry r)
        {
            r.AddLogin("MySql.Connection", "GetToken", GetToken);
            r.Add("MySql.User", "GetAllUsers", c => List(c, "SELECT User AS `USER`, Host AS `HOST` FROM mysql.user"));
            r.Add("MySql.Database", "Databases", c => List(c, "SELECT SCHEMA_NAME, DEFAULT_CHARACTER_SET_NAME, DEFAULT_COLLATION_NAME FROM information_schema.SCHEMATA"));
            r.Add("MySql.Database", "Indexes", c => List(c, "SELECT DISTINCT INDEX_NAME, TABLE_NAME, NON_UNIQUE, INDEX_TYPE FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = @s", "s"));
            r.Add("MySql.Database", "Triggers", c => List(c, "SELECT TRIGGER_NAME, EVENT_OBJECT_TABLE, EVENT_MANIPULATION, ACTION_TIMING FROM information_schema.TRIGGERS WHERE TRIGGER_SCHEMA = @s", "s"));
            r.Add("MySql.Database", "IndexColumns", c => List(c, IndexColumns, "i", "t", "s"));
            r.Add("MySql.Database", "Script", Script);
            r.Add("MySql.Table", "Tables", c => List(c, "SELECT TABLE_NAME, ENGINE, TABLE_ROWS, CREATE_TIME, TABLE_COLLATION FROM information_schema.TABLES WHERE TABLE_SCHEMA = @s AND TABLE_TYPE = 'BASE TABLE'", "s"));
            r.Add("MySql.Table", "Columns", c => List(c, Columns, "t", "s"));
            r.Add("MySql.Table", "Constraints", c => List(c, "SELECT CONSTRAINT_NAME, CONSTRAINT_TYPE FROM information_schema.TABLE_CONSTRAINTS WHERE TABLE_NAME = @t AND TABLE_SCHEMA = @s", "t", "s"));
            r.Add("MySql.Table", "Indexes", c => List(c, "SELECT DISTINCT INDEX_NAME, NON_UNIQUE, INDEX_TYPE FROM information_schema.STATISTICS WHERE TABLE_NAME = @t AND TABLE_SCHEMA = @s", "t", "s"));
            r.Add("MySql.Table", "Triggers", c => List(c, "SELECT TRIGGER_NAME, EVENT_MANIPULATION, ACTION_TIMING FROM information_schema.TRIGGERS WHERE EVENT_OBJECT_TABLE = @t AND EVENT_OBJECT_SCHEMA = @s", "t", "s"));
            r.Add("MySql.Table", "Browse", c => List(c, $"SELECT * FROM {Dialect.MySql.Id(c.S(2))}.{Dialect.MySql.Id(c.S(1))}"));
            r.Add("MySql.Table", "IndexColumns", c => List(c, IndexColumns, "i", "t", "s"));
            r.Add("MySql.Table", "ConstraintColumns", c => List(c, "SELECT COLUMN_NAME, ORDINAL_POSITION, REFERENCED_TABLE_NAME, REFERENCED_COLUMN_NAME FROM information_schema.KEY_COLUMN_USAGE "
                + "WHERE CONSTRAINT_NAME = @c AND TABLE_NAME = @t AND TABLE_SCHEMA = @s", "c", "t", "s"));
            r.Add("MySql.Table", "DataTypes", c => Reply.Ok(dataTypes));
            r.Add("MySql.Table", "CreateTable", CreateTable);
            r.Add("MySql.Table", "AlterTable", AlterTable);
            r.Add("MySql.View", "Views", c => List(c, "SELECT TABLE_NAME, IS_UPDATABLE, DEFINER, SECURITY_TYPE FROM information_schema.VIEWS WHERE TABLE_SCHEMA = @s", "s"));
            r.Add("MySql.View", "Columns", c => List(c, "SELECT COLUMN_NAME, DATA_TYPE, IS_NULLABLE, COLUMN_TYPE FROM information_schema.COLUMNS WHERE TABLE_NAME = @t AND TABLE_SCHEMA = @s", "t", "s"));
            foreach (var type in new[] { "Procedure", "Function" })
            {
                var routine = type.ToUpperInvariant();
                r.Add("MySql." + type, type + "s", c => List(c, $"SELECT SPECIFIC_NAME, DTD_IDENTIFIER, CREATED, LAST_ALTERED, DEFINER FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = @s AND ROUTINE_TYPE = '{routine}'", "s"));
                r.Add("MySql." + type, "Arguments", c => List(c, "SELECT PARAMETER_NAME, ORDINAL_POSITION, PARAMETER_MODE, DATA_TYPE, DTD_IDENTIFIER FROM information_schema.PARAMETERS "
                    + $"WHERE SPECIFIC_NAME = @n AND SPECIFIC_SCHEMA = @s AND ROUTINE_TYPE = '{routine}'", "n", "s"));
            }
            r.Add("MySql.Script", "Execute", Execute);
        }

        /// <summary>[server, port, user, charset, Encrypt(password, bridge token), bridge token]: opens the server to check the login.</summary>
        static Reply GetToken(Call c)
        {
            var builder = new MySqlConnectionStringBuilder
            {
                Server = c.S(0), Port = Convert.ToUInt32(c.S(1), CultureInfo.InvariantCulture), UserID = c.S(2),
                Password = Crypto.Decrypt(c.S(4), c.S(c.Count - 1)), AllowUserVariables = true, ConvertZeroDateTime = true,
            };
            if (!string.IsNullOrEmpty(c.S(3))) builder.CharacterSet = c.S(3);
            using (var conn = new MySqlConnection(builder.ConnectionString)) conn.Open();
            return Reply.Ok(Sessions.Open("MySql", builder.ConnectionString).Token);
        }

        static MySqlConnection Open(Call c, string database = null)
        {
            var builder = new MySqlConnectionStringBuilder(c.State<string>());
            if (!string.IsNullOrEmpty(database)) builder.Database = database;
            var conn = new MySqlConnection(builder.ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>One page of sql; names[i] is the @parameter bound to the call's parameter i + 1.</summary>
        static Reply List(Call c, string sql, params string[] names)
        {
            var args = new Dictionary<string, object>();
            for (int i = 0; i < names.Length; i++) args["@" + names[i]] = c.S(i + 1);
            using var conn = Open(c);
            return Reply.Matrix(null, Tables.Page(c, conn, Dialect.MySql, sql, args));
        }

        /// <summary>[T, name, schema, entity]: SHOW CREATE, with the statement under "CREATE {entity}".</summary>
        static Reply Script(Call c)
        {
            var entity = (c.S(3) ?? "").ToUpperInvariant();
            if (!entities.Contains(entity)) return Reply.Fail("Unknown object type " + c.S(3));
            using var conn = Open(c);
            var table = Tables.Query(conn, $"SHOW CREATE {entity} {Dialect.MySql.Id(c.S(2))}.{Dialect.MySql.Id(c.S(1))}")[0];
            var column = table.Columns.First(col => col.Name.StartsWith("Create ", StringComparison.OrdinalIgnoreCase) || col.Name == "SQL Original Statement");
            column.Name = column.Header = "CREATE " + entity;
            return Reply.Matrix(null, table);
        }

        /// <summary>[T, sql, nonQuery "S"/"N", schema]: the result sets in Tables, and what happened in Message.</summary>
        static Reply Execute(Call c)
        {
            using var conn = Open(c, c.S(3));
            return Tables.Execute(conn, c.S(1), c.S(2));
        }


        /// <summary>A column definition: `name` type[(length)|(precision,scale)] [NOT] NULL [AUTO_INCREMENT] [DEFAULT value].</summary>
        static string Definition(Dictionary<string, object> row)
        {
            var type = Value(row, "DATA_TYPE");
            var size = "";
            if (new[] { "char", "varchar", "binary", "varbinary" }.Contains(type, StringComparer.OrdinalIgnoreCase) && Number(row, "CHARACTER_MAXIMUM_LENGTH") > 0)
                size = $"({Number(row, "CHARACTER_MAXIMUM_LENGTH")})";
            else if (new[] { "decimal", "numeric" }.Contains(type, StringComparer.OrdinalIgnoreCase) && Number(row, "NUMERIC_PRECISION") > 0)
                size = $"({Number(row, "NUMERIC_PRECISION")},{Number(row, "NUMERIC_SCALE")})";
            var definition = $"{Dialect.MySql.Id(Value(row, "COLUMN_NAME"))} {type}{size}{(Yes(row, "IS_NULLABLE") ? " NULL" : " NOT NULL")}";
            if (string.Equals(Value(row, "EXTRA"), "auto_increment", StringComparison.OrdinalIgnoreCase)) definition += " AUTO_INCREMENT";
            var value = Value(row, "COLUMN_DEFAULT");
            if (!string.IsNullOrEmpty(value))
                definition += " DEFAULT " + (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out _) || value.StartsWith("'") || value.Contains('(')
                    || value.Equals("NULL", StringComparison.OrdinalIgnoreCase) || value.Equals("CURRENT_TIMESTAMP", StringComparison.OrdinalIgnoreCase) ? value : "'" + value.Replace("'", "''") + "'");
            return definition;
        }

        static string Name(string table, string schema) => $"{Dialect.MySql.Id(schema)}.{Dialect.MySql.Id(table)}";

        static string PrimaryKey(IEnumerable<Dictionary<string, object>> rows) =>
            string.Join(", ", rows.Where(r => Yes(r, "IS_PRIMARYKEY")).Select(r => Dialect.MySql.Id(Value(r, "COLUMN_NAME"))));

        /// <summary>[T, table, schema, designer table]: the CREATE TABLE script (not run).</summary>
        static Reply CreateTable(Call c)
        {
            var rows = DesignerRows(c.P(3));
            var lines = rows.Select(Definition).ToList();
            var key = PrimaryKey(rows);
            if (key != "") lines.Add($"PRIMARY KEY ({key})");
            return Reply.Ok($"CREATE TABLE {Name(c.S(1), c.S(2))} (\n  {string.Join(",\n  ", lines)}\n);");
        }

        /// <summary>[T, table, schema, designer table]: the ALTER TABLE script (not run) that turns the live table into the designer's.</summary>
        static Reply AlterTable(Call c)
        {
            var rows = DesignerRows(c.P(3));
            var live = new List<Dictionary<string, object>>();
            using (var conn = Open(c))
            using (var cmd = new MySqlCommand(Columns, conn))
            {
                cmd.Parameters.AddWithValue("@t", c.S(1));
                cmd.Parameters.AddWithValue("@s", c.S(2));
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                    live.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i), StringComparer.OrdinalIgnoreCase));
            }
            Dictionary<string, object> find(List<Dictionary<string, object>> list, string name) =>
                list.FirstOrDefault(r => string.Equals(Value(r, "COLUMN_NAME"), name, StringComparison.OrdinalIgnoreCase));
            var changes = live.Where(l => find(rows, Value(l, "COLUMN_NAME")) == null).Select(l => "DROP COLUMN " + Dialect.MySql.Id(Value(l, "COLUMN_NAME"))).ToList();
            foreach (var row in rows)
            {
                var old = find(live, Value(row, "COLUMN_NAME"));
                if (old == null) changes.Add("ADD COLUMN " + Definition(row));
                else if (Definition(old) != Definition(row)) changes.Add("MODIFY COLUMN " + Definition(row));
            }
            string key = PrimaryKey(rows), oldKey = PrimaryKey(live);
            if (key != oldKey)
            {
                if (oldKey != "") changes.Insert(0, "DROP PRIMARY KEY");
                if (key != "") changes.Add($"ADD PRIMARY KEY ({key})");
            }
            return Reply.Ok(changes.Count == 0 ? "-- No changes" : $"ALTER TABLE {Name(c.S(1), c.S(2))}\n  {string.Join(",\n  ", changes)};");
        }
    }
}
