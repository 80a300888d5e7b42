/*
 * Builds the display and data configuration for one MySQL-related screen, chosen by a string
 * screen ID. GetScreen creates a MySqlBridgeScreenData, stamps the ID on it and then runs a chain
 * of independent ID tests. Each matching block fills in the title, image, data controller type,
 * row adapter types, button set and, for list screens, a bridge type name, a bridge method name,
 * key fields and a map of parameters. Menu screens list their children in ChildScreens, and list
 * screens name a single ChildScreen, so the IDs link into a tree. The tree runs from the home menu
 * to databases, then tables, then columns, indexes, constraints, triggers and arguments, and ends
 * at the query screens. Two IDs also depend on Application.IsSqlProg(), and the table list also
 * depends on the screen width.
 */
using Android.Support.V4.View;
using Java.Lang;
using TelroTor.Adapters;
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System.Collections.Generic;

namespace TelroTor.MySql
{
    /// <summary>
    /// Has no fields and keeps no state between calls. Each call builds a new screen object and a
    /// new parameter map, so no two results share a ScreenData or a BridgeParameters dictionary.
    /// </summary>
    public static class MySqlScreenFactory
    {
        /// <summary>
        /// Returns the configuration for screenId. parent is read only by the two query IDs, which
        /// copy parent.Screen.Application, so for those IDs both parent and parent.Screen must be
        /// non-null or a NullReferenceException is thrown. Every other ID ignores parent, and
        /// callers may pass anything for it. An ID that no block matches comes back with only ID
        /// set by this method, and every other property keeps the default given by
        /// MySqlBridgeScreenData.
        /// </summary>
        public static ScreenData GetScreen(string screenId, Parent parent)
        {

            // The concrete object is the bridge-specific subclass, which carries the bridge
            // properties (BridgeType, BridgeMethod, BridgeParameters and others), while the
            // method's static return type is ScreenData.
            MySqlBridgeScreenData screenData = new MySqlBridgeScreenData();
            // Assigned before any ID test, so the ID is present on the result even when nothing
            // else matches.
            screenData.ID = screenId;
            // A new map is made per call. Only blocks that Add to it also assign it to
            // BridgeParameters, so menu, users, databases, add/edit and query screens leave
            // BridgeParameters unset. Keys are row field names and values are screen IDs.
            // Insertion order is kept, so the table column screen yields TABLE_NAME first and
            // SCHEMA_NAME second.
            OrderedDictionary<string, string> dictionary = new OrderedDictionary<string, string>();

            // These are separate if statements rather than else-if, so every comparison runs on
            // each call. Each comparison is ordinal string equality, so case must match exactly.
            // All tested literals are distinct, so at most one block fires. A new block must use
            // an ID not already tested; otherwise two blocks would both write to screenData and
            // the later one's values would win.
            if (screenId == "SCREEN_MYSQL_HOME_ID")
            {
                screenData.Title = "Objects";
                screenData.DataController = typeof(MetroDataController);
                screenData.RowView = typeof(MetroAdapter);
                // ContentIsMenu marks a screen whose entries come from its ChildScreens array.
                // This block has no BridgeType or BridgeMethod, and MetroDataController is used in
                // place of the bridge controller.
                screenData.ContentIsMenu = true;
                screenData.Disclosure = true;
                screenData.TitleField = "Name";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_HomeButton, MP_Button.MP_QueryButton };
                // The root menu offers two entries: the users list and the databases list.
                screenData.ChildScreens = new string[] { "SCREEN_MYSQL_USERS_ID", "SCREEN_MYSQL_DATABASES_ID" };
            }

            // Users list, filled by MySqlBridgeDataController from BridgeType and BridgeMethod. It
            // sets Disclosure false and names no ChildScreen, which makes it a leaf, unlike the
            // other top-level lists.
            if (screenId == "SCREEN_MYSQL_USERS_ID")
            {
                screenData.Title = "Users";
                screenData.Image = "users";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.AlternateRowView = typeof(MetroAdapter);
                // Bridge types are given as .NET assembly-qualified name strings in the form
                // "Namespace.Type, Assembly". Being plain strings, they are not checked by the
                // compiler, so a mismatch with the real type name shows only when the string is
                // used at run time.
                screenData.BridgeType = "BrideDex.Bridge.MySql.User, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "GetAllUsers";
                screenData.Disclosure = false;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_ExpandCollapse };
                // USER is this list's identifying field. None of the parameter maps built in this
                // method is keyed on USER.
                screenData.KeyFields = new string[] { "USER" };
            }

