/*
 * Runs a grid screen: it holds the rows, table, filters and sorts behind a GridFragment and
 * answers that fragment's toolbar actions. A menu screen gets tiles built from its child screens.
 * Any other screen gets its data through paged bridge requests: loadData calls navigatePage, which
 * picks a page number and calls gotoPage, and gotoPage assembles request properties from the
 * current table, filters, sorts and the row view's page size before calling LoadPagedData. The
 * response handler in LoadPagedData replaces Response, Table and Rows and updates the pager text.
 * Derived controllers supply addRow, deleteRow and SaveRow for their own row types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using CsvHelper;
using Newtonsoft.Json;
using TelroTor.Adapters;
using TelroTor.Bridge;
using TelroTor.Controls;
using TelroTor.Fragments;
using TelroTor.Generic;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Controllers
{
    public class TableDataController : BaseDataController
    {
        public TableDataController()
        {
            // Filters and Sorts start empty. gotoPage sends them whenever a table exists, and the
            // filter and sort screens load them as their rows.
            Filters = new List<Filter>();
            Sorts = new List<Sort>();
        }

        public GridFragment GridFragment
        {
            get
            {
                // A direct cast, so it throws if Fragment is not a GridFragment. Almost every
                // member below depends on it.
                return (GridFragment)Fragment;
            }
        }

        public override string GetTitle()
        {
            // The screen's own title is used unless the screen is a bridge screen that names a
            // TitleField.
            var title = GridFragment.Screen.Title;
            var screen = GridFragment.Screen as BridgeScreenData;

            if (screen != null)
            {
                if (!string.IsNullOrWhiteSpace(screen.TitleField))
                {
                    var parent = GridFragment.Parent;
                    if (parent != null)
                    {
                        // When the parent screen is a menu, the record is taken from the parent's
                        // ParentParent instead.
                        if (parent.Screen.ContentIsMenu)
                        {
                            parent = parent.ParentParent;
                        }

                        // The column list always comes from the immediate parent's controller,
                        // even after stepping past a menu parent.
                        var controller = (TableDataController)GridFragment.Parent.DataController;
                        if (parent?.Data is Row)
                        {
                            title = ((Row)parent.Data).GetColumnValue(screen.TitleField, controller.Table.Columns)?.ToString();
                        }
                        else
                        {
                            // For data that is not a Row, TitleField is read by reflection as a
                            // property name. An unknown name keeps the screen title, and a null
                            // value gives a null title.
                            var property = parent?.Data?.GetType().GetProperty(screen.TitleField);
                            if (property != null)
                            {
                                title = property.GetValue(parent.Data)?.ToString();
                            }
                        }
                    }
                }
            }

            return title;
        }

        public override void addTouched()
        {
            addRow();
        }

        public override void expandcollapseTouched()
        {
            GridFragment.ChangeRowView();
        }

        public virtual void addRow()
        {
        }

        /// <summary>
        /// The default returns false, so deleteTouched then changes neither the selection nor the
        /// view.
        /// </summary>
        public virtual bool deleteRow()
        {
            return false;
        }

        public override void detailTouched()
        {
            if (isRowSelected())
            {
                GridFragment.ShowRowDetail();
            }
        }

        public override void Search(string searchText)
        {
            base.Search(searchText);
            // Filtering changes which row each index points to, so the selection is cleared before
            // the grid redraws.
            GridFragment.SelectedRow = -1;
            GridFragment.RefreshGrid();
        }

        public override void ClearSearch()
        {
            base.ClearSearch();
            GridFragment.SelectedRow = -1;
            GridFragment.RefreshGrid();
        }


        public override void deleteTouched()
        {
            if (isRowSelected())
            {
                // The delete runs only after the user confirms, and any exception it throws is
                // shown as a message.
                MessageHelper.ConfirmMessage(GridFragment.MainActivity,
                    ResourceManager.GetString(Resource.String.confirmation),
                    ResourceManager.GetString(Resource.String.deleteRecord),
                    ResourceManager.GetString(Resource.String.ok),
                    ResourceManager.GetString(Resource.String.cancel),
                    () =>
                    {
                        try
                        {
                            // The count taken before the delete decides below how the selection
                            // moves.
                            var count = Count();
                            if (deleteRow())
                            {
                                // During a search the selection is simply cleared.
                                if (GridFragment.DataController.SearchActive)
                                {
                                    GridFragment.SelectedRow = -1;
                                }
                                else if (count == Count())
                                {
                                    // When the count is unchanged, the second-to-last row is
                                    // selected: with 5 rows that is index 3, and with 1 row the
                                    // result is -1.
                                    GridFragment.SelectedRow = GridFragment.DataController.Count() - 1 == 0 ? - 1 : GridFragment.DataController.Count() - 2;

                                }
                                else
                                {
                                    // When a row was removed, the last row is selected: 4 rows
                                    // left gives index 3, and none left gives -1.
                                    GridFragment.SelectedRow = Count() == 0 ? -1 : Count() - 1;
                                }

                                GridFragment.RefreshView();
                            }
                        }
                        catch(Exception ex)
                        {
                            MessageHelper.ShowMessage(ex.Message, true);
                        }
                    });
            }
        }

        public override void homeTouched()
        {
            GoToHome(Fragment);
        }

        public override void editTouched()
        {
            if (isRowSelected())
            {
                editRow();
            }
        }

        public override bool SearchCondition(object data, string searchText)
        {
            // Default search for Row data: a row matches when any column value, with null read as
            // empty, contains the text regardless of case.
            return ((Row)data).Columns.Any(a => (a.Value?.ToString() ?? string.Empty).Contains(searchText, StringComparison.OrdinalIgnoreCase));
        }

        public override void refreshTouched()
        {
            GridFragment.RefreshView();
        }

        /// <summary>
        /// Also shows the please-select-a-row message when it returns false.
        /// </summary>
        public bool isRowSelected()
        {
            if (GridFragment.SelectedRow != -1 && Count() > 0)
            {
                return true;
            }
            else
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.pleaseSelectARow), false);
            }
            return false;
        }

        public virtual void editRow()
        {
            // Makes a JSON round trip so the detail screen edits a separate copy; the stored row
            // changes only when SaveRow puts the copy back. Only the members Json.NET serializes
            // carry over.
            var row = GetRowData(GridFragment.SelectedRow);
            var jsonString = JsonConvert.SerializeObject(row);
            var dataCopy = JsonConvert.DeserializeObject(jsonString, row.GetType());
            GridFragment.ShowDetail(dataCopy);
        }

        public static List<MetroData> buildContentMenu(string[] childScreens, Parent parent)
        {
            var data = new List<MetroData>();
            // One tile per child screen ID, in the given order, and each tile carries its screen
            // as Data.
            foreach (var child in childScreens)
            {
                var screen = ScreenFactory.GetScreen(child, parent);
                var p = new MetroData(screen.Title, screen.Image);
                p.Data = screen;
                data.Add(p);
            }
            return data;
        }

        public override MetroData GetMetroData(int index)
        {
            var data = null as MetroData;
            var baseData = GetRowData(index);

            // MetroData rows are returned as they are.
            if (baseData is MetroData)
            {
                data = (MetroData)baseData;
            }

            // In tile view a Row becomes a tile labelled with its first key field's value, or
            // "Empty" when that value is null. The screen must name at least one key field. Any
            // other combination returns null.
            if (baseData is Row && GridFragment.RowView is MetroAdapter)
            {
                var row = (Row)baseData;
                data = new MetroData(row);
                var screen = (BridgeScreenData)GridFragment.Screen;
                data.Menu = Table.GetColumnValue(row, screen.KeyFields[0])?.ToString() ?? "Empty";
                data.Image = GetImage();
            }

            return data;
        }

        public override void tapOnDisclosure(int index)
        {
            GridFragment.ShowNextScreen();
        }

        public override string GetImage()
        {
            var image = null as string;
            var gridScreen = GridFragment.Screen;
            // The child screen's image is used only when the grid has child screens or the child
            // screen has its own. Otherwise, or when that image is null, the grid screen's image
            // is used.
            if (!string.IsNullOrWhiteSpace(gridScreen.ChildScreen))
            {
                var childScreen = ScreenFactory.GetScreen(GridFragment.Screen.ChildScreen, GridFragment.createParent());
                if ((GridFragment.Screen.ChildScreens?.Length ?? 0) > 0 || (childScreen.ChildScreens?.Length ?? 0) > 0)
                {
                    image = childScreen.Image;
                }
            }

            return image ?? gridScreen.Image;
        }

        protected void LoadPagedData(Dictionary<string, object> requestProperties)
        {
            var screen = (BridgeScreenData)GridFragment.Screen;

            // Screens without a BridgeMethod issue no request.
            if (screen.BridgeMethod != null)
            {
                Action<BridgeResponse> action = bridgeResponse => {
                    // Failed responses, and successful ones without tables, leave the previous
                    // rows in place.
                    if (bridgeResponse?.MatrixResponse?.Success == true)
                    {
                        Response = bridgeResponse.MatrixResponse;
                        if (bridgeResponse.MatrixResponse.Tables.Count > 0)
                        {
                            Table = bridgeResponse.MatrixResponse.Tables[0];
                            Rows = Table.Rows;
                            GridFragment.AfterLoad();
                            // For example, page 2 of 5 shows "2/5". A single page clears the pager
                            // text.
                            if (Table.TotalPages > 1)
                            {
                                GridFragment.MainActivity.SetPagerText($"{Table.CurrentPage}/{Table.TotalPages}");
                            }
                            else
                            {
                                GridFragment.MainActivity.SetPagerText(string.Empty);
                            }
                        } 
                    }
                };
                var request = BridgeRequest.AppMatrixBridgeRequest(screen.BridgeType, screen.BridgeMethod, getBridgeParameters(), requestProperties, false);
                request.SetResponseHandler(GridFragment, action);
                BridgeCaller.Invoke(request);
            }
        }

        private List<object> getBridgeParameters()
        {
            var result = new List<object>();

            var screen = (BridgeScreenData)GridFragment.Screen;
            if (screen.DetermineBridgeParameters != null)
            {
                // DetermineBridgeParameters names a public method on the runtime type, which is
                // invoked without arguments. A name that is not found gives no parameters, and a
                // return value that is not a List<object> gives null.
                var methodInfo = GetType().GetMethod(screen.DetermineBridgeParameters);
                if (methodInfo != null)
                {
                    return methodInfo.Invoke(this, null) as List<object>;
                }
                return new List<object>();
            }
            else
            {
                result = buildParameters(screen.BridgeParameters);
            }

            return result;
        }

        /// <summary>
        /// Parameters are resolved in dictionary order, and a null dictionary gives an empty list.
        /// </summary>
        public List<object> buildParameters(OrderedDictionary<string, string> parameters)
        {
            var result = new List<object>();
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    // The PLACEHOLDER_PARAM key is passed through as that literal text, while
                    // every other entry is looked up from the parent screens.
                    if (parameter.Key == "PLACEHOLDER_PARAM")
                    {
                        result.Add("PLACEHOLDER_PARAM");
                    }
                    else
                    {
                        result.Add(GetColumnValueInScreen(parameter.Value, parameter.Key, GridFragment.Parent));
                    }
                }
            }

            return result;
        }

        private void gotoPage(int pageNumber)
        {
            var requestTables = new List<RequestTable>();
            var extraProperties = new Dictionary<string, Object>();
            // The Tables entry with page, filters and sorts is sent only once a table has been
            // loaded, whereas PageSize is always sent.
            if (Table != null)
            {
                var requestTable = new RequestTable();
                requestTable.Name = Table.Name;
                requestTable.Page = pageNumber;
                requestTable.PageSize = GridFragment.RowView.PageSize;
                requestTable.Filters = Filters;
                requestTable.Sorts = Sorts;
                requestTables.Add(requestTable);
                extraProperties.Add("Tables", requestTables);
            }
            extraProperties["PageSize"] = GridFragment.RowView.PageSize;
            var response = MatrixResponse;
            // The previous response's Id is sent only when the grid is not refreshing its data and
            // the query has not changed.
            if (response != null && response.Id != null && !GridFragment.DataRefresh && !QueryChanged)
            {
                extraProperties.Add("Id", response.Id);
            }
            // Cleared before the request, because the rows are about to be replaced.
            GridFragment.SelectedRow = -1;

            LoadPagedData(extraProperties);
        }

        public override void searchTouched(ImageButton button)
        {
            new PopupPager(GridFragment).ShowAt(button, 0, 0);
        }

        public bool navigatePage(PageAction action)
        {
            var pageChanged = false;
            var currentPage = -1;
            var newPage = -1;
            // With no table loaded, the current page is -1 and the last page is 0, so First gives
            // 1 and still triggers a request.
            var lastPage = 0;

            if (Table != null)
            {
                currentPage = Table.CurrentPage;
                lastPage = Table.TotalPages;
                newPage = currentPage;
            }

            switch (action)
            {
                case PageAction.First:
                    newPage = 1;
                    break;
                case PageAction.Last:
                    newPage = lastPage;
                    break;
                case PageAction.Next:
                    // For example, on page 5 of 5, Next stays at 5 and no request is made unless
                    // the query changed or the grid is refreshing.
                    if (newPage + 1 <= lastPage)
                    {
                        newPage++;
                    }
                    break;
                case PageAction.Previous:
                    if (newPage > 1)
                    {
                        newPage--;
                    }
                    break;
            }

            if (newPage != currentPage || QueryChanged || GridFragment.DataRefresh)
            {
                // QueryChanged is reset only after gotoPage has read it, so the request still
                // leaves out the old Id.
                gotoPage(newPage);
                QueryChanged = false;
                pageChanged = true;
            }

            return pageChanged;
        }

        /// <summary>
        /// Only the Filter and Sort actions do anything here.
        /// </summary>
        public void ShowFilterSort(PageAction action)
        {
            var originalScreen = GridFragment.Screen.ChildScreen;
            var filterSortScreen = null as string;

            if (action == PageAction.Filter)
            {
                filterSortScreen = "SCREEN_INQUERY_GENERAL";
            }
            else if (action == PageAction.Sort)
            {
                filterSortScreen = "SCREEN_SORT_GENERAL";
            }

            if (!string.IsNullOrWhiteSpace(filterSortScreen))
            {
                // The child screen is swapped only for this navigation and put back at once, so
                // later disclosures open the usual screen.
                GridFragment.Screen.ChildScreen = filterSortScreen;
                GridFragment.ShowNextScreen(true);
                GridFragment.Screen.ChildScreen = originalScreen;
            }
        }

        public override void loadData(Parent parent)
        {
            // A menu screen lists its child screens as tiles; any other screen requests its first
            // page.
            if (GridFragment.Screen.ContentIsMenu)
            {
                var data = new List<MetroData>();
                foreach (var child in GridFragment.Screen.ChildScreens)
                {
                    var screen = ScreenFactory.GetScreen(child, parent);
                    var p = new MetroData(screen);
                    p.Menu = screen.Title;
                    p.Image = screen.Image;
                    data.Add(p);
                }

                Rows = data;
            }
            else
            {
                navigatePage(PageAction.First);
            }
        }

        public override void queryTouched()
        {
            GridFragment.ShowQueryStudio();
        }

        public static void GoToHome(BaseFragment fragment)
        {
            // The screen's application selects that application's home screen. A blank or unlisted
            // application just pops one screen.
            var application = fragment.Screen?.Application;
            var screenID = null as string;

            if (string.IsNullOrWhiteSpace(application))
            {
                fragment.MainActivity.PopBackStack();
                return;
            }
            if (application == "APP_MYSQL")
            {
                screenID = "SCREEN_MYSQL_HOME_ID";
            }
            else if (application == "APP_SQLSERVER")
            {
                screenID = "SCREEN_SQLSERVER_HOME";
            }
            else if (application == "APP_ORACLE")
            {
                screenID = "SCREEN_ORACLE_USER_HOME";
            }
            else if (application == "APP_POSTGRESQL")
            {
                screenID = "SCREEN_POSTGRESQL_HOME";
            }
            else if (application == "APP_DB2")
            {
                screenID = "SCREEN_DB2_SCHEMA_HOME";
            }
            else if (application == "APP_ACCESS")
            {
                screenID = "SCREEN_ACCESS_HOME";
            }
            else if (application == "APP_WINDOWS")
            {
                screenID = "SCREEN_WIN_HOME_ID";
            }
            else if (application == "APP_TFS")
            {
                screenID = "SCREEN_TFS_COLLECTION_HOME_ID";
            }

            if (string.IsNullOrWhiteSpace(screenID))
            {
                fragment.MainActivity.PopBackStack();
                return;
            }

            // When already on the home screen, the target becomes the bridge screen.
            if (fragment.Screen?.ID == screenID)
            {
                screenID = "SCREEN_BIRDGE_ID";
            }

            var parentScreen = fragment.Parent;
            // Walks up the ParentParent chain looking for the home screen. If it is not found, the
            // target falls back to the bridge screen.
            while (parentScreen != null && parentScreen.Screen.ID != screenID)
            {
                parentScreen = parentScreen.ParentParent;
            }

            if (parentScreen == null)
            {
                screenID = "SCREEN_BIRDGE_ID";
            }

            fragment.MainActivity.PopBackStack(screenID);
        }

        public override void mailTouched()
        {
            // Sends mail only when the table has rows, attaching them as attachment.csv in CSV
            // form.
            if (Table?.Rows?.Count > 0)
            {
                MailSender.SendMail(ResourceManager.GetString(Resource.String.result), ResourceManager.GetString(Resource.String.pleaseFindTheAttachmentAsCsvFile), GridFragment, Table.ConvertToCsv(), "attachment.csv", "to@server.com");
            }
        }

        public override void settingsTouched()
        {
            GridFragment.ShowPreferences();
        }

        public override void storeTouched()
        {
            // The child screen and the ContentIsMenu flag are saved so the store screen can be
            // opened as a non-menu child and both values restored afterwards.
            var contentIsMenu = GridFragment.Screen.ContentIsMenu;
            var childScreen = GridFragment.Screen.ChildScreen;

            GridFragment.Screen.ChildScreen = "SCREEN_STORE";
            GridFragment.Screen.ContentIsMenu = false;
            GridFragment.ShowNextScreen(true);

            GridFragment.Screen.ChildScreen = childScreen;
            GridFragment.Screen.ContentIsMenu = contentIsMenu;
        }
    }
}
