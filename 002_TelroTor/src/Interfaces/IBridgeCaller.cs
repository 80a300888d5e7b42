/*
 * Callbacks receiving a BridgeRequest when started and a BridgeResponse when completed.
 */
using TelroTor.Model;

namespace TelroTor.Interfaces
{
    public interface IBridgeCaller
    {
        void requestStarted(BridgeRequest bridgeRequest);

        void requestCompleted(BridgeResponse bridgeResponse);
    }
}
