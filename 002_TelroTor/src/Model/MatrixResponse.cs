/*
 * Matrix response, adding the returned tables to the single-response fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace TelroTor.Model
{
    public class MatrixResponse : SingleResponse
    {
        public List<Table> Tables { get; set; }
    }
}
