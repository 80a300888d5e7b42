// Stand-in for the bridge service's wire classes: the JSON shapes the TelroTor client posts and reads.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bridge.Core
{
    public class Request
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public string Method { get; set; }
        public JArray Parameters { get; set; }
        public int PageSize { get; set; }
        public List<RequestTable> Tables { get; set; }
    }

    public class RequestTable
    {
        public string Name { get; set; }
        public List<Filter> Filters { get; set; }
        public List<Sort> Sorts { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
    }

    public class Filter
    {
        public string AndOr { get; set; }
        public string Header { get; set; }
        public string Operator { get; set; }
        public string Value { get; set; }
        public string Column { get; set; }
    }

    public class Sort
    {
        public string Header { get; set; }
        public bool Ascending { get; set; }
        public string Column { get; set; }
    }

    public class Reply
    {
        public string Message { get; set; }
        public bool Success { get; set; }
        public List<object> Rows { get; set; } = new List<object>();
        public string Id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Table> Tables { get; set; }

        public static Reply Ok(params object[] rows) => new Reply { Success = true, Rows = new List<object>(rows) };
        public static Reply Fail(string message) => new Reply { Success = false, Message = message };
        public static Reply Matrix(string message, params Table[] tables) =>
            new Reply { Success = true, Message = message, Tables = new List<Table>(tables) };
    }

    public class Table
    {
        public string Name { get; set; } = "T";
        public List<Row> Rows { get; set; } = new List<Row>();
        public int CurrentPage { get; set; } = 1;
        public int TotalPages { get; set; } = 1;
        public List<Column> Columns { get; set; } = new List<Column>();
    }

    public class Row
    {
        public List<RowColumn> Columns { get; set; } = new List<RowColumn>();
        public int Order { get; set; }
    }

    public class RowColumn
    {
        public int Column { get; set; }
        public object Value { get; set; }
    }

    public class Column
    {
        public string Name { get; set; }
        public string Header { get; set; }
        public int Length { get; set; }
        public string Type { get; set; } = "String";
        public int Order { get; set; }
        public string Hide { get; set; } = "N";
    }
}
