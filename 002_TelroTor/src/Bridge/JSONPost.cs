/*
 * Sends a bridge request as JSON over HTTP POST and turns the reply into a BridgeResponse, in a
 * blocking form and an async void form that share the same steps. Each call serializes whichever
 * of SingleRequest or MatrixRequest is set and notifies the request's delegate before sending. It
 * then deserializes the body according to RequestType and shows a failure message from the server.
 * Errors are stored on the response and reported through MessageHelper rather than thrown.
 * Afterwards requestCompleted and then BridgeResponseHandler run, each guarded so that a throwing
 * callback is reported without stopping the other.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using TelroTor.Instruments;
using TelroTor.Model;

using System.Threading;
using Android.App;
using Android.OS;

namespace TelroTor.Bridge
{
    public static class JSONPost
    {
        // HttpClient no longer asks ServicePointManager on .NET, so its handler does: the callback that
        // MainActivity.SetSslValidation installs, else only a certificate with no errors is accepted.
        static HttpClientHandler Handler() => new HttpClientHandler { ServerCertificateCustomValidationCallback = (message, cert, chain, errors) =>
            System.Net.ServicePointManager.ServerCertificateValidationCallback?.Invoke(message, cert, chain, errors) ?? errors == System.Net.Security.SslPolicyErrors.None };

        /// <summary>
        /// Blocks the calling thread until the reply is read or the call fails. It always returns a
        /// response, with Exception set on failure, and in that case the payloads may be null.
        /// </summary>
        public static BridgeResponse Execute(string url, BridgeRequest bridgeRequest)
        {
            BridgeResponse response = new BridgeResponse();
            response.BridgeRequest = bridgeRequest;

            try
            {
                
                // A new client and handler are created for each call and disposed by the using
                // block.
                using (HttpClient httpClient = new HttpClient(Handler()))
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(BridgeCaller.TimeOut);
                    string postData = null;

                    if(bridgeRequest.SingleRequest != null)
                    {
                        postData = JsonConvert.SerializeObject(bridgeRequest.SingleRequest);
                    }

                    // If both request objects are set, the matrix one overwrites the single one.
                    // If neither is set, postData stays null and the StringContent constructor
                    // throws into the general catch.
                    if (bridgeRequest.MatrixRequest != null)
                    {
                        postData = JsonConvert.SerializeObject(bridgeRequest.MatrixRequest);
                    }

                    var content = new StringContent(postData, Encoding.UTF8, "application/json");

                    if (bridgeRequest.Delegate != null)
                    {
                        bridgeRequest.Delegate.requestStarted(bridgeRequest);
                    }

                    // The HTTP status code is not inspected. Only the Success flag in the
                    // deserialized body decides whether a message is shown.
                    var contents = httpClient.PostAsync(url, content).Result.Content.ReadAsStringAsync().Result;
                    string message = null;

                    // The response type follows RequestType, not which request object was
                    // serialized above.
                    if (bridgeRequest.RequestType == RequestType.Single)
                    {
                        response.SingleResponse = JsonConvert.DeserializeObject<SingleResponse>(contents);

                        if (!response.SingleResponse.Success)
                        {
                            message = response.SingleResponse.Message;
                        }
                    }

                    if (bridgeRequest.RequestType == RequestType.Matrix)
                    {
                        response.MatrixResponse = JsonConvert.DeserializeObject<MatrixResponse>(contents);

                        if (!response.MatrixResponse.Success)
                        {
                            message = response.MatrixResponse.Message;
                        }
                    }

                    // Only a failed reply with a non-blank message is shown; a failure with an
                    // empty message passes silently.
                    if(!string.IsNullOrWhiteSpace(message))
                    {
                        MessageHelper.ShowMessage(message, ignore: true);
                    }
                }
            }
            catch (TaskCanceledException te)
            {
                // An HttpClient timeout cancels the task, so it is shown as the localized timeout
                // text instead of the raw exception.
                response.Exception = te;
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.timeoutError), ignore: false);
            }
            catch(Exception e)
            {
                response.Exception = e;
                MessageHelper.ShowException(e);
            }

            // Runs on success and failure alike, so the delegate always sees the finished
            // response, including one with Exception set.
            if (bridgeRequest.Delegate != null)
            {
                try
                {
                    bridgeRequest.Delegate.requestCompleted(response);
                }
                catch (Exception e)
                {
                    MessageHelper.ShowException(e);
                }
            }
            

            // Runs after requestCompleted, so the handler sees the response after the delegate has
            // processed it.
            if(bridgeRequest.BridgeResponseHandler!=null)
            {
                try
                {
                    bridgeRequest.BridgeResponseHandler(response);
                }
                catch (Exception e)
                {
                    MessageHelper.ShowException(e);
                }
            }
            

            return response;
        }

        /// <summary>
        /// An async void method cannot be awaited, and callers cannot observe its failures. All
        /// exceptions are caught inside it, and the result is delivered only through the delegate
        /// and the handler.
        /// </summary>
        public static async void ExecuteAsync(string url, BridgeRequest bridgeRequest)
        {
            BridgeResponse response = new BridgeResponse();
            response.BridgeRequest = bridgeRequest;

            try
            {

                using (HttpClient httpClient = new HttpClient(Handler()))
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(BridgeCaller.TimeOut);
                    string postData = null;

                    if (bridgeRequest.SingleRequest != null)
                    {
                        postData = JsonConvert.SerializeObject(bridgeRequest.SingleRequest);
                    }

                    if (bridgeRequest.MatrixRequest != null)
                    {
                        postData = JsonConvert.SerializeObject(bridgeRequest.MatrixRequest);
                    }

                    var content = new StringContent(postData, Encoding.UTF8, "application/json");

                    if (bridgeRequest.Delegate != null)
                    {
                        bridgeRequest.Delegate.requestStarted(bridgeRequest);
                    }

                    // Awaiting instead of blocking frees the caller's thread. If a synchronization
                    // context was captured, the code after the await resumes on it, and a timeout
                    // surfaces here as TaskCanceledException.
                    var serverResponse = await httpClient.PostAsync(url, content);
                    var contents = await serverResponse.Content.ReadAsStringAsync();

                    string message = null;

                    if (bridgeRequest.RequestType == RequestType.Single)
                    {
                        response.SingleResponse = JsonConvert.DeserializeObject<SingleResponse>(contents);

                        if (!response.SingleResponse.Success)
                        {
                            message = response.SingleResponse.Message;
                        }
                    }
                    
                    if (bridgeRequest.RequestType == RequestType.Matrix)
                    {
                        response.MatrixResponse = JsonConvert.DeserializeObject<MatrixResponse>(contents);

                        if (!response.MatrixResponse.Success)
                        {
                            message = response.MatrixResponse.Message;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        MessageHelper.ShowMessage(message, ignore: true);
                    }
                }
            }
            catch (TaskCanceledException te)
            {
                response.Exception = te;
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.timeoutError), ignore: false);
            }
            catch (Exception e)
            {
                response.Exception = e;
                MessageHelper.ShowException(e);
            }

            if (bridgeRequest.Delegate != null)
            {
                try
                {
                    bridgeRequest.Delegate.requestCompleted(response);
                }
                catch (Exception e)
                {
                    MessageHelper.ShowException(e);
                }
            }

            if (bridgeRequest.BridgeResponseHandler != null)
            {
                try
                {
                    bridgeRequest.BridgeResponseHandler(response);
                }
                catch (Exception e)
                {
                    MessageHelper.ShowException(e);
                }
            }
        }
    }
}
