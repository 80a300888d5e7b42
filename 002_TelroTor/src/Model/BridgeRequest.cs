/*
 * Describes one call to a remote bridge: the bridge type and method to invoke, positional
 * parameters, and how the reply is delivered. Static factories build the two request kinds, single
 * and matrix, and a set of credential factories build the login request for each server kind.
 * Those login factories decode the stored Base64 password, encrypt it with BridgeCaller.Token and
 * append that token as the last parameter. The order of items in each list is therefore the
 * contract with the remote method. The App* factories prepend the application token, or the plain
 * token if none is set, as the first parameter.
 */
using System;
using System.Collections.Generic;
using TelroTor.Bridge;
using TelroTor.Instruments;

namespace TelroTor.Model
{
    public class BridgeRequest
    {
        /// <summary>
        /// Selects whether SingleRequest or MatrixRequest applies; the factories set Single or
        /// Matrix to match.
        /// </summary>
        public RequestType RequestType { get; set; }
        public string BridgeType { get; set; }
        public string BridgeMethod { get; set; }
        /// <summary>
        /// Positional arguments whose order must match the remote method's signature.
        /// </summary>
        public List<object> MethodParameters { get; set; }
        /// <summary>
        /// Set only by the matrix factories and left null on single requests.
        /// </summary>
        public Dictionary<string, object> RequestProperties { get; set; }
        public object Tag { get; set; }
        public bool Synchronous { get; set; }
        public SingleRequest SingleRequest { get; set; }
        public MatrixRequest MatrixRequest { get; set; }
        public Interfaces.IBridgeCaller Delegate { get; set; }
        public Action<BridgeResponse> BridgeResponseHandler { get; set; }

        /// <summary>
        /// Sets the caller and the callback together, so the handler and the object it reports to
        /// are replaced as a pair.
        /// </summary>
        public void SetResponseHandler(Interfaces.IBridgeCaller caller, Action<BridgeResponse> bridgeResponseHandler)
        {
            Delegate = caller;
            BridgeResponseHandler = bridgeResponseHandler;
        }

        /// <summary>
        /// Builds a bare single request; the parameter list is stored by reference, so later
        /// changes the caller makes to it are seen by the request.
        /// </summary>
        public static BridgeRequest SingleBridgeRequest(string bridgeType, string bridgeMethod, List<object> parameters, bool synchronous = false)
        {
            return new BridgeRequest
            {
                RequestType = RequestType.Single,
                BridgeType = bridgeType,
                BridgeMethod = bridgeMethod,
                MethodParameters = parameters,
                Synchronous = synchronous,
            };
        }

        public static BridgeRequest MatrixBridgeRequest(string bridgeType, string bridgeMethod, List<object> parameters, Dictionary<string, object> requestProperties, bool synchronous = false)
        {
            return new BridgeRequest
            {
                RequestType = RequestType.Matrix,
                BridgeType = bridgeType,
                BridgeMethod = bridgeMethod,
                MethodParameters = parameters,
                RequestProperties = requestProperties,
                Synchronous = synchronous,
            };
        }

        /// <summary>
        /// Login for servers reached by host and port. The parameters are host, port, user,
        /// encrypted password and token. server.Password is passed through Encryption.FromBase64
        /// before it is encrypted with the current token.
        /// </summary>
        public static BridgeRequest RequestForAppToken(string bridgeType, string bridgeMethod, Server server)
        {
            var plainPassword = Encryption.FromBase64(server.Password);
            List<object> parameters = new List<object>
            {
                server.ServerName,
                server.Port,
                server.User,
                Encryption.Encrypt(plainPassword, BridgeCaller.Token),
                BridgeCaller.Token
            };

            return BridgeRequest.SingleBridgeRequest(bridgeType, bridgeMethod, parameters);
        }

        /// <summary>
        /// Same as RequestForAppToken, but the database name is inserted after the user. A null
        /// Database is sent as an empty string, so the list keeps six items.
        /// </summary>
        public static BridgeRequest RequestForMySqlAppToken(string bridgeType, string bridgeMethod, Server server)
        {
            var plainPassword = Encryption.FromBase64(server.Password);
            List<object> parameters = new List<object>
            {
                server.ServerName,
                server.Port,
                server.User,
                server.Database == null ? String.Empty : server.Database,
                Encryption.Encrypt(plainPassword, BridgeCaller.Token),
                BridgeCaller.Token
            };

            return BridgeRequest.SingleBridgeRequest(bridgeType, bridgeMethod, parameters);
        }

        /// <summary>
        /// This kind has no port; the domain follows the encrypted password, giving host, user,
        /// password, domain, token.
        /// </summary>
        public static BridgeRequest RequestForWindowsAppToken(string bridgeType, string bridgeMethod, Server server)
        {
            var plainPassword = Encryption.FromBase64(server.Password);
            List<object> parameters = new List<object>
            {
                server.ServerName,
                server.User,
                Encryption.Encrypt(plainPassword, BridgeCaller.Token),
                server.Domain,
                BridgeCaller.Token
            };

            return BridgeRequest.SingleBridgeRequest(bridgeType, bridgeMethod, parameters);
        }

