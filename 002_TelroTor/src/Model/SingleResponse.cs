/*
 * Result of one bridge call: success flag, message, returned rows and an id.
 */
using System.Collections.Generic;

namespace TelroTor.Model
{
    public class SingleResponse
    {
        public string Message { get; set; }
        public bool Success { get; set; }
        public List<object> Rows { get; set; }
        public string Id { get; set; }
    }
}
