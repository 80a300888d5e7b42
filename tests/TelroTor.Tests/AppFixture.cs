using System;
using System.IO;
using System.Linq;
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

        public static Device ConnectBridge(string app, bool ssl = false)
        {
            var device = Start(app);
            device.Tap("add");
            device.Type("EditTextBridgeServer", BridgeFixture.Host);
            device.Type("EditTextPort", (ssl ? BridgeFixture.SslPort : BridgeFixture.Port).ToString());
            if (ssl)
                device.Tick("checkBoxSSL");
            device.Type("EditTextUser", BridgeFixture.User);
            device.Type("EditTextPassword", BridgeFixture.Password);
            device.Tap("buttonSave");
            device.Disclose(0);
            return device;
        }

        /// <summary>The number of the first list row with a cell reading text, or -1.</summary>
        public static int RowOf(Device device, string text)
        {
            foreach (var line in device.Screen().Split('\n').Select(l => l.Trim()))
            {
                int colon = line.IndexOf(": ");
                if (colon > 0 && int.TryParse(line.Substring(0, colon).TrimEnd('*'), out int row) && line.Substring(colon + 2).Split('|').Select(c => c.Trim()).Contains(text))
                    return row;
            }
            return -1;
        }

        public static void Filter(Device device, string column, string op, string value)
        {
            device.Tap("search");
            device.Tap("Filter");
            device.Tap("add");
            device.Pick("SpinnerColumn", column);
            device.Pick("SpinnerOperator", op);
            device.Type("EditTextValue", value);
            device.Tap("buttonSave");
            device.Tap("search");
        }

        /// <summary>Selects the row reading name (if given), taps the button and confirms; returns the prompt.</summary>
        public static string Act(Device device, string name, string button)
        {
            if (name != null)
                device.Row(RowOf(device, name));
            device.Tap(button);
            var prompt = device.Screen();
            device.Tap(Text(Resource.String.ok));
            return prompt;
        }

        /// <summary>A string resource as the app shows it.</summary>
        public static string Text(int id) => ResourceManager.GetString(id);
    }
}
