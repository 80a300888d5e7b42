/*
 * Builds bridge requests and sends them as JSON POSTs to one of two server endpoints, one for
 * single calls and one for matrix calls. setBridgeUrl composes both endpoint URLs from a server
 * model and copies them into the running application object. InvokeSingle and InvokeMatrix read
 * the URLs back from that application object, so setBridgeUrl or ResetBridgeUrl must run before
 * any Invoke. Invoke dispatches by request type, and JSONPost then picks blocking or
 * fire-and-forget execution.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using TelroTor.Instruments;
using TelroTor.Interfaces;
using TelroTor.Model;

namespace TelroTor.Bridge
{
    public static class BridgeCaller
    {
        public static string Token { get; set; }

        public static string AppToken { get; set; }

        public static string UrlBridge { get; set; }

        public static string UrlBridgeMatrix { get; set; }

        /// <summary>
        /// Seconds; JSONPost turns it into the HttpClient timeout for every request it sends.
        /// </summary>
        public static int TimeOut { get; set; }

        public static BridgeResponse JSONPost(string url, BridgeRequest bridgeRequest)
        {
            if (bridgeRequest.Synchronous)
            {
                return TelroTor.Bridge.JSONPost.Execute(url, bridgeRequest);
            }
            else
            {
                TelroTor.Bridge.JSONPost.ExecuteAsync(url, bridgeRequest);
                // Asynchronous requests return null at once, so callers must null-check the result
                // and read the reply only through the request's delegate or response handler.
                return null;
            }
        }

        public static void ResetBridgeUrl()
        {
            TelroTorApplication.CurrentApplication.UrlBridge = UrlBridge;
            TelroTorApplication.CurrentApplication.UrlBridgeMatrix = UrlBridgeMatrix;
        }

        public static void setBridgeUrl(TelroTor.Model.Bridge bridge)
        {
            var protocolo = "http";

            if (bridge.SSL)
            {
                protocolo = "https";
            }

            UrlBridge = string.Format("{0}://{1}:{2}/api/Bridge", protocolo, bridge.Server, bridge.Port);
            UrlBridgeMatrix = string.Format("{0}://{1}:{2}/api/BridgeMatrix", protocolo, bridge.Server, bridge.Port);

            ResetBridgeUrl();
        }
        public static BridgeResponse Invoke(BridgeRequest bridgeRequest)
        {
            switch (bridgeRequest.RequestType)
            {
                case RequestType.Single:
                    return InvokeSingle(bridgeRequest);
                case RequestType.Matrix:
                    return InvokeMatrix(bridgeRequest);
                default:
                    // Any other request type sends nothing and returns null.
                    return null;
            }
        }

        private static BridgeResponse InvokeSingle(BridgeRequest bridgeRequest)
        {

            SingleRequest sr = new SingleRequest();
            sr.Type = bridgeRequest.BridgeType;
            sr.Method = bridgeRequest.BridgeMethod;
            sr.Parameters = bridgeRequest.MethodParameters;
            bridgeRequest.SingleRequest = sr;
            return TelroTor.Bridge.BridgeCaller.JSONPost(TelroTor.TelroTorApplication.CurrentApplication.UrlBridge, bridgeRequest) ;
        }

        private static BridgeResponse InvokeMatrix(BridgeRequest bridgeRequest)
        {
            MatrixRequest mr = new MatrixRequest();
            mr.Type = bridgeRequest.BridgeType;
            mr.Method = bridgeRequest.BridgeMethod;
            mr.Parameters = bridgeRequest.MethodParameters;

            foreach (var item in bridgeRequest.RequestProperties)
            {
                // Keys are matched to public MatrixRequest properties by reflection; a key with no
                // such property is skipped silently, while a value of the wrong type makes
                // SetValue throw. For example { "PageSize", -1 } sets mr.PageSize.
                var propInfo = mr.GetType().GetProperty(item.Key);
                if (propInfo != null)
                {
                    propInfo.SetValue(mr, item.Value);
                }
            }

            bridgeRequest.MatrixRequest = mr;
            return TelroTor.Bridge.BridgeCaller.JSONPost(TelroTor.TelroTorApplication.CurrentApplication.UrlBridgeMatrix, bridgeRequest);
        }

        public static void IsInDemo(IBridgeCaller bridgeCaller, Action<BridgeResponse> handler)
        {
            // The only argument is the current local time, formatted to the minute.
            var parameters = new List<object> { DateTime.Now.ToString("yyyy/MM/dd HH:mm") };
            var bridgeRequest = BridgeRequest.SingleBridgeRequest("WindowsProg.Bridge.License", "IsInDemo", parameters, false);
            bridgeRequest.SetResponseHandler(bridgeCaller, handler);
            // Calls InvokeSingle directly rather than Invoke; the reply reaches handler through
            // SetResponseHandler, and any return value is discarded.
            InvokeSingle(bridgeRequest);
        }
    }
}
