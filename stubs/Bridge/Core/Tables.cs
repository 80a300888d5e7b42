// Stand-in for the bridge service's list replies: builds the client's Table shape from a query or from
// in-memory rows, with paging by PageSize/Page and the client's filters and sorts applied by column name.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;

namespace Bridge.Core
{
    public class Dialect
    {
        public char Quote { get; set; }
        public string TextType { get; set; }
        public string Id(string name) => Quote + (name ?? "").Replace(Quote.ToString(), new string(Quote, 2)) + Quote;
        public string AsText(string expr) => $"CAST({expr} AS {TextType})";

        public static readonly Dialect MySql = new Dialect { Quote = '`', TextType = "CHAR" };
        public static readonly Dialect PostgreSql = new Dialect { Quote = '"', TextType = "text" };
        public static readonly Dialect Sqlite = new Dialect { Quote = '"', TextType = "TEXT" };
    }

    public static class Tables
    {
        static readonly Dictionary<string, string> operators = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Equal to"] = "=", ["Not equal to"] = "<>", ["Greater than"] = ">", ["Greater than or equal to"] = ">=",
            ["Less than"] = "<", ["Less than or equal to"] = "<=", ["Contains"] = "LIKE", ["Does not contain"] = "NOT LIKE",
        };

        static string Op(Filter f) => operators.TryGetValue(f.Operator ?? "", out var op) ? op : throw new ArgumentException("Unknown operator " + f.Operator);

        public static object Value(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                case DateTimeOffset o: return o.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                case byte[] b: return Convert.ToHexString(b.Take(64).ToArray());
                case string _: case bool _: case long _: case int _: case short _: case double _: case float _: case decimal _: return v;
                case sbyte _: case byte _: case ushort _: case uint _: return Convert.ToInt64(v);
                case ulong u: return (decimal)u;
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>A table from column names and rows; hidden names get Hide "S".</summary>
        public static Table Build(string name, IList<string> columns, IEnumerable<object[]> rows, int page = 1, int totalPages = 1, params string[] hidden)
        {
            var table = new Table { Name = name ?? "T", CurrentPage = page, TotalPages = totalPages };
            for (int i = 0; i < columns.Count; i++)
                table.Columns.Add(new Column { Name = columns[i], Header = columns[i], Order = i, Length = Math.Max(4, columns[i].Length), Hide = hidden.Contains(columns[i]) ? "S" : "N" });
            int order = 0;
            foreach (var values in rows)
            {
                var row = new Row { Order = ++order };
                for (int i = 0; i < columns.Count; i++)
                {
                    var v = Value(i < values.Length ? values[i] : null);
                    row.Columns.Add(new RowColumn { Column = i, Value = v });
                    table.Columns[i].Length = Math.Min(40, Math.Max(table.Columns[i].Length, Convert.ToString(v, CultureInfo.InvariantCulture)?.Length ?? 0));
                }
                table.Rows.Add(row);
            }
            return table;
        }

        public static Table Read(DbDataReader reader, string name = "T", int page = 1, int totalPages = 1)
        {
            var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var values = new object[reader.FieldCount];
                reader.GetValues(values);
                rows.Add(values);
            }
            return Build(name, columns, rows, page, totalPages);
        }

