using System;
using System.IO;
using AndroidHost;
using TelroTor.Instruments;
using Xunit;

// The app keeps static state (current application, caches), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelroTor.Tests
{
    /// <summary>Starts an app on the device stand-in, by default with a fresh data folder.</summary>
    public static class AppFixture
    {
        public static string NewDataDir() => Path.Combine(Path.GetTempPath(), "telrotor-" + Guid.NewGuid().ToString("N"));

        public static Device Start(string app = "WindowsProg", string dataDir = null) => Device.Start(app, dataDir ?? NewDataDir());

        /// <summary>A string resource as the app shows it.</summary>
        public static string Text(int id) => ResourceManager.GetString(id);
    }
}
