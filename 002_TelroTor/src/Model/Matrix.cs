/*
 * Holds tabular bridge results. A Table has column definitions and rows, and each Row stores its
 * cells as RowColumn entries keyed by a column's Order number, not by name. Row.ToDictionary joins
 * the two into a name-to-value map and caches it until SetColumnValue changes a cell. Table uses
 * that map to look up values, and it can also map headers to column names and export visible
 * columns as CSV.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TelroTor.Instruments;
using CsvHelper;

namespace TelroTor.Model
{
    public class Table
    {
        public string Name { get; set; }

        public List<Row> Rows { get; set; }

        public int CurrentPage { get; set; }

        public int TotalPages { get; set; }

        public List<Column> Columns { get; set; }

        /// <summary>
        /// Returns null when the name is not in the row's map, where Row.GetColumnValue uses the
        /// indexer instead of TryGetValue.
        /// </summary>
        public object GetColumnValue(Row row, string column)
        {
            object value = null;

            row.ToDictionary(Columns).TryGetValue(column, out value);

            return value;
        }

        public string ColumnForHeader(string header)
        {
            // Returns null if no column has that header; if headers repeat, the first match wins.
            return Columns.FirstOrDefault(a => a.Header == header)?.Name;
        }

        public string ConvertToCsv()
        {
            using (var textWriter = new System.IO.StringWriter())
            {
                CsvWriter csvWriter = new CsvWriter(textWriter);
                // Exports only columns whose Hide is exactly N and whose name does not start with
                // QDGUDP; the header line uses Header text, not Name.
                var cols = Columns.Where(a => a.Hide == "N" && !a.Name.StartsWith("QDGUDP")).ToList();
                cols.ForEach(a =>
                {
                    csvWriter.WriteField(a.Header );
                });

                csvWriter.NextRecord();

                foreach (var row in Rows)
                {
                    foreach (var column in cols)
                    {
                        // A null cell value is passed on as null instead of having ToString called
                        // on it.
                        csvWriter.WriteField(row.GetColumnValue(column.Name, Columns)?.ToString());
                    }
                    csvWriter.NextRecord();
                }

                return textWriter.ToString();
            }
        }
    }

    public class Row
    {
        /// <summary>
        /// Lazily built by ToDictionary and cleared by SetColumnValue.
        /// </summary>
        private OrderedDictionary<string, object> dictionary;

        public List<RowColumn> Columns { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// The first call fixes the map, so a later call with a different column list still gets
        /// the cached result. Cells are matched to columns by Order == RowColumn.Column; for
        /// example, a column named Price with Order 2 takes the value of the cell whose Column is
        /// 2. The outer loop walks the column list, so keys follow column order.
        /// </summary>
        public OrderedDictionary<string, object> ToDictionary(List<Column> columns)
        {
            if (dictionary == null)
            {
                var d = new OrderedDictionary<string, object>();
                foreach (var realColumn in columns)
                {
                    foreach (var rowColumn in Columns)
                    {
                        if (realColumn.Order == rowColumn.Column)
                        {
                            d.Add(realColumn.Name, rowColumn.Value);
                        }
                    }
                }

                dictionary = d;
            }
            return dictionary;
        }

        public object GetColumnValue(string column, List<Column> columns)
        {
            return ToDictionary(columns)[column];
        }

        public void SetColumnValue(string column, object value, List<Column> columns)
        {
            // Clearing the cache first makes the next ToDictionary rebuild the map with the new
            // value.
            dictionary = null;
            RowColumn rc = null;
            // The name is matched ignoring case; an unknown name resolves to order 0, so the value
            // goes to the cell for order 0.
            var columnOrder = columns.FirstOrDefault(a => String.Equals(a.Name, column, StringComparison.OrdinalIgnoreCase))?.Order ?? 0;
            rc = Columns?.FirstOrDefault(a => a.Column == columnOrder);
            if (rc == null)
            {
                rc = new RowColumn { Column = columnOrder };
                if (Columns == null)
                {
                    Columns = new List<RowColumn>();
                }
                Columns.Add(rc);
            }
            rc.Value = value;
        }
    }

    public class RowColumn
    {
        public int Column { get; set; }

        public object Value { get; set; }
    }


    /// <summary>
    /// Column definition: Order links it to RowColumn.Column, and Hide holds the N flag that the
    /// CSV export checks.
    /// </summary>
    public class Column
    {
        public string Name { get; set; }
        public string Header { get; set; }
        public int Length { get; set; }
        public string Type { get; set; }
        public int Order { get; set; }
        public string Hide { get; set; }
    }
}
