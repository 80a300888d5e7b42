// Stand-in for the bridge service's reading of a table designer's Table (CreateTable / AlterTable parameters).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Bridge.Core
{
    public static class Designer
    {
        /// <summary>The designer's rows (cells keyed by the Order of their column) as name → value maps.</summary>
        public static List<Dictionary<string, object>> DesignerRows(JToken table)
        {
            var names = table["Columns"].ToDictionary(col => (int)col["Order"], col => (string)col["Name"]);
            return table["Rows"].Select(row => row["Columns"].Where(cell => names.ContainsKey((int)cell["Column"]))
                .ToDictionary(cell => names[(int)cell["Column"]], cell => ((JValue)cell["Value"])?.Value, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        public static string Value(Dictionary<string, object> row, string name) => row.TryGetValue(name, out var v) ? Convert.ToString(v, CultureInfo.InvariantCulture) : null;
        public static int Number(Dictionary<string, object> row, string name) => int.TryParse(Value(row, name), out var n) ? n : 0;
        public static bool Yes(Dictionary<string, object> row, string name) => string.Equals(Value(row, name), "Yes", StringComparison.OrdinalIgnoreCase);
    }
}
