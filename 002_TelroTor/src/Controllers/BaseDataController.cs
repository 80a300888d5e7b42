/*
 * Holds the rows behind a screen and routes its toolbar buttons to overridable hooks. Rows is the
 * full data set. Once Search runs, SearchActive switches Count and GetRowData to the filtered
 * SearchRows list, so a row index always refers to the list the user currently sees. Column
 * metadata comes from the bound Table when it has columns; otherwise it is built from the
 * ColumnHeaders, ColumnNames and ColumnWidths lists that subclasses override. The public button
 * methods record the pressed button in Fragment.LastClickedButton and then call the matching
 * virtual hook inside a try block, which reports any exception through MessageHelper instead of
 * letting it escape.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TelroTor.Controls;
using TelroTor.Fragments;
using TelroTor.Generic;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;

namespace TelroTor.Controllers
{
    public class BaseDataController : IToolbarAction
    {
        /// <summary>
        /// Backing field for Rows. The setter keeps SearchRows in step with it while a search is
        /// active.
        /// </summary>
        private IList rows = null;
        /// <summary>
        /// Cache for the columns built from the header, name and width lists. It is filled on the
        /// first Columns read when Table has no columns, and it is not rebuilt afterwards for this
        /// instance.
        /// </summary>
        private List<Column> columns = null;
        /// <summary>
        /// The owning fragment. Button methods write LastClickedButton on it, and homeTouched,
        /// toolbarAction and GetImage read from it, so it must be set before any button is pressed.
        /// </summary>
        public Fragments.BaseFragment Fragment { get; set; }
        public dynamic Response { get; set; }
        public Table Table { get; set; }
        public List<Filter> Filters { get; set; }
        public List<Sort> Sorts { get; set; }
        public bool QueryChanged { get; set; }

        /// <summary>
        /// Rows that passed SearchCondition during the last Search, or during a Rows assignment
        /// made while searching. It is only read while SearchActive is true.
        /// </summary>
        public List<dynamic> SearchRows { get; set; }
        public IList Rows
        {
            set
            {
                rows = value;

                // When new rows are assigned during an active search, the filter runs again. A
                // reload while searching therefore refilters against the new data instead of
                // keeping matches from the old rows.
                if (SearchActive)
                {
                    SetSearchRows();
                }
            }

            get
            {
                return rows;
            }
        }

        public dynamic ExtraData { get; set; }

        /// <summary>
        /// Response seen through an as-cast, so this is null when Response holds another type.
        /// SingleResponse below works the same way.
        /// </summary>
        public MatrixResponse MatrixResponse
        {
            get
            {
                return (Response as MatrixResponse);
            }
        }

        public bool SearchActive { get; set; }
        public string SearchText { get; set; }

        public SingleResponse SingleResponse
        {
            get
            {
                return (Response as SingleResponse);
            }
        }

        /// <summary>
        /// Empty by default. A subclass without a Table overrides these three lists together, with
        /// one entry per column in the same order.
        /// </summary>
        public virtual List<string> ColumnHeaders { get { return new List<string>(); } }

        public virtual List<string> ColumnNames { get { return new List<string>(); } }

        public virtual List<int> ColumnWidths { get { return new List<int>(); } }

        /// <summary>
        /// Maps a column name to a formatter for its value. A new dictionary is returned on every
        /// read, so subclasses can add entries to base.FormatColumns without affecting any other
        /// read.
        /// </summary>
        public virtual Dictionary<string, Func<dynamic, string>> FormatColumns { get { return new Dictionary<string, Func<dynamic, string>>(); } }

        public virtual List<Column> Columns
        {
            get
            {
                // A Table that carries columns takes precedence over the lists, and its own list
                // is returned rather than the cache.
                if (Table?.Columns != null)
                {
                    return Table.Columns;
                }

                // Built lazily, once. Because the result is cached, widths that a subclass derives
                // from Rows reflect the rows present at the first read.
                if (columns == null)
                {
                    columns = new List<Column>();
                    var headers = ColumnHeaders;
                    var names = ColumnNames;
                    var widths = ColumnWidths;
                    var index = 0;
                    // Adds one Column per header, taking the name and width at the same position.
                    // ColumnNames and ColumnWidths need at least as many entries as ColumnHeaders,
                    // or the indexer throws ArgumentOutOfRangeException. Example: headers {Server,
                    // Port}, names {"Server","Port"} and widths {11,6} give the columns Server/11
                    // and Port/6, both with Hide set to "N".
                    headers.ForEach(header =>
                   {
                       columns.Add(new Column { Name = names[index], Header = header, Length = widths[index], Hide="N" });
                       index++;
                   });
                }

                return columns;
            }
        }

        /// <summary>
        /// Returns one visible row's values keyed by column name, in Columns order. A Row object
        /// converts itself through ToDictionary using Table.Columns. Any other object is read by
        /// reflection, looking up a public property whose name exactly matches each column name.
        /// </summary>
        public virtual OrderedDictionary<string, dynamic> GetColumnValues(int index)
        {
            OrderedDictionary<string, dynamic> values = new OrderedDictionary<string, dynamic>();
            var data = GetRowData(index);

            if (data is Row row)
            {
                return row.ToDictionary(Table.Columns);
            }

            foreach (Column column in Columns)
            {
                // The lookup uses the row's runtime type and is case-sensitive, so ColumnNames
                // must match the model's property names exactly.
                PropertyInfo info = data.GetType().GetProperty(column.Name);
                if (info != null)
                {
                    values.Add(column.Name, info.GetValue(data));
                }
                else
                {
                    // A column with no matching property still gets a key, with a null value, so
                    // the result has one entry per column.
                    values.Add(column.Name, null);
                }
            }

            return values;
        }

        public virtual string GetImage()
        {
            return Fragment.Screen.Image;
        }

        /// <summary>
        /// The default keeps every row. Subclasses override this to decide which rows Search keeps
        /// for a given text.
        /// </summary>
        public virtual bool SearchCondition(dynamic data, string searchText)
        {
            return true;
        }

        /// <summary>
        /// Filters immediately. Rows must already be set, because calling Cast on a null Rows
        /// throws ArgumentNullException.
        /// </summary>
        public virtual void Search(string searchText)
        {
            SearchText = searchText;
            SearchActive = true;
            SetSearchRows();
        }

        private void SetSearchRows()
        {
            SearchRows = Rows.Cast<dynamic>().Where(a => SearchCondition(a, SearchText)).ToList();
        }

        /// <summary>
        /// SearchRows is left as it was. With SearchActive false, Count and GetRowData go back to
        /// Rows and ignore it.
        /// </summary>
        public virtual void ClearSearch()
        {
            SearchActive = false;
            SearchText = null;
        }

        /// <summary>
        /// Counts the same list that GetRowData indexes: SearchRows while searching, otherwise
        /// Rows. Returns 0 when that list is null.
        /// </summary>
        public int Count()
        {
            if (SearchActive)
            {
                if (SearchRows != null)
                {
                    return SearchRows.Count();
                }

                return 0;
            }

            if (Rows != null)
            {
                return Rows.Count;
            }

            return 0;
        }

        /// <summary>
        /// LastClickedButton is set before the hook runs, so later overrides such as SaveRow can
        /// tell an add from an edit. An exception from the hook is shown to the user, not rethrown.
        /// </summary>
        public void add(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_AddButton;
                addTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void edit(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_EditButton;
                editTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        /// <summary>
        /// Reads one column from the current row of the named screen. If this fragment is a grid
        /// for that screen, the selected row here is used. Otherwise the Parent chain is followed
        /// through ParentParent until a parent for that screen is found, and that parent's
        /// controller and data are used. Returns null when no such screen is found or it has no
        /// row.
        /// </summary>
        public dynamic GetColumnValueInScreen(string screen, string column, Parent parent)
        {
            GridFragment gridFragment = Fragment as GridFragment;
            Row row = null;
            BaseDataController dataController = null;
            if ((gridFragment != null && screen == Fragment.Screen.ID))
            {
                // SelectedRow is a position in the visible list, so an active search is respected.
                // The cast requires Row data, and a controller backed by plain model objects
                // throws InvalidCastException here.
                row = (Row)GetRowData(gridFragment.SelectedRow);
                dataController = this;
            }
            else
            {
                // Example: asked for screen C while on screen A, whose parent is for B and whose
                // grandparent is for C, the loop takes one step and stops at C.
                while (parent != null && parent.Screen.ID != screen)
                {
                    parent = parent.ParentParent;
                }

                if (parent != null)
                {
                    dataController = parent.DataController;
                    row = (Row)parent.Data;
                }
            }

            if (dataController != null && row != null)
            {
                // Uses the found controller's Table, which must be set for that screen.
                return dataController.Table.GetColumnValue(row, column);
            }

            return null;
        }

        public virtual void loadData(Parent parent)
        {
        }

        public virtual MetroData GetMetroData(int index)
        {
            return null;
        }

        /// <summary>
        /// The index is a position in whichever list is visible. An index out of range throws from
        /// the list indexer.
        /// </summary>
        public virtual dynamic GetRowData(int index)
        {
            return SearchActive ? SearchRows[index] : Rows[index];
        }

        public virtual string GetTitle()
        {
            return null;
        }

        public virtual void addTouched()
        {
        }

        public virtual void editTouched()
        {
        }

        public virtual void deleteTouched()
        {
        }

        public virtual void refreshTouched()
        {
        }

        public virtual void queryTouched()
        {
        }

        public virtual void detailTouched()
        {
        }

        public virtual void scriptTouched()
        {
        }

        public virtual void expandcollapseTouched()
        {
        }

        public virtual void saveTouched()
        {
        }

        public virtual void openTouched()
        {
        }

        public virtual void mailTouched()
        {
        }

        public virtual void settingsTouched()
        {
        }

        public virtual void sizeTouched()
        {
        }

        public virtual void checkoutTouched()
        {
        }

        public virtual void checkinTouched()
        {
        }

        public virtual void undoTouched()
        {
        }

        public virtual void unlockTouched()
        {
        }

        public virtual void historyTouched()
        {
        }

        public virtual void noteTouched()
        {
        }

        public virtual void searchTouched(ImageButton button)
        {
        }

        /// <summary>
        /// By default, leaving a screen pops the activity's back stack.
        /// </summary>
        public virtual void homeTouched()
        {
            Fragment.MainActivity.PopBackStack();
        }

        public virtual void storeTouched()
        {
        }

        /// <summary>
        /// By default, start, stop, restart, suspend and pause all go to toolbarAction. A single
        /// screen-configured method handles them and tells them apart by ButtonType.
        /// </summary>
        public virtual void startTouched(ImageButton button)
        {
            toolbarAction(button);
        }

        public virtual void stopTouched(ImageButton button)
        {
            toolbarAction(button);
        }

        public virtual void restartTouched(ImageButton button)
        {
            toolbarAction(button);
        }

        public virtual void suspendTouched(ImageButton button)
        {
            toolbarAction(button);
        }

        public virtual void pauseTouched(ImageButton button)
        {
            toolbarAction(button);
        }

        public virtual void dependencyTouched()
        {
        }

        public virtual void referenceTouched()
        {
        }

        public virtual void calendarTouched()
        {
        }

        /// <summary>
        /// Calls the method whose name is in the screen's ToolbarMethod, passing the button type.
        /// An unknown name is ignored. The screen is not checked, so this assumes it is
        /// BridgeScreenData.
        /// </summary>
        public virtual void toolbarAction(ImageButton button)
        {
            BridgeScreenData bridgeScreenData = Fragment.Screen as BridgeScreenData;
            if (!string.IsNullOrWhiteSpace(bridgeScreenData.ToolbarMethod))
            {
                // GetMethod(string) finds only public methods of the runtime type. An overloaded
                // name throws AmbiguousMatchException. The method found must take one parameter
                // compatible with ButtonType, or Invoke throws; the calling button method catches
                // and shows such exceptions.
                MethodInfo mi = this.GetType().GetMethod(bridgeScreenData.ToolbarMethod);
                mi?.Invoke(this, new object[] { button.ButtonType });
            };
        }

        public virtual void addeditdeleteTouched(ImageButton button)
        {
            // Opens the add/edit/delete popup anchored at the pressed button, with no offset.
            new PopupAddEditDelete(Fragment).ShowAt(button, 0, 0);
        }

        public virtual void helpTouched(ImageButton button)
        {
            new PopupHelp(Fragment).ShowAt(button, 0, 0);
        }

        /// <summary>
        /// By default nothing is saved and false is returned. Overrides return true once the row is
        /// stored.
        /// </summary>
        public virtual bool SaveRow(dynamic data, DetailFragment detailFragment)
        {
            return false;
        }

        /// <summary>
        /// The default ignores disclosure taps. As with GetRowData, the index is a position in the
        /// visible list.
        /// </summary>
        public virtual void tapOnDisclosure(int index)
        {
        }

        public void delete(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_DeleteButton;
                deleteTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void refresh(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_RefreshButton;
                refreshTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void next(ImageButton button)
        {
        }

        /// <summary>
        /// Unlike most hooks, search, help, addeditdelete and the process buttons receive the
        /// button itself, which lets them anchor a popup or read its ButtonType.
        /// </summary>
        public void search(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_SearchButton;
                searchTouched(button);
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void query(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_QueryButton;
                queryTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void script(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_ScriptButton;
                scriptTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void mail(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_MailButton;
                mailTouched();
            }
            catch (Exception)
            {
                // Any failure in the mail hook is reported as email not being configured, whatever
                // the exception was, and the exception itself is not shown.
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.emailNotConfigured), true);
            }
        }

        public void home(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_HomeButton;
                homeTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void dependent(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_DependentButton;
                dependencyTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void reference(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_ReferenceButton;
                referenceTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void start(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_StartButton;
                startTouched(button);
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void stop(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_StopButton;
                stopTouched(button);
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void restart(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_RestartButton;
                restartTouched(button);
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void suspend(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_SuspendButton;
                suspendTouched(button);
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void pause(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_PauseButton;
                pauseTouched(button);
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void history(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_HistoryButton;
                historyTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void note(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_NoteButton;
                noteTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void unlock(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_UnlockButton;
                unlockTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void undo(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_UndoButton;
                undoTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void checkin(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_CheckinButton;
                checkinTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void checkout(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_CheckoutButton;
                checkoutTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void help(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_HelpButton;
                helpTouched(button);
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void size(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_SizeButton;
                sizeTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void calendar(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_CalendarButton;
                calendarTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void detail(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_DetailButton;
                detailTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void settings(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_SettingsButton;
                settingsTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void store(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_StoreButton;
                storeTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void addeditdelete(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_AddEditDeleteButton;
                addeditdeleteTouched(button);
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void save(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_SaveButton;
                saveTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void open(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_OpenButton;
                openTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }

        public void expandcollapse(ImageButton button)
        {
            try
            {
                Fragment.LastClickedButton = MP_Button.MP_ExpandCollapse;
                expandcollapseTouched();
            }
            catch (Exception e)
            {
                MessageHelper.ShowException(e);
            }
        }
    }
}
