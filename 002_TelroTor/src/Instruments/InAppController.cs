/*
 * Manages in-app billing. The constructor connects to the billing service. Once connected, the
 * product catalogue and the user's purchases are loaded into static lists shared by every
 * instance, and onConnected is called with null on success or with the library's error message.
 * The static ownership checks read only those cached lists, so they answer false until a
 * connection has loaded them. BuyProduct starts a purchase and reports its outcome through a
 * per-call callback. Dispose disconnects the service.
 */
using Android.Content;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.InAppBilling;
using Xamarin.InAppBilling.Utilities;

namespace TelroTor.Instruments
{
    public class InAppController : Disposable
    {
        #region Private Fields
        private string licenseKey;
        private InAppBillingServiceConnection serviceConnnection;
        /// <summary>
        /// Outcome callback of the latest BuyProduct call: it receives (productId, null) on
        /// success, (null, message) on cancel, validation or processing failure, and (sku, message)
        /// for buy errors.
        /// </summary>
        private Action<string, string> productPurchased;
        private Action<string> onConnected;
        #endregion

        #region Public Constructors
        public InAppController(Android.App.Activity activity, Action<string> onConnected)
        {
            var licenseInfo = TelroTorApplication.CurrentApplication.LicenseKey;
            licenseKey = Security.Unify(licenseInfo.Key, licenseInfo.Value);
            this.onConnected = onConnected;
            this.serviceConnnection = new InAppBillingServiceConnection(activity, licenseKey);
            this.serviceConnnection.OnConnected += ServiceConnnection_OnConnected;
            this.serviceConnnection.OnInAppBillingError += ServiceConnnection_OnInAppBillingError;
            this.serviceConnnection.Connect();
        }
        #endregion

        #region Private Events
        private void ServiceConnnection_OnInAppBillingError(InAppBillingErrorType error, string message)
        {
            // Errors reuse onConnected, so callers tell success from failure by whether the
            // argument is null.
            onConnected?.Invoke(message);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Null means not yet loaded; ServiceConnnection_OnConnected relies on that to load each
        /// list only once per process, not once per instance.
        /// </summary>
        public static List<Product> Products { get; set; }
        public static List<Purchase> Purchases { get; set; }
        #endregion

        public void HandleActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            serviceConnnection.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
        }

        #region Public Methods
        public void BuyProduct(string productId, Action<string, string> productPurchased)
        {
            // Only products present in the cached catalogue can be bought; an unknown id, or a
            // catalogue not yet loaded, makes the call do nothing, and the callback is never
            // invoked.
            var product = Products?.FirstOrDefault(a => a.ProductId == productId);

            if (product != null)
            {
                this.productPurchased = productPurchased;
                serviceConnnection.BillingHandler.OnProductPurchased += BillingHandler_OnProductPurchased;
                serviceConnnection.BillingHandler.BuyProductError += BillingHandler_BuyProductError; ;
                serviceConnnection.BillingHandler.OnProductPurchasedError += BillingHandler_BuyProductError; ;
                serviceConnnection.BillingHandler.InAppBillingProcesingError += BillingHandler_InAppBillingProcesingError;
                serviceConnnection.BillingHandler.OnPurchaseFailedValidation += BillingHandler_OnPurchaseFailedValidation; 
                serviceConnnection.BillingHandler.OnUserCanceled += BillingHandler_OnUserCanceled; 
                serviceConnnection.BillingHandler.BuyProduct(product);
            }
        }

