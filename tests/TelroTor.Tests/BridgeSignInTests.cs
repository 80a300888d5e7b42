/*
 * Signs in to the in-process bridge with the User and Password from its settings and checks where
 * each app goes next.
 */
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J2: signing in to the bridge stand-in started in-process.</summary>
    public class BridgeSignInTests
    {
        [Theory]
        [InlineData("WindowsProg", "title: Home", "| TFS |")]
        [InlineData("AccessProg", "title: Access", "toolbar: home refresh add")]
        public void SignInOpensTheAppsNextScreen(string app, string title, string part)
        {
            var screen = ConnectBridge(app).Screen();
            Assert.Contains(title, screen);
            Assert.Contains(part, screen);
        }

        [Fact]
        public void WrongPasswordIsShownAndTheBridgeListStays()
        {
            // The steps of ConnectBridge are written out here so the password can be changed.
            var device = Start();
            device.Tap("add");
            device.Type("EditTextBridgeServer", BridgeFixture.Host);
            device.Type("EditTextPort", BridgeFixture.Port.ToString());
            device.Type("EditTextUser", BridgeFixture.User);
            // Appending "x" guarantees the password is wrong for whatever the setting holds.
            device.Type("EditTextPassword", BridgeFixture.Password + "x");
            device.Tap("buttonSave");
            device.Disclose(0);
            var screen = device.Screen();
            Assert.Contains("Invalid user name or password", screen);
            // After the refusal the app stays on the bridge list and does not open an app screen.
            Assert.Contains("title: Bridges", screen);
        }
    }
}
