using Android.Graphics.Drawables;
using Android.Widget;
using TelroTor.Model;
using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J28: settings are saved, applied at once and kept.</summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreAppliedAndKeptAfterARestart()
        {
            var data = NewDataDir();
            var device = Start(dataDir: data);
            device.Tap("settings");
            // The default tiles fill the 1280 px high screen: 9 rows of 100 px tiles and 30 px margins, plus 2.
            Assert.Contains("EditTextTiles = \"11\"", device.Screen());
            device.Pick("SpinnerTheme", "Red");
            device.Tick("checkBoxStatusBar");
            device.Type("EditTextRows", "10");
            device.Tick("checkBoxSSLValidation");
            device.Tap("buttonSave");

            Assert.Contains("(full screen)", device.Screen());
            var navBar = device.Activity.FindViewById<RelativeLayout>(Resource.Id.navBar);
            Assert.Equal(Preferences.ColorForTheme("Red"), ((ColorDrawable)navBar.Background).Color);
#pragma warning disable SYSLIB0014
            Assert.True(System.Net.ServicePointManager.ServerCertificateValidationCallback?.Invoke(null, null, null, System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors));
#pragma warning restore SYSLIB0014

            var again = Start(dataDir: data);
            Assert.Contains("(full screen)", again.Screen());
            again.Tap("settings");
            var screen = again.Screen();
            Assert.Contains("SpinnerTheme = Red", screen);
            Assert.Contains("EditTextRows = \"10\"", screen);
        }

        [Fact]
        public void RowsBelowMinusOneAreRefused()
        {
            var device = Start();
            device.Tap("settings");
            device.Type("EditTextRows", "-2");
            device.Tap("buttonSave");

            Assert.Contains(Text(Resource.String.invalidRows), device.Screen());
            Assert.NotEqual(-2, Repository.CreateDatabase().Rows);
        }
    }
}
