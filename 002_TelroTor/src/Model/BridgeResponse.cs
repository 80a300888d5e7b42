/*
 * Carries the outcome of one bridge call: a single or matrix result, any exception, and the
 * originating request.
 */
using System;
namespace TelroTor.Model
{
    public class BridgeResponse
    {
        public SingleResponse SingleResponse { get; set; }
        public MatrixResponse MatrixResponse { get; set; }
        public Exception Exception { get; set; }
        public BridgeRequest BridgeRequest { get; set; }
    }
}
