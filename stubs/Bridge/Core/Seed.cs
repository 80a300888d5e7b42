// Stand-in for the bridge service's state of what no server here has (seed.*.json data files).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Bridge.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bridge.Backends
{
    /// <summary>Seeded state for what no server here has: a seed.*.json data file, read when the bridge starts.</summary>
    static class Seed
    {
        public static JObject Load(string file)
        {
            using var reader = new JsonTextReader(File.OpenText(Path.Combine(AppContext.BaseDirectory, file))) { DateParseHandling = DateParseHandling.None };
            return JObject.Load(reader);
        }

        public static string Now => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        public static bool Same(JToken a, string b) => string.Equals((string)a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>The entry of list whose fields equal the given (field, value) pairs.</summary>
        public static JObject Find(JToken list, params string[] pairs) =>
            list.Children<JObject>().FirstOrDefault(o => Enumerable.Range(0, pairs.Length / 2).All(i => Same(o[pairs[2 * i]], pairs[2 * i + 1])))
            ?? throw new InvalidOperationException("Not found: " + string.Join(", ", Enumerable.Range(0, pairs.Length / 2).Select(i => $"{pairs[2 * i]} '{pairs[2 * i + 1]}'")));

        public static Reply List(Call c, IEnumerable<JToken> items, params string[] columns) =>
            Rows(c, items.Select(o => columns.Select(k => Value(o[k])).ToArray()), columns);

        public static object Value(JToken t) => (t as JValue)?.Value;

        public static Reply Rows(Call c, IEnumerable<object[]> rows, params string[] columns) => Reply.Matrix(null, Tables.Page(c, columns, rows));

        /// <summary>Sets field to the value paired with action in map (action, value, action, value...).</summary>
        public static Reply Set(JObject o, string field, string action, params string[] map)
        {
            for (int i = 0; i < map.Length; i += 2)
                if (map[i] == action) { o[field] = map[i + 1]; return Reply.Ok(); }
            return Reply.Fail($"Unknown action '{action}'");
        }
    }
}
