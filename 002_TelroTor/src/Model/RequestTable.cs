/*
 * Query settings for one table in a matrix request: filters, sort order, and the page and page
 * size to fetch.
 */
using System.Collections.Generic;

namespace TelroTor.Model
{
    public class RequestTable
    {
        public string Name { get; set; }
        public List<Filter> Filters { get; set; }
        public List<Sort> Sorts { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
    }
}
