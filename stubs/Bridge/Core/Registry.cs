// Stand-in for the bridge service's dispatcher: routes each (class, method) the client posts to the
// handler a backend registers, and checks the tokens the bridge issued.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace Bridge.Core
{
    public delegate Reply Handler(Call call);

    /// <summary>A backend registers its (class, method) handlers; every implementation is found by reflection.</summary>
    public interface IBackend
    {
        void Register(Registry registry);
    }

    public class Session
    {
        public string Token { get; set; }
        public string Backend { get; set; }
        public object State { get; set; }
    }

    public static class Sessions
    {
        static readonly ConcurrentDictionary<string, Session> all = new ConcurrentDictionary<string, Session>();

        public static Session Open(string backend, object state)
        {
            var session = new Session { Token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant(), Backend = backend, State = state };
            all[session.Token] = session;
            return session;
        }

        public static Session Find(string token) => token != null && all.TryGetValue(token, out var s) ? s : null;
    }

    public class Call
    {
        public Request Request { get; set; }
        public bool IsMatrix { get; set; }
        /// <summary>The class name after "BrideDex.Bridge." or "MakeProg.Bridge." and before the comma, e.g. "MySql.Table".</summary>
        public string Class { get; set; }
        public string Method => Request.Method;
        /// <summary>The session of the token the call carries (for GetToken calls: the bridge session).</summary>
        public Session Session { get; set; }

        public JToken P(int i) => Request.Parameters != null && i < Request.Parameters.Count ? Request.Parameters[i] : null;
        /// <summary>Parameter i as text (index 0 is the token on ordinary calls); null when absent or null.</summary>
        public string S(int i) { var p = P(i); return p == null || p.Type == JTokenType.Null ? null : p.Type == JTokenType.String ? (string)p : p.ToString(Newtonsoft.Json.Formatting.None); }
        public int Count => Request.Parameters?.Count ?? 0;
        public T State<T>() => (T)Session.State;
        public RequestTable Table => Request.Tables?.FirstOrDefault();
        public int PageSize => Table != null ? Table.PageSize : Request.PageSize;
        public int Page => Table != null && Table.Page > 0 ? Table.Page : 1;
    }

    public class Registry
    {
        enum Auth { None, Bridge, Leading }
        readonly Dictionary<string, (Handler Handler, Auth Auth)> handlers = new Dictionary<string, (Handler, Auth)>(StringComparer.OrdinalIgnoreCase);

        /// <summary>An ordinary call: Parameters[0] must be a token the bridge issued.</summary>
        public void Add(string cls, string method, Handler handler) => handlers[cls + "/" + method] = (handler, Auth.Leading);
        /// <summary>A backend sign-in: the last parameter must be an issued bridge token.</summary>
        public void AddLogin(string cls, string method, Handler handler) => handlers[cls + "/" + method] = (handler, Auth.Bridge);
        /// <summary>The bridge sign-in itself: no token.</summary>
        public void AddOpen(string cls, string method, Handler handler) => handlers[cls + "/" + method] = (handler, Auth.None);

        public static Registry Load()
        {
            var registry = new Registry();
            foreach (var type in typeof(Registry).Assembly.GetTypes().Where(t => typeof(IBackend).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface))
                ((IBackend)Activator.CreateInstance(type)).Register(registry);
            return registry;
        }

        public static string ClassName(string type)
        {
            var name = (type ?? "").Split(',')[0].Trim();
            foreach (var prefix in new[] { "BrideDex.Bridge.", "MakeProg.Bridge." })
                if (name.StartsWith(prefix, StringComparison.Ordinal)) return name.Substring(prefix.Length);
            return name;
        }

        public Reply Dispatch(Request request, bool matrix)
        {
            var call = new Call { Request = request, IsMatrix = matrix, Class = ClassName(request.Type) };
            if (!handlers.TryGetValue(call.Class + "/" + request.Method, out var entry))
                return Reply.Fail($"Unknown method {request.Method} of {request.Type}");
            if (entry.Auth == Auth.Bridge)
            {
                call.Session = Sessions.Find(call.S(call.Count - 1));
                if (call.Session == null || call.Session.Backend != "Bridge") return Reply.Fail("Not signed in to the bridge");
            }
            else if (entry.Auth == Auth.Leading)
            {
                call.Session = Sessions.Find(call.S(0));
                if (call.Session == null) return Reply.Fail("Invalid or expired token");
            }
            try
            {
                var reply = entry.Handler(call);
                if (matrix && reply.Success && reply.Tables == null) reply.Tables = new List<Table>();
                return reply;
            }
            catch (Exception ex)
            {
                return Reply.Fail((ex.InnerException ?? ex).Message);
            }
        }
    }
}