        /// <summary>
        /// This handler and the two failure handlers below pass null as the product id. Exceptions
        /// thrown by the caller's callback are caught and shown as a dialog instead of escaping
        /// into the billing event.
        /// </summary>
        private void BillingHandler_OnUserCanceled()
        {
            try
            {
                productPurchased?.Invoke(null, "Purchase Cancelled");
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        private void BillingHandler_OnPurchaseFailedValidation(Purchase purchase, string purchaseData, string purchaseSignature)
        {
            try
            {
                productPurchased?.Invoke(null, "Purchase Failed Validation");
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        private void BillingHandler_InAppBillingProcesingError(string message)
        {
            try
            {
                productPurchased?.Invoke(null, message);
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Maps a billing response code to a fixed English message, e.g. 7 gives 'Item  already
        /// owned'; 0 and any code not listed give 'Unknown error'.
        /// </summary>
        private string GetErrorMessage(int responseCode)
        {
            string errorMessage = null;

            switch(responseCode)
            {
                case 3:
                    errorMessage = "Billing Unavailable";
                    break;

                case 5:
                    errorMessage = "Developer Error";
                    break;

                case 6:
                    errorMessage = "Fata Error";
                    break;

                case 7:
                    errorMessage = "Item  already owned";
                    break;

                case 8:
                    errorMessage = "Item not owned";
                    break;

                case 4:
                    errorMessage = "Item unavailble";
                    break;

                case 2:
                    errorMessage = "Service Unavailable";
                    break;

                case 1:
                    errorMessage = "User Cancelled";
                    break;

                default:
                    errorMessage = "Unknown error";
                    break;
            }

            return errorMessage;
        }

        /// <summary>
        /// Both BuyProductError and OnProductPurchasedError are routed here, and unlike the other
        /// failure paths the SKU goes into the first argument beside the message.
        /// </summary>
        private void BillingHandler_BuyProductError(int responseCode, string sku)
        {
            productPurchased?.Invoke(sku, GetErrorMessage(responseCode));
        }

        /// <summary>
        /// Checks the cached purchases for a one-time product and its two subscription variants,
        /// all named packageName + '.' + prefix. With package com.example.app and prefix 'pro' it
        /// looks for com.example.app.pro, com.example.app.proyearly and com.example.app.proqtly.
        /// </summary>
        public static bool IsPurchased(string inappPrefix)
        {
            if (Purchases == null)
                return false;

            var packageName = TelroTorApplication.CurrentApplication.ApplicationContext.PackageName;
            var product = packageName + "." + inappPrefix;
            var subYearly = product + "yearly";
            var subQtly = product + "qtly";

            return Purchases.Any(a => a.ProductId == product) || Purchases.Any(a => a.ProductId == subYearly) || Purchases.Any(a => a.ProductId == subQtly);
        }

        public static bool IsProductPurchased(string productId)
        {
            var purchases = Purchases;

            if (purchases == null)
            {
                return false;
            }

            return purchases.Any(a => a.ProductId == productId);
        }

        /// <summary>
        /// A case-sensitive substring test on the id, so any id containing 'qtly' or 'yearly'
        /// counts; a null id throws.
        /// </summary>
        public static bool IsSubscription(string productId)
        {
            return productId.Contains("qtly") || productId.Contains("yearly");
        }

        /// <summary>
        /// Replaces the static list before querying, so it is empty while the queries run; a null
        /// result for either item type just adds nothing.
        /// </summary>
        public List<Purchase> GetPurchases()
        {
            Purchases = new List<Purchase>();

            var inAppPurchases = serviceConnnection.BillingHandler.GetPurchases(ItemType.InApp);

            if (inAppPurchases != null)
            {
                Purchases.AddRange(inAppPurchases);
            }

            var subPurchases = serviceConnnection.BillingHandler.GetPurchases(ItemType.Subscription);

            if (subPurchases != null)
            {
                Purchases.AddRange(subPurchases);
            }

            return Purchases;
        }

        private void ServiceConnnection_OnConnected()
        {
            try
            {
                if (Products == null)
                {
                    GetProducts();
                }

                if (Purchases == null)
                {
                    GetPurchases();
                }
                onConnected?.Invoke(null);
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Blocks on each inventory query through Result until it completes. In-app products are
        /// loaded first, then subscriptions, both using the ids the application object lists.
        /// </summary>
        public void GetProducts()
        {
            Products = new List<Product>();

            var inAppProducts = this.serviceConnnection.BillingHandler.QueryInventoryAsync(TelroTorApplication.CurrentApplication.InAppProducts, ItemType.InApp).Result;

            if (inAppProducts != null)
            {
                Products.AddRange(inAppProducts);
            }

            var inAppSubs = this.serviceConnnection.BillingHandler.QueryInventoryAsync(TelroTorApplication.CurrentApplication.InAppSubscriptions, ItemType.Subscription).Result;

            if (inAppSubs != null)
            {
                Products.AddRange(inAppSubs);
            }
        }

        private void BillingHandler_OnProductPurchased(int response, Purchase purchase, string purchaseData, string purchaseSignature)
        {
            try
            {
                // Purchases are reloaded before the callback runs, so IsPurchased and
                // IsProductPurchased already see the new item when the caller reacts.
                GetPurchases();
                productPurchased?.Invoke(purchase.ProductId, null);
            }
            catch (Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Disconnects only a live connection and then drops the reference, so a second dispose
        /// does nothing here.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            if (serviceConnnection != null)
            {
                if (serviceConnnection.Connected)
                {
                    serviceConnnection.Disconnect();
                }
                this.serviceConnnection = null;
            }
        }
    }
}
