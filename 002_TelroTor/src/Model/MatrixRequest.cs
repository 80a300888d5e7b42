/*
 * Request for paged table data, adding a page size and per-table filter and sort settings to a
 * single request.
 */
using System.Collections.Generic;

namespace TelroTor.Model
{
    public class MatrixRequest : SingleRequest
    {
        public int PageSize { get; set; }
        public List<RequestTable> Tables { get; set; }
    }
}
