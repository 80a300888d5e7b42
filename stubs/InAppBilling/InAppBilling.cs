// Stand-in for Xamarin.InAppBilling (Google Play in-app billing). It answers as for an unpaid user on a device
// where billing is unavailable: it connects, lists a product for each id asked for, holds no purchases and
// fails every buy with response code 3 (billing unavailable).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.InAppBilling
{
    public static class ItemType
    {
        public const string InApp = "inapp";
        public const string Subscription = "subs";
    }

    public enum InAppBillingErrorType { }

    public class Product
    {
        public string ProductId { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
    }

    public class Purchase
    {
        public string ProductId { get; set; }
    }

    public delegate void OnConnectedDelegate();
    public delegate void OnInAppBillingErrorDelegate(InAppBillingErrorType error, string message);
    public delegate void OnProductPurchasedDelegate(int response, Purchase purchase, string purchaseData, string purchaseSignature);
    public delegate void BuyProductErrorDelegate(int responseCode, string sku);
    public delegate void OnProductPurchaseErrorDelegate(int responseCode, string sku);
    public delegate void InAppBillingProcessingErrorDelegate(string message);
    public delegate void OnPurchaseFailedValidationDelegate(Purchase purchase, string purchaseData, string purchaseSignature);
    public delegate void OnUserCanceledDelegate();

    public class InAppBillingServiceConnection
    {
        readonly Activity activity;
        readonly string publicKey;

        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            this.activity = activity;
            this.publicKey = publicKey;
        }

        public event OnConnectedDelegate OnConnected;
        public event OnInAppBillingErrorDelegate OnInAppBillingError;

        public bool Connected { get; private set; }

        public InAppBillingHandler BillingHandler { get; private set; }

        // As with a bound service, the connection is reported later, on the main thread.
        public void Connect()
        {
            new Handler(Looper.MainLooper).Post(() =>
            {
                BillingHandler = new InAppBillingHandler(activity, publicKey);
                Connected = true;
                OnConnected?.Invoke();
            });
        }

        public void Disconnect()
        {
            Connected = false;
        }
    }

    public class InAppBillingHandler
    {
        const int BillingResponseResultBillingUnavailable = 3;

        static readonly List<(string ItemType, Purchase Purchase)> purchases = new List<(string, Purchase)>();

        readonly Activity activity;

        public InAppBillingHandler(Activity activity, string publicKey)
        {
            this.activity = activity;
        }

        public event OnProductPurchasedDelegate OnProductPurchased;
        public event BuyProductErrorDelegate BuyProductError;
        public event OnProductPurchaseErrorDelegate OnProductPurchasedError;
        public event InAppBillingProcessingErrorDelegate InAppBillingProcesingError;
        public event OnPurchaseFailedValidationDelegate OnPurchaseFailedValidation;
        public event OnUserCanceledDelegate OnUserCanceled;

        // For tests only: records a purchase the store then reports as owned. Nothing in the apps or the host calls it.
        public static void AddPurchase(string itemType, string productId)
        {
            lock (purchases)
                purchases.Add((itemType, new Purchase { ProductId = productId }));
        }

        // Completes at once, so a caller blocking on Result (even on the main thread) cannot deadlock.
        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            IList<Product> products = skuList?.Select(sku => NewProduct(sku, itemType)).ToList() ?? new List<Product>();
            return Task.FromResult(products);
        }

        public IList<Purchase> GetPurchases(string itemType)
        {
            lock (purchases)
                return purchases.Where(p => p.ItemType == itemType).Select(p => p.Purchase).ToList();
        }

        public void BuyProduct(Product product)
        {
            BuyProductError?.Invoke(BillingResponseResultBillingUnavailable, product.ProductId);
        }

        // No purchase flow is ever started, so no activity result belongs to it.
        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        // Title "<Module>[ quarterly| yearly] (<app>)" and a price by period, from an id such as com.x.app.mysqlyearly.
        Product NewProduct(string sku, string itemType)
        {
            var parts = sku.Split('.');
            var name = parts.Last();
            var period = name.EndsWith("qtly") ? "quarterly" : name.EndsWith("yearly") ? "yearly" : null;
            var module = period == null ? name : name.Substring(0, name.Length - (period == "yearly" ? 6 : 4));
            module = module.Length == 0 ? name : char.ToUpperInvariant(module[0]) + module.Substring(1);
            var app = parts.Length > 1 ? parts[parts.Length - 2] : activity?.PackageName;
            return new Product
            {
                ProductId = sku,
                Type = itemType,
                Title = module + (period == null ? "" : " " + period) + " (" + app + ")",
                Description = module + " module" + (period == null ? ", unlocked for good" : ", " + period + " subscription"),
                Price = period == "quarterly" ? "$2.99" : period == "yearly" ? "$9.99" : "$4.99"
            };
        }
    }

    public partial class Resource
    {
        public partial class String
        {
            public static int library_name = 0x7f0b0000;
        }
    }
}

namespace Xamarin.InAppBilling.Utilities
{
    public static class Security
    {
        // Would join the parts of a split licence key in the given order; the stand-in checks no signature and
        // needs no key, so it puts nothing together.
        public static string Unify(string[] element, int[] order)
        {
            return string.Empty;
        }
    }
}
