/*
 * Holds query text, a non-query statement string and a caller tag.
 */
namespace TelroTor.Model
{
    public class Query
    {
        public string QueryText { get; set; }
        public string NonQuery { get; set; }
        public object Tag { get; set; }
    }
}
