/*
 * One filter condition on a column: header, operator, value, and/or joiner and SQL text.
 */
namespace TelroTor.Model
{
    public class Filter
    {
        public string AndOr { get; set; }
        public string Header { get; set; }
        public string Operator { get; set; }
        public string Value { get; set; }
        public string SQL { get; set; }
        public string Column { get; set; }
    }
}