            if (screenId == "SCREEN_MYSQL_DATABASES_ID")
            {
                screenData.Title = "Databases";
                // The IsSqlProg() result picks both the icon and the child screen. When it is
                // true, the databases list leads straight to the tables list, SCREEN_MYSQL_TABLE.
                // When it is false, the list leads to SCREEN_MYSQL_DATABASE_ID, the per-database
                // menu of tables, views, indexes, procedures, functions and triggers.
                if (Application.IsSqlProg())
                {
                    screenData.Image = "database";
                    screenData.ChildScreen = "SCREEN_MYSQL_TABLE";
                }
                else
                {
                    screenData.Image = "databases";
                    screenData.ChildScreen = "SCREEN_MYSQL_DATABASE_ID";
                }
                screenData.DataController = typeof(MySqlBridgeDataController);
                // Here MetroAdapter is the main row view and ListAdapter the alternate, the same
                // pairing the tables, views, procedures, functions and both trigger lists use. The
                // column, index and argument lists reverse it.
                screenData.RowView = typeof(MetroAdapter);
                screenData.AlternateRowView = typeof(ListAdapter);
                
                screenData.BridgeType = "BrideDex.Bridge.MySql.Database, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Databases";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_HomeButton,
                                                        MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_ExpandCollapse
                                                        };
                // SCHEMA_NAME is the key field that every lower screen's parameter map pairs with
                // SCREEN_MYSQL_DATABASES_ID: all seventeen blocks that fill the dictionary add
                // that entry. Renaming either this field or this ID means updating all of those
                // entries to match.
                screenData.KeyFields = new string[] { "SCHEMA_NAME" };
                screenData.Disclosure = true;
            }
            // Per-database object menu. TitleField is SCHEMA_NAME, the key field of the databases
            // list that leads here, so its title can show which database was picked.
            if (screenId == "SCREEN_MYSQL_DATABASE_ID")
            {
                screenData.Title = "Objects";
                screenData.Image = "database";
                screenData.DataController = typeof(MetroDataController);
                screenData.RowView = typeof(MetroAdapter);
                screenData.ContentIsMenu = true;
                screenData.Disclosure = true;
                screenData.TitleField = "SCHEMA_NAME";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_HomeButton, MP_Button.MP_QueryButton };
                // Six object-type list screens follow, each of which adds SCHEMA_NAME ->
                // SCREEN_MYSQL_DATABASES_ID to its parameter map.
                screenData.ChildScreens = new string[] { "SCREEN_MYSQL_TABLE",
                                                        "SCREEN_MYSQL_VIEW",
                                                        "SCREEN_MYSQL_INDEX",
                                                        "SCREEN_MYSQL_PROCEDURE",
                                                        "SCREEN_MYSQL_FUNCTION",
                                                        "SCREEN_MYSQL_TRIGGER" };
            }

            // Tables list. This is the only block whose button set depends on both IsSqlProg() and
            // the device screen width.
            if (screenId == "SCREEN_MYSQL_TABLE")
            {
                
                screenData.Title = "Tables";
                // This is the default child, the per-table object menu. When IsSqlProg() is true,
                // the branch below overwrites it with SCREEN_QUERY_STUDIO, so this assignment must
                // stay before that branch or the studio route would be lost.
                screenData.ChildScreen = "SCREEN_MYSQL_TABLE_HOME";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(MetroAdapter);
                screenData.AlternateRowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Tables";

                

                // metrics is read only by the width test in the else-if. It is still fetched
                // before the IsSqlProg() check, so ResourceManager.GetScreenSize() is called for
                // every tables-list request.
                var metrics = ResourceManager.GetScreenSize();
                // Three button sets are possible. IsSqlProg() is checked first and gives eight
                // buttons with no add, edit or delete. Otherwise the pixel width chooses between
                // separate Add, Edit and Delete buttons and a single combined button.
                if (Application.IsSqlProg())
                {
                    screenData.ChildScreen = "SCREEN_QUERY_STUDIO";
                    screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_ExpandCollapse };
                }
                else if (metrics.WidthPixels > ResourceManager.dpToPx(363))
                {
                    // Reached when the width in pixels is strictly greater than dpToPx(363). For
                    // example, if dpToPx(363) returned 726, a 1080-pixel-wide screen would get
                    // these eleven buttons. A 720-pixel or exactly 726-pixel screen would fall to
                    // the nine-button set below.
                    screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_AddButton,
                                                        MP_Button.MP_EditButton,
                                                        MP_Button.MP_DeleteButton,
                                                        MP_Button.MP_ExpandCollapse };
                }
                else
                {
                    // Narrow-screen case: MP_AddEditDeleteButton takes the place of the three
                    // separate Add, Edit and Delete buttons, for nine buttons in all.
                    screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_AddEditDeleteButton,
                                                        MP_Button.MP_ExpandCollapse };
                }
                screenData.Image = "tables";
                // BridgeEntity is set only on the table, view, procedure, function and both
                // trigger lists. The index, column, browse and argument lists leave it unset.
                screenData.BridgeEntity = "TABLE";
                screenData.KeyFields = new string[] { "TABLE_NAME" };
                // The table list needs one parameter: SCHEMA_NAME paired with the databases list,
                // whose KeyFields entry has the same name. The map is assigned after the Add, so
                // the property sees the filled map.
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Disclosure = true;
            }

            // Table add/edit screen. It has its own data controller, MySqlTableAddEditFragment as
            // the main fragment and MySqlColumnDetailFragment as the detail fragment, and reads
            // through the Table bridge type's Columns method.
            if (screenId == "SCREEN_MYSQL_TABLE_ADD_EDIT_ID")
            {
                screenData.Title = "Table";
                screenData.DataController = typeof(MySqlTableAddEditDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.Buttons = new MP_Button[] { MP_Button.MP_HomeButton,
                                                        MP_Button.MP_AddButton,
                                                        MP_Button.MP_EditButton,
                                                        MP_Button.MP_DeleteButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_QueryButton };
                // DetermineBridgeParameters holds the name tableParameters in place of a
                // field-to-screen map. Nothing is added to dictionary in this block, so
                // BridgeParameters stays unset here.
                screenData.DetermineBridgeParameters = "tableParameters";
                screenData.DetailFragment = typeof(MySqlColumnDetailFragment);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Columns";
                screenData.MainFragment = typeof(MySqlTableAddEditFragment);
            }

            // Per-table object menu, reached from the tables list when IsSqlProg() is false. Its
            // TitleField, TABLE_NAME, matches the tables list's key field.
            if (screenId == "SCREEN_MYSQL_TABLE_HOME")
            {
                screenData.Title = "Objects";
                screenData.DataController = typeof(MetroDataController);
                screenData.RowView = typeof(MetroAdapter);
                screenData.ContentIsMenu = true;
                screenData.Disclosure = true;
                screenData.TitleField = "TABLE_NAME";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_QueryButton, MP_Button.MP_HomeButton };
                // Five table-level children: columns, constraints, indexes, triggers and a row
                // browser. Each pairs TABLE_NAME with SCREEN_MYSQL_TABLE in its parameter map.
                screenData.ChildScreens = new string[] { "SCREEN_MYSQL_TABLE_COLUMN",
                                                        "SCREEN_MYSQL_TABLE_CONSTRAINT",
                                                        "SCREEN_MYSQL_TABLE_INDEX",
                                                        "SCREEN_MYSQL_TABLE_TRIGGER",
                                                        "SCREEN_MYSQL_TABLE_BROWSE_ID" };
            }

            // Views list, filled by the View bridge type's Views method with SCHEMA_NAME from the
            // databases list. Its KeyFields entry is TABLE_NAME, the field its child screen reads.
            if (screenId == "SCREEN_MYSQL_VIEW")
            {
                
                screenData.Title = "Views";
                // The child ID is the bare string "Columns", matched by the block near the end.
                // That block reads view columns and pairs TABLE_NAME with SCREEN_MYSQL_VIEW.
                screenData.ChildScreen = "Columns";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(MetroAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.View, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Views";
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Disclosure = true;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.BridgeEntity = "VIEW";
                screenData.KeyFields = new string[] { "TABLE_NAME" };
                screenData.Image = "views";
                screenData.AlternateRowView = typeof(ListAdapter);
            }

            // Procedures list. It leads to the procedure argument screen, which pairs
            // SPECIFIC_NAME with this ID.
            if (screenId == "SCREEN_MYSQL_PROCEDURE")
            {
                       
                screenData.Title = "Procedures";
                screenData.ChildScreen = "SCREEN_MYSQL_PROCEDURE_ARGUMENTS";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(MetroAdapter);                
                screenData.BridgeType = "BrideDex.Bridge.MySql.Procedure, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Procedures";
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Disclosure = true;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.BridgeEntity = "PROCEDURE";
                // SPECIFIC_NAME identifies rows in both the procedure and function lists. It is
                // the field that both argument screens take from these list IDs.
                screenData.KeyFields = new string[] { "SPECIFIC_NAME" };
                screenData.AlternateRowView = typeof(ListAdapter);
                screenData.Image = "procedures";
            }

            // Functions list. It is built the same way as the procedures list, with the Function
            // bridge type, the Functions method and a child that reads function arguments.
            if (screenId == "SCREEN_MYSQL_FUNCTION")
            {
                screenData.Title = "Functions";
                screenData.ChildScreen = "SCREEN_MYSQL_FUNCTION_ARGUMENTS";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(MetroAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Function, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Functions";
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Disclosure = true;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.BridgeEntity = "FUNCTION";
                screenData.KeyFields = new string[] { "SPECIFIC_NAME" };
                screenData.Image = "functions";
                screenData.AlternateRowView = typeof(ListAdapter);
            }

            // Database-wide index list. It reads through the Database bridge type's Indexes
            // method, while the table-level index list reads through the Table type's method of
            // the same name. Its child pairs both INDEX_NAME and TABLE_NAME with this ID.
            if (screenId == "SCREEN_MYSQL_INDEX")
            {
                screenData.Title = "Indexes";
                screenData.ChildScreen = "SCREEN_MYSQL_INDEX_COLUMNS";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Database, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Indexes";
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Disclosure = true;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,                                                        
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.Image = "indexes";
                screenData.AlternateRowView = typeof(MetroAdapter);
                screenData.KeyFields = new string[] { "INDEX_NAME" };
            }

            // Database-wide trigger list, read through the Database bridge type. Unlike the
            // table-level trigger list, it sets neither ChildScreen nor Disclosure.
            if (screenId == "SCREEN_MYSQL_TRIGGER")
            {
                screenData.Title = "Triggers";                
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(MetroAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Database, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Triggers";
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.BridgeEntity = "TRIGGER";
                screenData.KeyFields = new string[] { "TRIGGER_NAME" };
                screenData.Image = "triggers";
                screenData.AlternateRowView = typeof(ListAdapter);
            }

            // Table column list. It takes TABLE_NAME from the tables list, then SCHEMA_NAME from
            // the databases list, in that insertion order. It sets no ChildScreen, so it is a
            // leaf.
            if (screenId == "SCREEN_MYSQL_TABLE_COLUMN")
            {
                screenData.Title = "Columns";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Columns";
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_TABLE");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.Image = "columns";
                screenData.KeyFields = new string[] { "COLUMN_NAME" };
                screenData.AlternateRowView = typeof(MetroAdapter);
            }

            // Row browser for the chosen table. It uses the same two parameters as the column list
            // through the Table bridge type's Browse method.
            if (screenId == "SCREEN_MYSQL_TABLE_BROWSE_ID")
            {
                screenData.Title = "Browse";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Browse";
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_TABLE");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                // This block sets no KeyFields, no AlternateRowView and no expand/collapse button,
                // so its button set has six entries rather than the seven used by the other
                // table-level lists.
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton };
                screenData.Image = "columns";

            }
            // Table-level index list. Its child, SCREEN_MYSQL_TABLE_INDEX_COLUMNS, pairs
            // INDEX_NAME with this ID, the same field named in KeyFields here.
            if (screenId == "SCREEN_MYSQL_TABLE_INDEX")
            {
                screenData.Title = "Indexes";
                screenData.ChildScreen = "SCREEN_MYSQL_TABLE_INDEX_COLUMNS";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);                
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Indexes";
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_TABLE");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Disclosure = true;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.Image = "indexes";
                screenData.KeyFields = new string[] { "INDEX_NAME" };
                screenData.AlternateRowView = typeof(MetroAdapter);

            }

            // Constraint list for the chosen table. CONSTRAINT_NAME is its key field, and the
            // constraint column screen reads that field from this ID.
            if (screenId == "SCREEN_MYSQL_TABLE_CONSTRAINT")
            {
                screenData.Title = "Constraints";
                screenData.ChildScreen = "SCREEN_MYSQL_TABLE_CONSTRAINT_COLUMNS";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(MetroAdapter);                
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Constraints";
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_TABLE");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Disclosure = true;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.Image = "constraints";
                screenData.KeyFields = new string[] { "CONSTRAINT_NAME" };
                screenData.AlternateRowView = typeof(ListAdapter);

            }

            // Table-level trigger list, read through the Table bridge type with TABLE_NAME and
            // SCHEMA_NAME.
            if (screenId == "SCREEN_MYSQL_TABLE_TRIGGER")
            {
                screenData.Title = "Triggers";                
                // Its child is the root menu ID, SCREEN_MYSQL_HOME_ID, rather than a trigger
                // detail screen.
                screenData.ChildScreen = "SCREEN_MYSQL_HOME_ID";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(MetroAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Triggers";
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_TABLE");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_ScriptButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.BridgeEntity = "TRIGGER";
                screenData.KeyFields = new string[] { "TRIGGER_NAME" };
                screenData.Image = "triggers";
                screenData.AlternateRowView = typeof(ListAdapter);
            }

            // Columns of a database-wide index, read through the Database bridge type's
            // IndexColumns method.
            if (screenId == "SCREEN_MYSQL_INDEX_COLUMNS")
            {
                screenData.Title = "Columns";                
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Database, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "IndexColumns";
                // Three parameters. INDEX_NAME and TABLE_NAME are both paired with
                // SCREEN_MYSQL_INDEX, the database-wide index list, and SCHEMA_NAME with the
                // databases list.
                dictionary.Add("INDEX_NAME", "SCREEN_MYSQL_INDEX");
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_INDEX");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                // TitleField is INDEX_NAME, the first parameter, so the screen title can name the
                // index whose columns are listed.
                screenData.TitleField = "INDEX_NAME";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.KeyFields = new string[] { "COLUMN_NAME" };
                screenData.AlternateRowView = typeof(MetroAdapter);
                screenData.Image = "columns";


            }

            // Columns of a table-level index. It matches the database-wide version except for the
            // Table bridge type and where each parameter comes from.
            if (screenId == "SCREEN_MYSQL_TABLE_INDEX_COLUMNS")
            {
                screenData.Title = "Columns";                
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "IndexColumns";
                // INDEX_NAME comes from the table-level index list, TABLE_NAME from the tables
                // list and SCHEMA_NAME from the databases list. This follows the path that leads
                // here: databases, then tables, then the table's indexes.
                dictionary.Add("INDEX_NAME", "SCREEN_MYSQL_TABLE_INDEX");
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_TABLE");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.TitleField = "INDEX_NAME";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.KeyFields = new string[] { "COLUMN_NAME" };
                screenData.AlternateRowView = typeof(MetroAdapter);
                screenData.Image = "columns";
            }

            // Columns of a constraint, read through the Table bridge type's ConstraintColumns
            // method.
            if (screenId == "SCREEN_MYSQL_TABLE_CONSTRAINT_COLUMNS")
            {
                screenData.Title = "Columns";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Table, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "ConstraintColumns";
                // The three parameters follow the navigation path upward: the constraint, then its
                // table, then its database.
                dictionary.Add("CONSTRAINT_NAME", "SCREEN_MYSQL_TABLE_CONSTRAINT");
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_TABLE");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");

                screenData.BridgeParameters = dictionary;
                screenData.TitleField = "CONSTRAINT_NAME";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.KeyFields = new string[] { "COLUMN_NAME" };
                screenData.AlternateRowView = typeof(MetroAdapter);
                screenData.Image = "columns";

            }

            // Child of the views list. The ID is the bare string "Columns" rather than the SCREEN_
            // prefix the other IDs use, so any code that navigates to it must use that exact
            // string.
            if (screenId == "Columns")
            {
                screenData.Title = "Columns";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.View, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Columns";
                // The view's name is stored under TABLE_NAME, the key field of the views list, and
                // paired with SCREEN_MYSQL_VIEW.
                dictionary.Add("TABLE_NAME", "SCREEN_MYSQL_VIEW");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.TitleField = "TABLE_NAME";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.KeyFields = new string[] { "COLUMN_NAME" };
                screenData.AlternateRowView = typeof(MetroAdapter);
                screenData.Image = "columns";
            }

            // Procedure argument list. It reads through the Procedure bridge type's Arguments
            // method and lists rows keyed by PARAMETER_NAME.
            if (screenId == "SCREEN_MYSQL_PROCEDURE_ARGUMENTS")
            {
                screenData.Title = "Arguments";                
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Procedure, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Arguments";
                // SPECIFIC_NAME comes from the procedures list, whose KeyFields has the same name,
                // and SCHEMA_NAME comes from the databases list.
                dictionary.Add("SPECIFIC_NAME", "SCREEN_MYSQL_PROCEDURE");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.TitleField = "SPECIFIC_NAME";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.KeyFields = new string[] { "PARAMETER_NAME" };
                screenData.AlternateRowView = typeof(MetroAdapter);
                screenData.Image = "arguments";
            }

            // Function argument list. It mirrors the procedure version with the Function bridge
            // type and SPECIFIC_NAME taken from SCREEN_MYSQL_FUNCTION.
            if (screenId == "SCREEN_MYSQL_FUNCTION_ARGUMENTS")
            {
                screenData.Title = "Arguments";
                screenData.DataController = typeof(MySqlBridgeDataController);
                screenData.RowView = typeof(ListAdapter);
                screenData.BridgeType = "BrideDex.Bridge.MySql.Function, BrideDex.Bridge.MySql";
                screenData.BridgeMethod = "Arguments";
                dictionary.Add("SPECIFIC_NAME", "SCREEN_MYSQL_FUNCTION");
                dictionary.Add("SCHEMA_NAME", "SCREEN_MYSQL_DATABASES_ID");
                screenData.BridgeParameters = dictionary;
                screenData.TitleField = "SPECIFIC_NAME";
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton,
                                                        MP_Button.MP_DetailButton,
                                                        MP_Button.MP_QueryButton,
                                                        MP_Button.MP_HomeButton,
                                                        MP_Button.MP_RefreshButton,
                                                        MP_Button.MP_MailButton,
                                                        MP_Button.MP_ExpandCollapse };
                screenData.KeyFields = new string[] { "PARAMETER_NAME" };
                screenData.AlternateRowView = typeof(MetroAdapter);
                screenData.Image = "arguments";
            }

            // Plain query screen. It uses MySqlQueryDataController and sets no RowView, bridge
            // type, bridge method or parameter map.
            if (screenId == "SCREEN_QUERY_DATABASE")
            {
                screenData.Title = "Query";
                // Carries the calling screen's Application forward onto the new screen. This is
                // one of only two places where parent is dereferenced.
                screenData.Application = parent.Screen.Application;
                screenData.ChildScreen = "SCREEN_QUERY_RESULT";
                screenData.DataController = typeof(MySqlQueryDataController);
                screenData.Buttons = new MP_Button[] { MP_Button.MP_MailButton, MP_Button.MP_HomeButton };
                
            }

            // Query studio: the tables list's child when IsSqlProg() is true. It is the plain
            // query screen plus Save and Open buttons and QueryStudioFragment as the main
            // fragment.
            if (screenId == "SCREEN_QUERY_STUDIO")
            {
                screenData.Title = "Query";
                screenData.Application = parent.Screen.Application;
                screenData.ChildScreen = "SCREEN_QUERY_RESULT";
                screenData.DataController = typeof(MySqlQueryDataController);
                screenData.Buttons = new MP_Button[] { MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_SaveButton, MP_Button.MP_OpenButton };
                screenData.MainFragment = typeof(QueryStudioFragment);
            }



                // Returned in every case, matched or not. For an unmatched ID, only ID has been
                // set by this method.
                return screenData;
        }
    }
}
