/*
 * Checks that settings take effect at once and outlast a restart. Persistence is tested by passing
 * one NewDataDir folder to two Start calls, so the second app reads what the first saved. The SSL
 * test toggles the validation box twice on one device, showing that each change governs the next
 * connection attempt without a restart. A Rows value below -1 is refused, and the stored value is
 * checked afterwards.
 */
using Android.Graphics.Drawables;
using Android.Widget;
using TelroTor.Model;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J28: settings are saved, applied at once and kept; SSL validation decides whether a bridge with a self-signed certificate is reached.</summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreAppliedAndKeptAfterARestart()
        {
            var data = NewDataDir();
            // Keeping this folder lets the second Start below read what this run saves.
            var device = Start(dataDir: data);
            device.Tap("settings");
            // The default tiles fill the 1280 px high screen: 9 rows of 100 px tiles and 30 px margins, plus 2.
            Assert.Contains("EditTextTiles = \"11\"", device.Screen());
            device.Pick("SpinnerTheme", "Red");
            // Ticking the status-bar box is expected to switch to full screen, which the screen
            // marks as "(full screen)".
            device.Tick("checkBoxStatusBar");
            device.Type("EditTextRows", "10");
            device.Tap("buttonSave");

            Assert.Contains("(full screen)", device.Screen());
            var navBar = device.Activity.FindViewById<RelativeLayout>(Resource.Id.navBar);
            // The navigation bar's background must be a ColorDrawable, or the cast fails; its
            // color has to match the picked theme straight after saving.
            Assert.Equal(Preferences.ColorForTheme("Red"), ((ColorDrawable)navBar.Background).Color);

            var again = Start(dataDir: data);
            Assert.Contains("(full screen)", again.Screen());
            again.Tap("settings");
            var screen = again.Screen();
            Assert.Contains("SpinnerTheme = Red", screen);
            Assert.Contains("EditTextRows = \"10\"", screen);
        }

        [Fact]
        public void SslBridgeWithItsSelfSignedCertificateOpensOnlyWithSslValidationOff()
        {
            var device = ConnectBridge("WindowsProg", ssl: true);
            Assert.Contains("The remote certificate was rejected", device.Screen());
            Assert.DoesNotContain("title: Home", device.Screen());

            // The certificate error dialog has to be dismissed before settings can be opened.
            device.Tap(Text(Resource.String.ok));
            device.Tap("settings");
            device.Tick("checkBoxSSLValidation");
            device.Tap("buttonSave");
            // Opening row 0 again makes a new attempt, which must now reach the home screen.
            device.Disclose(0);
            Assert.Contains("title: Home", device.Screen());

            // Ticked again, the check is back in force at once.
            device.Back();
            device.Tap("settings");
            device.Tick("checkBoxSSLValidation");
            device.Tap("buttonSave");
            device.Disclose(0);
            // Re-enabling validation rejects the same certificate on the very next attempt.
            Assert.Contains("The remote certificate was rejected", device.Screen());
        }

        [Fact]
        public void RowsBelowMinusOneAreRefused()
        {
            var device = Start();
            device.Tap("settings");
            device.Type("EditTextRows", "-2");
            device.Tap("buttonSave");

            Assert.Contains(Text(Resource.String.invalidRows), device.Screen());
            // A fresh database read must not hold -2. By the test's name, -1 itself stays an
            // accepted value.
            Assert.NotEqual(-2, Repository.CreateDatabase().Rows);
        }
    }
}
