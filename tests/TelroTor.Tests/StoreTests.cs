/*
 * Checks both apps' store lists against an in-app billing service that has no paid items and
 * reports billing unavailable. OpenStoreList clears InAppController's static Products and
 * Purchases and starts the app in a fresh temp folder. It then blocks until the billing connection
 * opened at start fills Products, so each test begins as a new process would. Rows keeps only
 * screen lines showing a price or "Unlocked". The purchase test registers a purchase before
 * starting, then refreshes the list to see it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using AndroidHost;
using TelroTor.Instruments;
using Xamarin.InAppBilling;
using Xunit;

namespace TelroTor.Tests
{
    /// <summary>J27: the WindowsProg and AccessProg stores, served by the billing stand-in (unpaid, billing unavailable).</summary>
    public class StoreTests
    {
        // Starts the app as a new process would (no products or purchases loaded yet), waits for the billing
        // connection it opens at start, and opens store list n.
        static Device OpenStoreList(int n, string app = "WindowsProg")
        {
            InAppController.Products = null;
            InAppController.Purchases = null;
            var device = Device.Start(app, Path.Combine(Path.GetTempPath(), "telrotor-store-" + Guid.NewGuid().ToString("N")));
            // SpinUntil returns false if Products is still null after 30 seconds, so the test
            // fails here rather than opening an empty store.
            Assert.True(SpinWait.SpinUntil(() => InAppController.Products != null, TimeSpan.FromSeconds(30)));
            device.Tap("store");
            device.Disclose(n);
            return device;
        }

        /// <summary>
        /// A line counts as a row when it holds " | $" (priced) or "Unlocked" (purchased).
        /// </summary>
        static string[] Rows(Device device) => device.Screen().Split('\n').Where(l => l.Contains(" | $") || l.Contains("Unlocked")).ToArray();

        [Fact]
        public void StoreListsTheAppsProductsAndSubscriptions()
        {
            var device = OpenStoreList(0);
            // List 0 holds 8 product rows; lists 1 and 2 each hold 8 subscriptions at one price
            // per list.
            Assert.Equal(8, Rows(device).Length);
            Assert.Contains(Rows(device), r => r.Contains("(tfsBlack) | Tfs "));
            device.Back();
            device.Disclose(1);
            Assert.Contains("title: Yearly Subscription", device.Screen());
            Assert.Equal(8, Rows(device).Count(r => r.Contains(" yearly ") && r.EndsWith("$9.99")));
            device.Back();
            device.Disclose(2);
            Assert.Equal(8, Rows(device).Count(r => r.Contains(" quarterly ") && r.EndsWith("$2.99")));
        }

        [Fact]
        public void AccessProgStoreListsTheAccessProductAndSubscriptions()
        {
            for (int n = 0; n < 3; n++)
            {
                var device = OpenStoreList(n, "AccessProg");
                // Splitting on " | >" keeps only the row head. For n = 0 the expected head is "0:
                // (accessBlack) | Access ", and n = 1 adds "yearly ".
                Assert.Equal(new[] { "0: (accessBlack) | Access " + new[] { "", "yearly ", "quarterly " }[n] }, Rows(device).Select(r => r.Trim().Split(" | >")[0]));
            }
        }

        [Fact]
        public void BuyShowsBillingUnavailable()
        {
            var device = OpenStoreList(1);
            // Tapping the price starts the purchase, which billing answers with the unavailable
            // message.
            device.Tap("$9.99");
            Assert.Contains("android:message: Billing Unavailable", device.Screen());
        }

        [Fact]
        public void PurchasedProductShowsUnlockedAfterRefresh()
        {
            InAppBillingHandler.AddPurchase(ItemType.InApp, "com.bridedex.windowsprog.oracle");
            var device = OpenStoreList(0);
            device.Tap("refresh");
            // Only the purchased product shows Unlocked, while another product keeps its price.
            Assert.Contains(Rows(device), r => r.Contains("(oracleBlack) | Oracle ") && r.EndsWith("Unlocked"));
            Assert.Contains(Rows(device), r => r.Contains("(mysqlBlack) | Mysql ") && r.EndsWith("$4.99"));
        }
    }
}