        /// <summary>
        /// Both secrets are optional here. A null, empty or whitespace value is sent as an empty
        /// string instead of being decoded and encrypted.
        /// </summary>
        public static BridgeRequest RequestForAccessAppToken(string bridgeType, string bridgeMethod, Server server)
        {
            var password = server.Password;
            if (String.IsNullOrWhiteSpace(password))
            {
                password = String.Empty;
            }
            else
            {
                password = Encryption.Encrypt(Encryption.FromBase64(password), BridgeCaller.Token);
            }

            // For this server kind Server.Database carries a database password and goes through
            // the same Base64 decode and token encryption as the login password.
            string databasePassword = server.Database;
            if (String.IsNullOrWhiteSpace(databasePassword))
            {
                databasePassword = String.Empty;
            }
            else
            {
                databasePassword = Encryption.Encrypt(Encryption.FromBase64(databasePassword), BridgeCaller.Token);
            }

            List<object> parameters = new List<object>
            {
                server.ServerName,
                server.User,
                password,
                databasePassword,
                BridgeCaller.Token
            };

            return BridgeRequest.SingleBridgeRequest(bridgeType, bridgeMethod, parameters);
        }

        /// <summary>
        /// The order here is host, port, database, user, password, token, and Database is sent as
        /// it is, null included.
        /// </summary>
        public static BridgeRequest RequestForDB2AppToken(string bridgeType, string bridgeMethod, Server server)
        {
            var plainPassword = Encryption.FromBase64(server.Password);
            List<object> parameters = new List<object>
            {
                server.ServerName,
                server.Port,
                server.Database,
                server.User,
                Encryption.Encrypt(plainPassword, BridgeCaller.Token),
                BridgeCaller.Token
            };

            return BridgeRequest.SingleBridgeRequest(bridgeType, bridgeMethod, parameters);
        }

        /// <summary>
        /// WinAuth is flattened to a one-letter flag, S when true and N when false, placed between
        /// the password and the token.
        /// </summary>
        public static BridgeRequest RequestForSqlServerAppToken(string bridgeType, string bridgeMethod, Server server)
        {
            var plainPassword = Encryption.FromBase64(server.Password);
            List<object> parameters = new List<object>
            {
                server.ServerName,
                server.User,
                Encryption.Encrypt(plainPassword, BridgeCaller.Token),
                server.WinAuth ? "S" : "N",
                BridgeCaller.Token
            };

            return BridgeRequest.SingleBridgeRequest(bridgeType, bridgeMethod, parameters);
        }

        /// <summary>
        /// The shortest credential list: host, user, encrypted password, token.
        /// </summary>
        public static BridgeRequest RequestForTFSAppToken(string bridgeType, string bridgeMethod, Server server)
        {
            var plainPassword = Encryption.FromBase64(server.Password);
            List<object> parameters = new List<object>
            {
                server.ServerName,
                server.User,
                Encryption.Encrypt(plainPassword, BridgeCaller.Token),
                BridgeCaller.Token
            };

            return BridgeRequest.SingleBridgeRequest(bridgeType, bridgeMethod, parameters);
        }

        /// <summary>
        /// Builds the same parameter list as RequestForSqlServerAppToken, S/N WinAuth flag
        /// included; only the bridge type and method passed in differ.
        /// </summary>
        public static BridgeRequest RequestForOracleAppToken(string bridgeType, string bridgeMethod, Server server)
        {
            var plainPassword = Encryption.FromBase64(server.Password);
            List<object> parameters = new List<object>
            {
                server.ServerName,
                server.User,
                Encryption.Encrypt(plainPassword, BridgeCaller.Token),
                server.WinAuth ? "S" : "N",
                BridgeCaller.Token
            };

            return BridgeRequest.SingleBridgeRequest(bridgeType, bridgeMethod, parameters);
        }

        public static BridgeRequest AppMatrixBridgeRequest(string bridgeType, string bridgeMethod, List<object> parameters, Dictionary<string, object> requestProperties, bool synchronous = false)
        {
            // Inserts into the caller's list in place, so that list is changed and should not be
            // reused for another request. BridgeCaller.AppToken is used when set, otherwise
            // BridgeCaller.Token.
            parameters.Insert(0, BridgeCaller.AppToken ?? BridgeCaller.Token);
            return MatrixBridgeRequest(bridgeType, bridgeMethod, parameters, requestProperties, synchronous);
        }

        public static BridgeRequest AppSingleBridgeRequest(string bridgeType, string bridgeMethod, List<object> parameters, bool synchronous = false)
        {
            // Same in-place insertion at index 0 as the matrix variant.
            parameters.Insert(0, BridgeCaller.AppToken ?? BridgeCaller.Token);
            return SingleBridgeRequest(bridgeType, bridgeMethod, parameters, synchronous);
        }
    }
}