        static DbCommand Command(DbConnection conn, string sql, IDictionary<string, object> args)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (var a in args ?? new Dictionary<string, object>())
            {
                var p = cmd.CreateParameter();
                p.ParameterName = a.Key;
                p.Value = a.Value ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>Runs sql with its named parameters (@name) and reads every result set.</summary>
        public static List<Table> Query(DbConnection conn, string sql, IDictionary<string, object> args = null)
        {
            using var cmd = Command(conn, sql, args);
            using var reader = cmd.ExecuteReader();
            var tables = new List<Table>();
            do { if (reader.FieldCount > 0) tables.Add(Read(reader, "T" + (tables.Count + 1))); } while (reader.NextResult());
            return tables;
        }

        /// <summary>The user's sql as given ("S": as a non-query): its result sets in Tables, and what happened in Message.</summary>
        public static Reply Execute(DbConnection conn, string sql, string nonQuery)
        {
            using var cmd = Command(conn, sql, null);
            if (nonQuery == "S") return Reply.Matrix($"{cmd.ExecuteNonQuery()} row(s) affected");
            var tables = new List<Table>();
            using var reader = cmd.ExecuteReader();
            do { if (reader.FieldCount > 0) tables.Add(Read(reader, "T" + (tables.Count + 1))); } while (reader.NextResult());
            return Reply.Matrix(tables.Count > 0 ? $"{tables.Sum(t => t.Rows.Count)} row(s) returned" : $"{Math.Max(0, reader.RecordsAffected)} row(s) affected", tables.ToArray());
        }

        /// <summary>One page of the rows of sql (a SELECT with named @parameters), filtered and sorted as the call asks.</summary>
        public static Table Page(Call call, DbConnection conn, Dialect dialect, string sql, IDictionary<string, object> args = null, string name = "T")
        {
            var all = new Dictionary<string, object>(args ?? new Dictionary<string, object>());
            var where = new List<string>();
            var filters = call.Table?.Filters ?? new List<Filter>();
            for (int i = 0; i < filters.Count; i++)
            {
                var f = filters[i];
                var op = Op(f);
                var column = dialect.Id(f.Column ?? f.Header);
                var pname = "@f" + i;
                string test;
                if (op.EndsWith("LIKE")) { test = $"{dialect.AsText(column)} {op} {pname}"; all[pname] = "%" + f.Value + "%"; }
                else if (op != "=" && op != "<>" && decimal.TryParse(f.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var number)) { test = $"{column} {op} {pname}"; all[pname] = number; }
                else { test = $"{dialect.AsText(column)} {op} {pname}"; all[pname] = f.Value; }
                where.Add((i == 0 ? "" : string.Equals(f.AndOr, "Or", StringComparison.OrdinalIgnoreCase) ? "OR " : "AND ") + test);
            }
            var from = $"FROM ({sql}) q" + (where.Count > 0 ? " WHERE " + string.Join(" ", where) : "");
            var sorts = (call.Table?.Sorts ?? new List<Sort>()).Select(s => dialect.Id(s.Column ?? s.Header) + (s.Ascending ? " ASC" : " DESC")).ToList();
            var order = sorts.Count > 0 ? " ORDER BY " + string.Join(", ", sorts) : "";
            int size = call.PageSize, page = 1, total = 1;
            var limit = "";
            if (size > 0)
            {
                using (var count = Command(conn, "SELECT COUNT(*) " + from, all))
                    total = Math.Max(1, (int)Math.Ceiling(Convert.ToInt64(count.ExecuteScalar()) / (double)size));
                page = Math.Min(Math.Max(1, call.Page), total);
                limit = $" LIMIT {size} OFFSET {(page - 1) * size}";
            }
            using var cmd = Command(conn, "SELECT * " + from + order + limit, all);
            using var reader = cmd.ExecuteReader();
            return Read(reader, call.Table?.Name ?? name, page, total);
        }

        static int Compare(object a, string b)
        {
            if (decimal.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out var x)
                && decimal.TryParse(b, NumberStyles.Number, CultureInfo.InvariantCulture, out var y)) return x.CompareTo(y);
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), b, StringComparison.OrdinalIgnoreCase);
        }

        static bool Test(Filter f, object v)
        {
            var text = Convert.ToString(Value(v), CultureInfo.InvariantCulture) ?? "";
            switch (Op(f))
            {
                case "LIKE": return text.IndexOf(f.Value ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
                case "NOT LIKE": return text.IndexOf(f.Value ?? "", StringComparison.OrdinalIgnoreCase) < 0;
                case "=": return Compare(v, f.Value) == 0;
                case "<>": return Compare(v, f.Value) != 0;
                case ">": return Compare(v, f.Value) > 0;
                case ">=": return Compare(v, f.Value) >= 0;
                case "<": return Compare(v, f.Value) < 0;
                default: return Compare(v, f.Value) <= 0;
            }
        }

        /// <summary>One page of in-memory rows, filtered and sorted as the call asks.</summary>
        public static Table Page(Call call, IList<string> columns, IEnumerable<object[]> rows, string name = "T", params string[] hidden)
        {
            int index(string c) => columns.IndexOf(c);
            var list = rows.ToList();
            var filters = call.Table?.Filters ?? new List<Filter>();
            if (filters.Count > 0)
                list = list.Where(r =>
                {
                    bool result = true;
                    for (int i = 0; i < filters.Count; i++)
                    {
                        var ci = index(filters[i].Column ?? filters[i].Header);
                        var ok = ci >= 0 && Test(filters[i], r[ci]);
                        result = i == 0 ? ok : string.Equals(filters[i].AndOr, "Or", StringComparison.OrdinalIgnoreCase) ? result || ok : result && ok;
                    }
                    return result;
                }).ToList();
            IOrderedEnumerable<object[]> sorted = null;
            foreach (var s in call.Table?.Sorts ?? new List<Sort>())
            {
                var ci = index(s.Column ?? s.Header);
                if (ci < 0) continue;
                Func<object[], object> key = r => r[ci];
                var order = Comparer<object>.Create((x, y) => Compare(x, Convert.ToString(y, CultureInfo.InvariantCulture)));
                sorted = sorted == null ? (s.Ascending ? list.OrderBy(key, order) : list.OrderByDescending(key, order)) : (s.Ascending ? sorted.ThenBy(key, order) : sorted.ThenByDescending(key, order));
            }
            if (sorted != null) list = sorted.ToList();
            int size = call.PageSize, page = 1, total = 1;
            if (size > 0)
            {
                total = Math.Max(1, (int)Math.Ceiling(list.Count / (double)size));
                page = Math.Min(Math.Max(1, call.Page), total);
                list = list.Skip((page - 1) * size).Take(size).ToList();
            }
            return Build(call.Table?.Name ?? name, columns, list, page, total, hidden);
        }
    }
}
