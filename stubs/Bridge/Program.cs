// Stand-in for the bridge service (a PC service that works on database servers, Windows machines and TFS
// servers for the phone): serves POST /api/Bridge and /api/BridgeMatrix on the loopback URLs of its settings.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Bridge.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace Bridge
{
    public static class BridgeServer
    {
        public static IConfiguration Config { get; private set; }

        /// <summary>A value of the "Bridge" section of the settings (appsettings.json, environment Bridge__Key, or --Bridge:Key=value).</summary>
        public static string Setting(string key) => Config?["Bridge:" + key];

        static readonly JsonSerializerSettings json = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public static WebApplication Create(params string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            // An https URL is served with a self-signed certificate made at start (kept in memory only).
            builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = SelfSigned()));
            var app = builder.Build();
            Config = app.Configuration;
            var registry = Registry.Load();
            app.MapPost("/api/Bridge", ctx => Handle(ctx, registry, false));
            app.MapPost("/api/BridgeMatrix", ctx => Handle(ctx, registry, true));
            return app;
        }

        static X509Certificate2 SelfSigned()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
        }

        static async Task Handle(HttpContext ctx, Registry registry, bool matrix)
        {
            Reply reply;
            try
            {
                var body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
                reply = registry.Dispatch(JsonConvert.DeserializeObject<Request>(body, json), matrix);
            }
            catch (Exception ex)
            {
                reply = Reply.Fail(ex.Message);
            }
            ctx.Response.ContentType = "application/json";
            await ctx.Response.WriteAsync(JsonConvert.SerializeObject(reply));
        }

        public static void Main(string[] args) => Create(args).Run();
    }
}
