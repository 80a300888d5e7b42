/*
 * One bridge call in transfer form: an id, a bridge type and method, and positional parameters.
 */
using System;
using System.Collections.Generic;

namespace TelroTor.Model
{
    public class SingleRequest
    {
        public SingleRequest()
        {
        }

        public string Id { get; set; }
        public string Type { get; set; }
        public string Method { get; set; }
        public List<object> Parameters { get; set; }
    }
}
