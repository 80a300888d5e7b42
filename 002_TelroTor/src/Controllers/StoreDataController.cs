/*
 * Lists in-app billing products for one of three store screens and reloads them on refresh.
 * loadData sorts the products held by InAppController by substring of their ProductId. Ids
 * containing "yearly" go to SCREEN_STORE_YEARLY, ids containing "qtly" go to SCREEN_STORE_QTLY,
 * and the rest go to SCREEN_STORE_PRODUCTS. Refresh starts the in-app controller, fetches products
 * and purchases, disposes the controller and redraws. On a sign-up error it shows the message and
 * disposes the controller without fetching.
 */
using TelroTor.Instruments;
using TelroTor.Model;
using System.Collections.Generic;
using System.Linq;
using InApp = Xamarin.InAppBilling;

namespace TelroTor.Controllers
{
    public class StoreDataController : TableDataController
    {
        public override void loadData(Parent parent)
        {
            var _rows = new List<InApp.Product>();
            if (InAppController.Products != null)
            {
                InAppController.Products.ForEach(a =>
                {
                    // An id holding both substrings shows on both the yearly and qtly screens and
                    // never on the products screen.
                    var qtly = a.ProductId.Contains("qtly");
                    var yearly = a.ProductId.Contains("yearly");

                    if (GridFragment.Screen.ID == "SCREEN_STORE_PRODUCTS" && !qtly && !yearly)
                    {
                        _rows.Add(a);
                    }

                    if (GridFragment.Screen.ID == "SCREEN_STORE_YEARLY" && yearly)
                    {
                        _rows.Add(a);
                    }

                    if (GridFragment.Screen.ID == "SCREEN_STORE_QTLY" && qtly)
                    {
                        _rows.Add(a);
                    }
                });
                // When Products is null, Rows keeps its previous value.
                Rows = _rows;
            }
        }

        public override MetroData GetMetroData(int index) => new MetroData(GetRowData(index) as InApp.Product);

        public override bool SearchCondition(object data, string searchText) => (data as InApp.Product).Title.Contains(searchText, System.StringComparison.OrdinalIgnoreCase);

        public override void refreshTouched()
        {
            GridFragment.MainActivity.InitInAppController((string singupError) =>
            {
                if (!string.IsNullOrWhiteSpace(singupError))
                {
                    MessageHelper.ShowMessage(singupError, true);
                    GridFragment.MainActivity.DisposeInAppController();
                    return;
                }
                GridFragment.MainActivity.InAppController.GetProducts();
                GridFragment.MainActivity.InAppController.GetPurchases();
                GridFragment.MainActivity.DisposeInAppController();
                GridFragment.RefreshView();
            });
        }
    }

}
