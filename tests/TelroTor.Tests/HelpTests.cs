using Xunit;
using static TelroTor.Tests.AppFixture;

namespace TelroTor.Tests
{
    /// <summary>J29: the chosen help entry's page is loaded in the web view.</summary>
    public class HelpTests
    {
        [Fact]
        public void ChosenHelpEntryIsLoaded()
        {
            var device = Start("AccessProg");
            device.Tap("help");
            device.Tap(Text(Resource.String.userGuide));

            var page = Assert.Single(device.Pages);
            Assert.Contains("User%20Guide.pdf", page);
            Assert.Contains("web: " + page, device.Screen());
        }
    }
}
