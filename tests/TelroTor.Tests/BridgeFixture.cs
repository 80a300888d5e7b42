using System;
using System.Linq;
using Bridge;
using Microsoft.AspNetCore.Builder;

namespace TelroTor.Tests
{
    /// <summary>The bridge stand-in, started in-process once per test run on a free loopback port, and the settings the tests sign in with.</summary>
    public static class BridgeFixture
    {
        static readonly Lazy<WebApplication> app = new Lazy<WebApplication>(() =>
        {
            var bridge = BridgeServer.Create("--urls", "http://127.0.0.1:0;https://127.0.0.1:0");
            bridge.StartAsync().GetAwaiter().GetResult();
            return bridge;
        });

        public static Uri Url => new Uri(app.Value.Urls.First(u => u.StartsWith("http:")));
        public static string Host => Url.Host;
        public static int Port => Url.Port;
        /// <summary>The HTTPS port, served with the bridge's self-signed certificate.</summary>
        public static int SslPort => new Uri(app.Value.Urls.First(u => u.StartsWith("https:"))).Port;
        /// <summary>A setting of the started bridge (e.g. its "User" and "Password").</summary>
        public static string Setting(string key) { _ = app.Value; return BridgeServer.Setting(key); }
        public static string User => Setting("User");
        public static string Password => Setting("Password");

        static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;
        /// <summary>The database servers (MariaDB, PostgreSQL) the tests sign in to.</summary>
        public static string DbHost => Env("TELROTOR_DB_HOST", "127.0.0.1");
        public static string DbUser => Env("TELROTOR_DB_USER", "telrotor");
        public static string DbPassword => Env("TELROTOR_DB_PASSWORD", "telrotor");
    }
}
