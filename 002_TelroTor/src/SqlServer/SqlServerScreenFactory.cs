/*
 * Builds the description of one SQL Server browser screen from its ID: title, image, toolbar
 * buttons, controller and adapter types, the bridge type and method that fetch its rows, and the
 * parameter maps that link it to other screens. The screens form a tree. Menu screens list their
 * child IDs in ChildScreens, list screens name one ChildScreen, and every BridgeParameters or
 * ScriptParameters value is itself a screen ID from higher up that tree, or the parent's ID.
 * GetScreen is the only method. Besides its two arguments it reads the IsSqlProg flag and the
 * current screen width at call time, and only the two query screens and the shared function
 * parameters screen touch the parent argument.
 */
using System;
using System.Collections.Generic;
using TelroTor.Model;
using Application = TelroTor.Instruments.Application;

namespace TelroTor.SqlServer
{
    /// <summary>
    /// The class holds no fields and no static state. GetScreen's result therefore depends only on
    /// its arguments plus the IsSqlProg flag and the screen width read during the call. Calls need
    /// no setup and can happen in any order.
    /// </summary>
    public static class SqlServerScreenFactory
    {
        /// <summary>
        /// Builds a new screen description on every call, so callers can change the result without
        /// affecting later calls. The screen ID picks at most one of the blocks below, because each
        /// block tests a different literal. An ID that matches no block still returns an object: it
        /// has only ID and Application set and empty BridgeParameters and ScriptParameters. Only the
        /// query screens and the function parameters screen read parent, so other IDs accept a
        /// null parent.
        /// </summary>
        public static SqlServerBridgeScreenData GetScreen(string screenId, Parent parent)
        {
            // Both maps are created empty rather than left null. Every block below can call Add
            // without a check, and callers of menu screens, query screens and the add/edit table
            // screen still get an empty map instead of null. Every other property keeps the type's
            // default until a matching block sets it.
            var screenObject = new SqlServerBridgeScreenData
            {
                ID = screenId,
                BridgeParameters = new Instruments.OrderedDictionary<string, string>(),
                ScriptParameters = new Instruments.OrderedDictionary<string, string>()
            };

            #region SQL SERVER
            #region SQL SERVER HOME SCREENS
            // This is the root of the screen tree. Unlike every other menu screen here, it names
            // SqlServerBridgeDataController instead of Controllers.MetroDataController, yet it
            // sets no BridgeType, BridgeMethod or parameter entries.
            if (screenId == "SCREEN_SQLSERVER_HOME")
            {
                // screen title
                screenObject.Title = "Objects";
                // data controller screen
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen option
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen title
                screenObject.TitleField = "Name";
                // Every menu screen in this method gets just the query and home buttons. The
                // server objects menu lists the same two with home first. List screens carry the
                // longer sets seen below, which always include search, detail, query, mail,
                // refresh and home.
                screenObject.Buttons = new[] { MP_Button.MP_QueryButton, MP_Button.MP_HomeButton };
                // Each entry must equal a screen ID tested below. An ID with no block yields a
                // screen with nothing but its ID and Application.
                screenObject.ChildScreens = new[] { "SCREEN_SQLSERVER_DATABASES", "SCREEN_SQLSERVER_SECURITY", "SCREEN_SQLSERVER_SERVER_OBJECTS", "SCREEN_SQLSERVER_MANAGEMENT", "SCREEN_SQLSERVER_AGENT" };
            }
            

            #endregion

            // This is the list of databases and the top of the per-database chain. Its KeyFields
            // name Database, and every Database entry in a later BridgeParameters or
            // ScriptParameters map has this ID as its value. Renaming this ID means changing all
            // of those entries too.
            if (screenId == "SCREEN_SQLSERVER_DATABASES")
            {
                // screen title
                screenObject.Title = "Databases";

                // When IsSqlProg is true, a database row opens its tables directly and skips the
                // database menu. Otherwise it opens SCREEN_SQLSERVER_DATABASE_HOME, whose menu
                // leads to tables, views, synonyms, programmability and security. The image also
                // differs, database versus databases. The tables block tests the same flag again,
                // so in that mode the chain is databases, then tables, then the query studio.
                if (Instruments.Application.IsSqlProg())
                {
                    // show the tables node
                    screenObject.ChildScreen = "SCREEN_SQLSERVER_DATABASE_TABLE";
                    // screen image
                    screenObject.Image = "database";
                }
                else
                {
                    // show the database node
                    screenObject.ChildScreen = "SCREEN_SQLSERVER_DATABASE_HOME";
                    // screen image
                    screenObject.Image = "databases";
                }


                // data controller screen
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Database, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetUserDatabase";
                // screen disclosure option
                screenObject.Disclosure = true;
                // available buttons
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_SizeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // Database here equals the TitleField of SCREEN_SQLSERVER_DATABASE_HOME, so the
                // menu reached from a database row names the same field that this list keys on.
                screenObject.KeyFields = new[] { "Database" };
                // Most list screens below start with ListAdapter as RowView and name MetroAdapter
                // as the alternate. This one is the reverse: it starts with MetroAdapter and names
                // ListAdapter as the alternate.
                screenObject.AlternateRowView = typeof(Adapters.ListAdapter);
            }

            // This is the per-database menu, opened from a database row when IsSqlProg is false.
            // It calls no bridge: the controller is Controllers.MetroDataController and no
            // BridgeType or BridgeMethod is set. Its entries are exactly the five IDs in
            // ChildScreens.
            if (screenId == "SCREEN_SQLSERVER_DATABASE_HOME")
            {
                // screen title
                screenObject.Title = "Objects";
                // controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen options
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen title
                screenObject.TitleField = "Database";
                // buttons available in toobar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each of these IDs has a block in this method. The last is
                // SCREEN_SQLSERVER_DATABASE_SECURITY, the per-database security menu. It is
                // distinct from SCREEN_SQLSERVER_SECURITY, the server-level menu that the root
                // lists.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_DATABASE_TABLE",
                    "SCREEN_SQLSERVER_DATABASE_VIEW",
                    "SCREEN_SQLSERVER_DATABASE_SYNONYM",
                    "SCREEN_SQLSERVER_DATABASE_PROGRAMMABILITY",
                    "SCREEN_SQLSERVER_DATABASE_SECURITY"
                };
                // screen image
                screenObject.Image = "database";
            }

            // This screen lists the tables of the chosen database. Its toolbar and child screen
            // depend on two runtime checks: IsSqlProg, and the screen width when IsSqlProg is
            // false. Everything set after the outer if/else applies in all three resulting cases.
            if (screenId == "SCREEN_SQLSERVER_DATABASE_TABLE")
            {
                // screen title
                screenObject.Title = "Tables";

                // In IsSqlProg mode, a table row leads to SCREEN_QUERY_STUDIO, and the toolbar has
                // no add, edit or delete buttons. The studio block reads parent.Screen, so that
                // child must be built with a non-null parent.
                if (Instruments.Application.IsSqlProg())
                {
                    // show the query studio screen
                    screenObject.ChildScreen = "SCREEN_QUERY_STUDIO";

                    // buttons available in toobar
                    screenObject.Buttons = new[]
                    {
                        MP_Button.MP_SearchButton,
                        MP_Button.MP_DetailButton,
                        MP_Button.MP_QueryButton,
                        MP_Button.MP_MailButton,
                        MP_Button.MP_RefreshButton,
                        MP_Button.MP_HomeButton,
                        MP_Button.MP_SizeButton,
                        MP_Button.MP_ScriptButton,
                        MP_Button.MP_HelpButton,
                        MP_Button.MP_ExpandCollapse
                    };
                }
                else
                {
                    // show the table screen
                    screenObject.ChildScreen = "SCREEN_SQLSERVER_TABLE_HOME_ID";

                    // Wide screens get separate add, edit and delete buttons, and narrow ones get
                    // the single combined AddEditDelete button. The two lists are otherwise the
                    // same. The threshold is 429 dp converted to pixels at call time, so it
                    // follows screen density. For example, if dpToPx(429) returned 1287, a width
                    // of 1280 would take the narrow list and 1300 the wide one. A width exactly
                    // equal to the threshold also takes the narrow list, because the test is
                    // strictly greater than.
                    if (Instruments.ResourceManager.GetScreenSize().WidthPixels > Instruments.ResourceManager.dpToPx(429))
                    {
                        // buttons available in toobar
                        screenObject.Buttons = new[]
                        {
                            MP_Button.MP_AddButton,
                            MP_Button.MP_EditButton,
                            MP_Button.MP_DeleteButton,
                            MP_Button.MP_SearchButton,
                            MP_Button.MP_DetailButton,
                            MP_Button.MP_QueryButton,
                            MP_Button.MP_MailButton,
                            MP_Button.MP_RefreshButton,
                            MP_Button.MP_HomeButton,
                            MP_Button.MP_SizeButton,
                            MP_Button.MP_ScriptButton,
                            MP_Button.MP_HelpButton,
                            MP_Button.MP_ExpandCollapse
                        };
                    }
                    else
                    {
                        // buttons available in toobar
                        screenObject.Buttons = new[]
                        {
                            MP_Button.MP_AddEditDeleteButton,
                            MP_Button.MP_SearchButton,
                            MP_Button.MP_DetailButton,
                            MP_Button.MP_QueryButton,
                            MP_Button.MP_MailButton,
                            MP_Button.MP_RefreshButton,
                            MP_Button.MP_HomeButton,
                            MP_Button.MP_SizeButton,
                            MP_Button.MP_ScriptButton,
                            MP_Button.MP_HelpButton,
                            MP_Button.MP_ExpandCollapse
                        };
                    }
                }

                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetUserTables";
                // screen disclosue option
                screenObject.Disclosure = true;
                // screen image
                screenObject.Image = "tables";
                // Table matches the TitleField of SCREEN_SQLSERVER_TABLE_HOME_ID. It is also the
                // key for the table name in this screen's ScriptParameters and in the
                // BridgeParameters of every table child screen.
                screenObject.KeyFields = new[] { "Table" };
                // The table list itself needs only the database, so its single BridgeParameters
                // entry maps Database to the databases list's ID. The deeper table screens add
                // Table and Schema entries whose value is this screen's ID.
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Tables";
                // ScriptParameters here opens with an entry whose key and value are both
                // PLACEHOLDER_PARAM, a string that matches no screen ID in this method. Only this
                // screen and the views list add such an entry, and both add it before the real
                // keys.
                screenObject.ScriptParameters.Add("PLACEHOLDER_PARAM", "PLACEHOLDER_PARAM");
                // Table and Schema both name this screen's own ID, and Database names the
                // databases list. These are the same three keys and values that every table child
                // below puts into its BridgeParameters.
                screenObject.ScriptParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // sp_help is the SQL Server system procedure that reports on a database object. It
                // backs the help button, which appears in all three toolbar variants above.
                screenObject.HelpCommand = "sp_help";
                // ListAdapter is the starting row view and MetroAdapter the alternate, the pairing
                // that most list screens here use.
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the menu for one table, opened from a table row when IsSqlProg is false. Its
            // TitleField, Table, matches the table list's KeyFields. It fetches nothing itself,
            // using Controllers.MetroDataController with no bridge settings.
            if (screenId == "SCREEN_SQLSERVER_TABLE_HOME_ID")
            {
                // screen title
                screenObject.Title = "Objects";
                // screen data controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen options
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen title
                screenObject.TitleField = "Table";
                // avaialble buttons in toobar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each of these seven entries has a block below. Browse is the only one that sets
                // no KeyFields. Columns and Browse are the only two that add no ScriptParameters.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_TABLE_COLUMN_ID",
                    "SCREEN_SQLSERVER_TABLE_KEY_ID",
                    "SCREEN_SQLSERVER_TABLE_CONSTRAINT_ID",
                    "SCREEN_SQLSERVER_TABLE_TRIIGER_ID",
                    "SCREEN_SQLSERVER_TABLE_INDEX_ID",
                    "SCREEN_SQLSERVER_TABLE_STATISTIC_ID",
                    "SCREEN_SQLSERVER_TABLE_BROWSE_ID"
                };
            }

            // This screen lists the columns of one table. It uses the same Table bridge type as
            // the table list with method GetColumns. The view columns screen calls a method with
            // the same name on the Views type.
            if (screenId == "SCREEN_SQLSERVER_TABLE_COLUMN_ID")
            {
                // screen title
                screenObject.Title = "Columns";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetColumns";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "columns";
                // The key field is Name, not Column. The view columns, index and parameter screens
                // also key on Name.
                screenObject.KeyFields = new[] { "Name" };
                // These are the same three BridgeParameters as in every sibling under the table
                // menu. Table and Schema name the table list, and Database names the databases
                // list, which is two levels above it in the chain.
                screenObject.BridgeParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen browses the rows of one table through the bridge method Browse. Unlike
            // its siblings, it sets no KeyFields, AlternateRowView or BridgeEntity and has no
            // expand/collapse button. It reuses the columns image.
            if (screenId == "SCREEN_SQLSERVER_TABLE_BROWSE_ID")
            {
                // screen title
                screenObject.Title = "Browse";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "Browse";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton
                };
                // Browse takes the same three table-locating entries as Columns, even though it
                // calls a different method on the same bridge type.
                screenObject.BridgeParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // screen image
                screenObject.Image = "columns";
            }

            // This screen lists the keys of one table. Its toolbar has a script button but no help
            // button, and the block sets no HelpCommand to go with one.
            if (screenId == "SCREEN_SQLSERVER_TABLE_KEY_ID")
            {
                // screen title;
                screenObject.Title = "Keys";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetKeys";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "securities";
                // Key here is also the first ScriptParameters key below, so the key field and the
                // script entry for the chosen item share one name.
                screenObject.KeyFields = new[] { "Key" };
                screenObject.BridgeParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Keys";
                // The script parameters add the chosen item itself to the bridge ones: Key names
                // this screen's own ID, ahead of Table, Schema and Database. The constraint,
                // trigger, index and statistic screens follow the same shape, each with its own
                // first key.
                screenObject.ScriptParameters.Add("Key", "SCREEN_SQLSERVER_TABLE_KEY_ID");
                screenObject.ScriptParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);                
            }

            // This screen lists the constraints of one table. It has the same parameter shape as
            // the keys screen, plus a help button backed by sp_help.
            if (screenId == "SCREEN_SQLSERVER_TABLE_CONSTRAINT_ID")
            {
                // screen title
                screenObject.Title = "Constraints";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetConstraints";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "constraints";
                // Constraint is the key field and also the first ScriptParameters key, which names
                // this screen's ID.
                screenObject.KeyFields = new[] { "Constraint" };
                screenObject.BridgeParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Constraints";
                screenObject.ScriptParameters.Add("Constraint", "SCREEN_SQLSERVER_TABLE_CONSTRAINT_ID");
                screenObject.ScriptParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // Constraints use the generic sp_help, while the trigger and index screens use the
                // more specific sp_helptrigger and sp_helpindex.
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the triggers of one table using GetTriggers on the Table bridge
            // type. The database-level triggers screen under programmability calls a method with
            // the same name on the Trigger type, and the view triggers screen calls it on the
            // Views type. The BridgeType string is what separates the three.
            if (screenId == "SCREEN_SQLSERVER_TABLE_TRIIGER_ID")
            {
                // screen title
                screenObject.Title = "Triggers";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetTriggers";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "triggers";
                screenObject.KeyFields = new[] { "Trigger" };
                screenObject.BridgeParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Triggers";
                // Trigger is keyed to this screen's own ID, which is spelled with TRIIGER. This
                // literal must match the ID in the if test and in the table menu's
                // ChildScreens, or the lookup falls through.
                screenObject.ScriptParameters.Add("Trigger", "SCREEN_SQLSERVER_TABLE_TRIIGER_ID");
                screenObject.ScriptParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // sp_helptrigger is the SQL Server system procedure that lists the triggers on a
                // table or view. The view triggers screen uses it as well.
                screenObject.HelpCommand = "sp_helptrigger";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the indexes of one table. Its KeyFields and its first
            // ScriptParameters key are both Name rather than Index, and the view indexes screen
            // does the same.
            if (screenId == "SCREEN_SQLSERVER_TABLE_INDEX_ID")
            {
                // screen title
                screenObject.Title = "Indexes";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetIndexes";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "indexes";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Indexes";
                // Name here names this screen's own ID. It is followed by the usual Table, Schema
                // and Database entries.
                screenObject.ScriptParameters.Add("Name", "SCREEN_SQLSERVER_TABLE_INDEX_ID");
                screenObject.ScriptParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // sp_helpindex is the SQL Server system procedure that reports the indexes on a
                // table or view. The view indexes screen uses it too.
                screenObject.HelpCommand = "sp_helpindex";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the statistics of one table, keyed by the Statistic field. Its
            // toolbar has neither a script nor a help button, and the block sets no HelpCommand.
            if (screenId == "SCREEN_SQLSERVER_TABLE_STATISTIC_ID")
            {
                // screen title
                screenObject.Title = "Statistics";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetStatistics";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "statistics";
                screenObject.KeyFields = new[] { "Statistic" };
                screenObject.BridgeParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Statistics";
                // Statistic names this screen's ID and is followed by the same Table, Schema and
                // Database entries as the other table children.
                screenObject.ScriptParameters.Add("Statistic", "SCREEN_SQLSERVER_TABLE_STATISTIC_ID");
                screenObject.ScriptParameters.Add("Table", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_TABLE");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the editor for a table's definition. It names its own controller,
            // SqlServerTableAddEditDataController, and two fragment types. It adds no
            // BridgeParameters entries; DetermineBridgeParameters holds the string tableParameters
            // instead, so both maps created at the top stay empty for this ID. It reads GetColumns
            // on the Table bridge type, like the columns screen.
            if (screenId == "SCREEN_SQLSERVER_TABLE_ADD_EDIT_ID")
            {
                // screen title
                screenObject.Title = "Table";
                // screen data controller
                screenObject.DataController = typeof(SqlServerTableAddEditDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // avaialble buttons in toobar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_MailButton
                };
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Table, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetColumns";
                // bridge parameters
                screenObject.DetermineBridgeParameters = "tableParameters";
                // DetailFragment is set only here, and MainFragment only here and on the query
                // studio.
                screenObject.DetailFragment = typeof(SqlServerColumnDetailFragment);
                screenObject.MainFragment = typeof(SqlServerTableAddEditFragment);
            }

            // This screen lists the views of one database and mirrors the table list. Its child is
            // the view menu, its only bridge parameter is Database, and its ScriptParameters start
            // with the same PLACEHOLDER_PARAM entry. Unlike the table list, it has no IsSqlProg or
            // width branch, so every caller gets the same toolbar and child.
            if (screenId == "SCREEN_SQLSERVER_DATABASE_VIEW")
            {
                //screen title
                screenObject.Title = "Views";
                // show the view home screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_VIEW_HOME_ID";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Views, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetUserViews";
                // screen disclosure option
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "views";
                // View matches the TitleField of SCREEN_SQLSERVER_VIEW_HOME_ID and is the key for
                // the view name in the BridgeParameters of every view child.
                screenObject.KeyFields = new[] { "View" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Views";
                screenObject.ScriptParameters.Add("PLACEHOLDER_PARAM", "PLACEHOLDER_PARAM");
                // View and Schema both name this screen's own ID, and Database names the databases
                // list. Every view child below repeats this shape in its BridgeParameters.
                screenObject.ScriptParameters.Add("View", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the menu for one view, opened from a view row, with TitleField View to match
            // the view list's KeyFields. Like the other menus, it fetches nothing itself.
            if (screenId == "SCREEN_SQLSERVER_VIEW_HOME_ID")
            {
                // screen title
                screenObject.Title = "Objects";
                // screen data contoller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen options
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen title
                screenObject.TitleField = "View";
                // available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each of the four entries has a block below. Unlike the table menu, the view menu
                // has no keys, constraints or browse entries.
                screenObject.ChildScreens
                    = new[] { "SCREEN_SQLSERVER_VIEW_COLUMN_ID", "SCREEN_SQLSERVER_VIEW_TRIGGER_ID", "SCREEN_SQLSERVER_VIEW_INDEX_ID", "SCREEN_SQLSERVER_VIEW_STATISTIC_ID" };
            }

            // This screen lists the columns of one view. It mirrors the table columns screen but
            // uses the Views bridge type and has View in place of Table in BridgeParameters. It
            // adds no ScriptParameters.
            if (screenId == "SCREEN_SQLSERVER_VIEW_COLUMN_ID")
            {
                // screen title
                screenObject.Title = "Columns";
                // data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Views, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetColumns";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "columns";
                screenObject.KeyFields = new[] { "Name" };
                // View and Schema both name the view list, and Database names the databases list.
                // The other three view children use the same three entries.
                screenObject.BridgeParameters.Add("View", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the triggers of one view. Its ID spells TRIGGER normally, unlike
            // the table trigger screen, and it uses GetTriggers on the Views type with
            // sp_helptrigger for help.
            if (screenId == "SCREEN_SQLSERVER_VIEW_TRIGGER_ID")
            {
                // screen title
                screenObject.Title = "Triggers";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Views, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetTriggers";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "triggers";
                screenObject.KeyFields = new[] { "Trigger" };
                screenObject.BridgeParameters.Add("View", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Triggers";
                // Trigger names this screen's own ID, followed by View, Schema and Database as in
                // the other view children.
                screenObject.ScriptParameters.Add("Trigger", "SCREEN_SQLSERVER_VIEW_TRIGGER_ID");
                screenObject.ScriptParameters.Add("View", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.HelpCommand = "sp_helptrigger";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the indexes of one view. It has the same shape as the table
            // indexes screen, keyed on Name, with View in place of Table and sp_helpindex for
            // help.
            if (screenId == "SCREEN_SQLSERVER_VIEW_INDEX_ID")
            {
                // screen title
                screenObject.Title = "Indexes";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Views, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetIndexes";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "indexes";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("View", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Indexes";
                // Name names this screen's ID, the same first key the table indexes screen uses.
                screenObject.ScriptParameters.Add("Name", "SCREEN_SQLSERVER_VIEW_INDEX_ID");
                screenObject.ScriptParameters.Add("View", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.HelpCommand = "sp_helpindex";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the statistics of one view. Like its table counterpart, it has no
            // script or help button and no HelpCommand, but it fills ScriptParameters in the same
            // shape.
            if (screenId == "SCREEN_SQLSERVER_VIEW_STATISTIC_ID")
            {
                // screen title
                screenObject.Title = "Statistics";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Views, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetStatistics";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "statistics";
                screenObject.KeyFields = new[] { "Statistic" };
                screenObject.BridgeParameters.Add("View", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "Statistics";
                screenObject.ScriptParameters.Add("Statistic", "SCREEN_SQLSERVER_VIEW_STATISTIC_ID");
                screenObject.ScriptParameters.Add("View", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_VIEW");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the synonyms of one database. It has a script button and sp_help
            // for help. It sets no BridgeEntity, ChildScreen or Disclosure.
            if (screenId == "SCREEN_SQLSERVER_DATABASE_SYNONYM")
            {
                // screen title
                screenObject.Title = "Synonyms";
                // screen data controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row viewer
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Synonyms, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetSynonyms";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "aliases";
                screenObject.KeyFields = new[] { "Synonym" };
                // Database-wide lists like this one need only the one Database bridge entry. Their
                // ScriptParameters then add the item's own key and Schema, both naming this
                // screen's ID.
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Synonym", "SCREEN_SQLSERVER_DATABASE_SYNONYM");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_DATABASE_SYNONYM");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the programmability menu under one database. It fetches nothing and lists
            // seven child screens.
            if (screenId == "SCREEN_SQLSERVER_DATABASE_PROGRAMMABILITY")
            {
                // screen title
                screenObject.Title = "Programmability";
                // screen data controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen options
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each of these seven IDs has a block below. The function and type entries are
                // menus themselves; the rest are lists.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_PROG_STOREDPROCEDURE_ID",
                    "SCREEN_SQLSERVER_PROG_FUNCTION_ID",
                    "SCREEN_SQLSERVER_PROG_DATABASE_TRIGGER_ID",
                    "SCREEN_SQLSERVER_PROG_ASSEMBLY_ID",
                    "SCREEN_SQLSERVER_PROG_TYPE_ID",
                    "SCREEN_SQLSERVER_PROG_RULE_ID",
                    "SCREEN_SQLSERVER_PROG_DEFAULT_ID"
                };
                // screen image
                screenObject.Image = "procedures";
            }

            // This screen lists the stored procedures of one database. Disclosure is on, and
            // ChildScreen names the parameters screen. That screen's BridgeParameters use
            // StoredProcedure and Schema, the same keys this list puts in its ScriptParameters.
            if (screenId == "SCREEN_SQLSERVER_PROG_STOREDPROCEDURE_ID")
            {
                // screen title
                screenObject.Title = "Stored Procedures";
                //screen option
                screenObject.Disclosure = true;
                // show the parameters screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_STOREDPROCEDURE_PARAMETER_ID";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.StoredProcedure, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetUserStoredProcedure";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "procedures";
                // StoredProcedure is the key field and the key used for the procedure both here
                // and in the parameters screen's BridgeParameters.
                screenObject.KeyFields = new[] { "StoredProcedure" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // StoredProcedure and Schema name this screen's own ID, and Database names the
                // databases list.
                screenObject.ScriptParameters.Add("StoredProcedure", "SCREEN_SQLSERVER_PROG_STOREDPROCEDURE_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_PROG_STOREDPROCEDURE_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the parameters of one stored procedure. It has no script or help
            // button and no ChildScreen.
            if (screenId == "SCREEN_SQLSERVER_STOREDPROCEDURE_PARAMETER_ID")
            {
                // screen title
                screenObject.Title = "Parameters";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.StoredProcedure, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetParameters";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "arguments";
                screenObject.KeyFields = new[] { "Name" };
                // StoredProcedure and Schema name the procedure list by a fixed ID, since that
                // list is the only screen here whose ChildScreen is this one. Database names the
                // databases list.
                screenObject.BridgeParameters.Add("StoredProcedure", "SCREEN_SQLSERVER_PROG_STOREDPROCEDURE_ID");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_PROG_STOREDPROCEDURE_ID");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the functions menu under programmability. Its three entries split functions
            // by kind, and each entry is a list with its own bridge method on the Function type.
            if (screenId == "SCREEN_SQLSERVER_PROG_FUNCTION_ID")
            {
                // screen title
                screenObject.Title = "Functions";
                // screen controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen option
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each entry has a block below. The aggregate list has its own parameters screen,
                // while the table-valued and scalar lists share one.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_FUNCTION_AGGREGATE_ID",
                    "SCREEN_SQLSERVER_FUNCTION_TABLE_ID",
                    "SCREEN_SQLSERVER_FUNCTION_SCALAR_ID"
                };
                // screen image
                screenObject.Image = "functions";
            }

            // This screen lists the aggregate functions of one database. Its ChildScreen is a
            // parameters screen used only by this list, which is why that screen can name this ID
            // directly.
            if (screenId == "SCREEN_SQLSERVER_FUNCTION_AGGREGATE_ID")
            {
                // screen title
                screenObject.Title = "Aggregate";
                // screen option
                screenObject.Disclosure = true;
                // screen chilld screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_FUNCTION_AGGREGATE_PARAMETERS_ID";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Function, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetAggregateFunctions";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "functions";
                // Function is the key field and the first ScriptParameters key. The scalar and
                // table-valued lists use the same name.
                screenObject.KeyFields = new[] { "Function" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Function", "SCREEN_SQLSERVER_FUNCTION_AGGREGATE_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_FUNCTION_AGGREGATE_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // AggregateFunctions here, while the scalar and table-valued lists share the value
                // Functions.
                screenObject.BridgeEntity = "AggregateFunctions";
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the parameters of one aggregate function through
            // GetAggregateFunctionParameters. It has no script or help button.
            if (screenId == "SCREEN_SQLSERVER_FUNCTION_AGGREGATE_PARAMETERS_ID")
            {
                // screen title
                screenObject.Title = "Parameters";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Function, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetAggregateFunctionParameters";
                // and available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "arguments";
                screenObject.KeyFields = new[] { "Name" };
                // Function and Schema name the aggregate list by a fixed ID, because that list is
                // the only screen here whose ChildScreen is this one. Compare the shared function
                // parameters screen, which uses the parent's ID instead.
                screenObject.BridgeParameters.Add("Function", "SCREEN_SQLSERVER_FUNCTION_AGGREGATE_ID");
                screenObject.BridgeParameters.Add("Schema", "SCREEN_SQLSERVER_FUNCTION_AGGREGATE_ID");
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists scalar-valued functions. Its ChildScreen is
            // SCREEN_SQLSERVER_FUNCTION_PARAMETERS_ID, which the table-valued list also names, so
            // that parameters screen cannot hard-code either list's ID.
            if (screenId == "SCREEN_SQLSERVER_FUNCTION_SCALAR_ID")
            {
                // screen title
                screenObject.Title = "Scalar";
                // screen option
                screenObject.Disclosure = true;
                // screen chilld screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_FUNCTION_PARAMETERS_ID";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Function, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetScalarValuedFunctions";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "functions";
                screenObject.KeyFields = new[] { "Function" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Function", "SCREEN_SQLSERVER_FUNCTION_SCALAR_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_FUNCTION_SCALAR_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // Functions is shared with the table-valued list, so this string alone does not
                // tell the two apart.
                screenObject.BridgeEntity = "Functions";
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the parameters screen shared by the scalar and table-valued function lists,
            // and the only non-query block that reads parent. It calls GetFunctionParameters on
            // the Function type.
            if (screenId == "SCREEN_SQLSERVER_FUNCTION_PARAMETERS_ID")
            {
                // screen title
                screenObject.Title = "Parameters";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Function, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetFunctionParameters";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "arguments";
                screenObject.KeyFields = new[] { "Name" };
                // Both function lists open this screen, so Function and Schema are keyed to
                // whichever screen is the parent rather than to a fixed ID. Opened from the scalar
                // list, they map to SCREEN_SQLSERVER_FUNCTION_SCALAR_ID; opened from the
                // table-valued list, they map to SCREEN_SQLSERVER_FUNCTION_TABLE_ID. A null
                // parent, or one whose Screen is null, throws a NullReferenceException here.
                screenObject.BridgeParameters.Add("Function", parent.Screen.ID);
                screenObject.BridgeParameters.Add("Schema", parent.Screen.ID);
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists table-valued functions. It matches the scalar list in shape apart
            // from its title, bridge method and IDs, and it opens the same shared parameters
            // screen.
            if (screenId == "SCREEN_SQLSERVER_FUNCTION_TABLE_ID")
            {
                // screen title
                screenObject.Title = "Table Valued";
                // screen option
                screenObject.Disclosure = true;
                // screen chilld screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_FUNCTION_PARAMETERS_ID";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Function, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetTableValuedFunctions";
                // and available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "functions";
                screenObject.KeyFields = new[] { "Function" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Function", "SCREEN_SQLSERVER_FUNCTION_TABLE_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_FUNCTION_TABLE_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // This is the same BridgeEntity as the scalar list. The two screens differ in
                // BridgeMethod and in the IDs in ScriptParameters.
                screenObject.BridgeEntity = "Functions";
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists database-level triggers. It uses the Trigger bridge type rather
            // than Table or Views and needs only the Database bridge entry, with no Table, View or
            // Schema. Its toolbar has a script button but no help button.
            if (screenId == "SCREEN_SQLSERVER_PROG_DATABASE_TRIGGER_ID")
            {
                // screen title
                screenObject.Title = "Triggers";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Trigger, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetTriggers";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "triggers";
                screenObject.KeyFields = new[] { "Trigger" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // Trigger names this screen's ID, and Database names the databases list. There is
                // no Schema entry here, unlike the table and view trigger screens.
                screenObject.ScriptParameters.Add("Trigger", "SCREEN_SQLSERVER_PROG_DATABASE_TRIGGER_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the assemblies of one database. Its toolbar has no script or help
            // button, and it adds no ScriptParameters, only the Database bridge entry.
            if (screenId == "SCREEN_SQLSERVER_PROG_ASSEMBLY_ID")
            {
                // screen title
                screenObject.Title = "Assemblies";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Assemblies, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetUserAssembly";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // Assembly is the key field. It is set before the bridge entry here, but the order
                // of these property assignments does not matter, since each is a separate
                // property.
                screenObject.KeyFields = new[] { "Assembly" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // screen image
                screenObject.Image = "assemblies";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the types menu under programmability. It fetches nothing and lists four type
            // screens.
            if (screenId == "SCREEN_SQLSERVER_PROG_TYPE_ID")
            {
                // screen title
                screenObject.Title = "Types";
                // screen controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen option
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each of the four IDs has a block below, and all four use the Types bridge type
                // with different methods.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_TYPE_USERDEFINED_DATATYPE_ID",
                    "SCREEN_SQLSERVER_TYPE_USERDEFINED_TABLETYPE_ID",
                    "SCREEN_SQLSERVER_TYPE_USERDEFINED_TYPE_ID",
                    "SCREEN_SQLSERVER_TYPE_XMLSCHEMA_ID"
                };
                // screen image
                screenObject.Image = "types";
            }

            // This screen lists user-defined data types. The three user-defined type screens
            // differ only in title, bridge method, BridgeEntity and their own ID in
            // ScriptParameters, and all three key on Type.
            if (screenId == "SCREEN_SQLSERVER_TYPE_USERDEFINED_DATATYPE_ID")
            {
                // screen title
                screenObject.Title = "Data Types";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Types, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetUserDefinedDatatype";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "types";
                screenObject.KeyFields = new[] { "Type" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Type", "SCREEN_SQLSERVER_TYPE_USERDEFINED_DATATYPE_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_TYPE_USERDEFINED_DATATYPE_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // The three user-defined type screens use three separate BridgeEntity strings:
                // UserDefinedDataType, UserDefinedTableType and UserDefinedType.
                screenObject.BridgeEntity = "UserDefinedDataType";
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists user-defined table types. The three method strings
            // GetUserDefinedDatatype, GetUserDefinedTabletype and GetUserDefinedtype differ in
            // capitalization after the shared prefix, so copy them exactly when editing.
            if (screenId == "SCREEN_SQLSERVER_TYPE_USERDEFINED_TABLETYPE_ID")
            {
                // screen title
                screenObject.Title = "Table Types";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Types, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetUserDefinedTabletype";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "types";
                screenObject.KeyFields = new[] { "Type" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Type", "SCREEN_SQLSERVER_TYPE_USERDEFINED_TABLETYPE_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_TYPE_USERDEFINED_TABLETYPE_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "UserDefinedTableType";
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the third user-defined type list. It is titled Types, like the menu above
            // it, and calls GetUserDefinedtype with a lowercase t.
            if (screenId == "SCREEN_SQLSERVER_TYPE_USERDEFINED_TYPE_ID")
            {
                // screen title
                screenObject.Title = "Types";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Types, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetUserDefinedtype";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "types";
                screenObject.KeyFields = new[] { "Type" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Type", "SCREEN_SQLSERVER_TYPE_USERDEFINED_TYPE_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_TYPE_USERDEFINED_TYPE_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "UserDefinedType";
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists XML schema collections of one database, keyed on XmlSchema. It has
            // no script or help button, no ScriptParameters and no BridgeEntity.
            if (screenId == "SCREEN_SQLSERVER_TYPE_XMLSCHEMA_ID")
            {
                // screen title
                screenObject.Title = "Xml Schema";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Types, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetXMLSchema";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "schemas";
                screenObject.KeyFields = new[] { "XmlSchema" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists rules of one database. Rule and Schema in ScriptParameters name
            // this screen's ID, Database names the databases list, and sp_help backs the help
            // button.
            if (screenId == "SCREEN_SQLSERVER_PROG_RULE_ID")
            {
                // screen title
                screenObject.Title = "Rules";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Rule, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetRules";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "rules";
                screenObject.KeyFields = new[] { "Rule" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Rule", "SCREEN_SQLSERVER_PROG_RULE_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_PROG_RULE_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists defaults of one database and has the same shape as the rules
            // screen. Default and Schema name this screen's ID, and sp_help backs the help button.
            if (screenId == "SCREEN_SQLSERVER_PROG_DEFAULT_ID")
            {
                // screen title
                screenObject.Title = "Defaults";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Default, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetDefault";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "defaults";
                screenObject.KeyFields = new[] { "Default" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Default", "SCREEN_SQLSERVER_PROG_DEFAULT_ID");
                screenObject.ScriptParameters.Add("Schema", "SCREEN_SQLSERVER_PROG_DEFAULT_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.HelpCommand = "sp_help";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the per-database security menu, reached from the database menu. It is
            // separate from the server-level SCREEN_SQLSERVER_SECURITY listed by the root.
            if (screenId == "SCREEN_SQLSERVER_DATABASE_SECURITY")
            {
                // screen title
                screenObject.Title = "Security";
                // screen controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // scren option
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each entry is compared as an exact string with the ID in its block below. Copy
                // them as spelled, including SYMMETRICKEYID with no underscore before ID and
                // DATABSE in the audit entry.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_DB_SECURITY_USER_ID",
                    "SCREEN_SQLSERVER_DB_SECURITY_ROLE_ID",
                    "SCREEN_SQLSERVER_DB_SECURITY_SCHEMA_ID",
                    "SCREEN_SQLSERVER_DB_SECURITY_ASYMMETRICKEY_ID",
                    "SCREEN_SQLSERVER_DB_SECURITY_SYMMETRICKEYID",
                    "SCREEN_SQLSERVER_DB_SECURITY_DATABSE_AUDIT_SPECIFICATION_ID"
                };
                // screen image
                screenObject.Image = "securities";
            }

            // This screen lists the users of one database through GetDatabaseUsers on the User
            // type. It has script and help buttons and keys on Name.
            if (screenId == "SCREEN_SQLSERVER_DB_SECURITY_USER_ID")
            {
                // screen title
                screenObject.Title = "Users";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.User, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetDatabaseUsers";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "users";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Name", "SCREEN_SQLSERVER_DB_SECURITY_USER_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // sp_helpuser is the SQL Server system procedure that reports on database users.
                // This screen's ScriptParameters carry only Name and Database, with no Schema, as
                // do both role screens and the schemas screen.
                screenObject.HelpCommand = "sp_helpuser";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This menu splits roles into application and database roles. It fetches nothing
            // itself, and its image, groups, is shared with the database roles list and the server
            // roles list.
            if (screenId == "SCREEN_SQLSERVER_DB_SECURITY_ROLE_ID")
            {
                // screen title
                screenObject.Title = "Roles";
                // screen controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screens options
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Both entries have a block below, and both use the Role bridge type with
                // different methods.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_DB_SECURITY_ROLE_APPLICATION_ID",
                    "SCREEN_SQLSERVER_DB_SECURITY_ROLE_DATABASE_ID"
                };
                // screen image
                screenObject.Image = "groups";
            }

            // This screen lists application roles of one database through GetApplicationRoles on
            // the Role type, keyed on Name, with sp_helprole for help.
            if (screenId == "SCREEN_SQLSERVER_DB_SECURITY_ROLE_APPLICATION_ID")
            {
                // screen title
                screenObject.Title = "Application";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Role, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetApplicationRoles";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "appgroups";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Name", "SCREEN_SQLSERVER_DB_SECURITY_ROLE_APPLICATION_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                // ApplicationRole here and DatabaseRole on the sibling list are the only values
                // that distinguish the two role screens' entities.
                screenObject.BridgeEntity = "ApplicationRole";
                screenObject.HelpCommand = "sp_helprole";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists database roles of one database. It has the same shape as the
            // application roles screen but uses GetDatabaseRoles, the DatabaseRole entity and its
            // own ID in ScriptParameters.
            if (screenId == "SCREEN_SQLSERVER_DB_SECURITY_ROLE_DATABASE_ID")
            {
                // screen title
                screenObject.Title = "Database";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Role, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetDatabaseRoles";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_HelpButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "groups";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Name", "SCREEN_SQLSERVER_DB_SECURITY_ROLE_DATABASE_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.BridgeEntity = "DatabaseRole";
                screenObject.HelpCommand = "sp_helprole";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists schemas of one database through GetSecuritySchemas on the Schema
            // type. It has a script button but no help button, and no HelpCommand.
            if (screenId == "SCREEN_SQLSERVER_DB_SECURITY_SCHEMA_ID")
            {
                // screen title
                screenObject.Title = "Schemas";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Schema, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetSecuritySchemas";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "schemas";
                // Name names this screen's ID in ScriptParameters, and Database names the
                // databases list.
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.ScriptParameters.Add("Name", "SCREEN_SQLSERVER_DB_SECURITY_SCHEMA_ID");
                screenObject.ScriptParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the asymmetric keys of one database. It needs only the Database
            // bridge entry and has no script or help button, no ScriptParameters and no
            // BridgeEntity.
            if (screenId == "SCREEN_SQLSERVER_DB_SECURITY_ASYMMETRICKEY_ID")
            {
                // screen title
                screenObject.Title = "Asymmetric Keys";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.AsymmetricKeys, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetAsymmetricKeys";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "securities";
                // Name is the key field. The symmetric key and audit specification screens use the
                // same key and the same single Database entry.
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the symmetric keys of one database. Its shape is identical to the
            // asymmetric keys screen apart from title, bridge type and method, and it shares the
            // securities image.
            if (screenId == "SCREEN_SQLSERVER_DB_SECURITY_SYMMETRICKEYID")
            {
                // screen title
                screenObject.Title = "Symmetric Keys";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.SymmetricKeys, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetSymmetricKeys";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "securities";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists the database audit specifications of one database, through
            // GetDatabaseAuditSpecifications. It shares its title, Audit Specification, with the
            // server-level audit specification screen.
            if (screenId == "SCREEN_SQLSERVER_DB_SECURITY_DATABSE_AUDIT_SPECIFICATION_ID")
            {
                // screen title
                screenObject.Title = "Audit Specification";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.DatabaseAuditSpecification, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetDatabaseAuditSpecifications";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "databaseaudit";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.BridgeParameters.Add("Database", "SCREEN_SQLSERVER_DATABASES");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the server-level security menu, listed by the root. None of its five
            // children adds a Database entry, unlike the per-database security screens.
            if (screenId == "SCREEN_SQLSERVER_SECURITY")
            {
                // screen title
                screenObject.Title = "Security";
                // screen controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen options
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each of the five IDs has a block below. None of those blocks adds any
                // BridgeParameters entry.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_SECURITY_LOGIN_ID",
                    "SCREEN_SQLSERVER_SECURITY_SERVER_ROLE_ID",
                    "SCREEN_SQLSERVER_SECURITY_CREDENTIAL_ID",
                    "SCREEN_SQLSERVER_SECURITY_AUDIT_ID",
                    "SCREEN_SQLSERVER_SECURITY_SERVER_AUDIT_SPECIFICATION_ID"
                };
                // screen image
                screenObject.Image = "securities";
            }

            // This screen lists server logins through GetLogin on the Login type. It has a script
            // button but no help button.
            if (screenId == "SCREEN_SQLSERVER_SECURITY_LOGIN_ID")
            {
                // screen title
                screenObject.Title = "Logins";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Login, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetLogin";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "users";
                screenObject.KeyFields = new[] { "Login" };
                // The only ScriptParameters entry is Login, naming this screen's ID.
                // BridgeParameters stays empty.
                screenObject.ScriptParameters.Add("Login", "SCREEN_SQLSERVER_SECURITY_LOGIN_ID");
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists server roles through GetServerRole on the ServerRole type, keyed
            // on ServerRole. It has no script or help button and no parameter entries.
            if (screenId == "SCREEN_SQLSERVER_SECURITY_SERVER_ROLE_ID")
            {
                // screen title
                screenObject.Title = "Server Roles";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.ServerRole, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetServerRole";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "groups";
                screenObject.KeyFields = new[] { "ServerRole" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists server credentials through GetCredential, keyed on Credential. It
            // has no parameter entries and shares the users image.
            if (screenId == "SCREEN_SQLSERVER_SECURITY_CREDENTIAL_ID")
            {
                // screen title
                screenObject.Title = "Credentials";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Credential, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetCredential";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "users";
                screenObject.KeyFields = new[] { "Credential" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists server audits through GetAudits on the Audit type, keyed on Audit,
            // with no parameter entries.
            if (screenId == "SCREEN_SQLSERVER_SECURITY_AUDIT_ID")
            {
                // screen title
                screenObject.Title = "Audits";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Audit, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetAudits";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "audits";
                screenObject.KeyFields = new[] { "Audit" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists server audit specifications. The BridgeType names
            // ServeAuditSpecifications and the method GetServeAuditSpecification, with Serve and
            // with plural versus singular forms, so copy both exactly.
            if (screenId == "SCREEN_SQLSERVER_SECURITY_SERVER_AUDIT_SPECIFICATION_ID")
            {
                // screen title
                screenObject.Title = "Audit Specification";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.ServeAuditSpecifications, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetServeAuditSpecification";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "serverauditspecs";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the server objects menu, listed by the root. Its toolbar lists home before
            // query, the only menu here with that order.
            if (screenId == "SCREEN_SQLSERVER_SERVER_OBJECTS")
            {
                // screen title
                screenObject.Title = "Server Objects";
                // screen controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view 
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen option
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_QueryButton
                };
                // The single entry is the backup devices list below.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_BACKUP_DEVICE_ID"
                };
                // screen image
                screenObject.Image = "objects";
            }

            // This screen lists backup devices through GetBackupDevice, with no parameter entries
            // and no script or help button.
            if (screenId == "SCREEN_SQLSERVER_BACKUP_DEVICE_ID")
            {
                // screen title
                screenObject.Title = "Backup Devices";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.BackupDevice, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetBackupDevice";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "backupdevices";
                // KeyFields uses BackUpDevice with a capital U, unlike the BackupDevice spelling
                // in the BridgeType and method name.
                screenObject.KeyFields = new[] { "BackUpDevice" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This is the management menu, listed by the root. It has one entry, the SQL Server
            // logs list.
            if (screenId == "SCREEN_SQLSERVER_MANAGEMENT")
            {
                // screen title
                screenObject.Title = "Management";
                // screen controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen option
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_LOG_ID"
                };
                // screen image
                screenObject.Image = "management";
            }

            // This screen lists SQL Server logs through GetSqlLogs on the SqlLogs type. Disclosure
            // is on, and a row's child is the archive screen.
            if (screenId == "SCREEN_SQLSERVER_LOG_ID")
            {
                // screen title
                screenObject.Title = "Logs";
                // show the archive screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_LOG_ARCHIVE_ID";
                // screen display option
                screenObject.Disclosure = true;
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.SqlLogs, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetSqlLogs";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "logs";
                // ArchiveNo is the field that the archive screen uses as its TitleField and as its
                // single BridgeParameters key.
                screenObject.KeyFields = new[] { "ArchiveNo" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen shows one SQL Server log archive through GetSqlLogArchive. It sets no
            // KeyFields, Disclosure or AlternateRowView, and its toolbar has no expand/collapse
            // button.
            if (screenId == "SCREEN_SQLSERVER_LOG_ARCHIVE_ID")
            {
                // screen title
                screenObject.Title = "Archive";
                // set child screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_LOG_ARCHIVE_ID";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.SqlLogs, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetSqlLogArchive";
                // screeen available buttons
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton
                };
                // screen image
                screenObject.Image = "logs";
                screenObject.TitleField = "ArchiveNo";
                // The key ArchiveNo matches the KeyFields of the logs list, and the value names
                // that list's ID.
                screenObject.BridgeParameters.Add("ArchiveNo", "SCREEN_SQLSERVER_LOG_ID");
            }

            // This is the SQL Server Agent menu, listed by the root. All five of its children use
            // the Agent bridge type with different methods.
            if (screenId == "SCREEN_SQLSERVER_AGENT")
            {
                // screen title
                screenObject.Title = "Agent";
                // screen controller
                screenObject.DataController = typeof(Controllers.MetroDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.MetroAdapter);
                // screen option
                screenObject.ContentIsMenu = true;
                screenObject.Disclosure = true;
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_HomeButton
                };
                // Each entry has a block below. The job activity ID contains a double underscore,
                // JOB__ACTIVITY, and must be copied exactly, because the match below is an exact
                // string comparison.
                screenObject.ChildScreens = new[]
                {
                    "SCREEN_SQLSERVER_AGENT_JOB_ID",
                    "SCREEN_SQLSERVER_AGENT_JOB__ACTIVITY_ID",
                    "SCREEN_SQLSERVER_AGENT_ALERT_ID",
                    "SCREEN_SQLSERVER_AGENT_OPERATOR_ID",
                    "SCREEN_SQLSERVER_AGENT_LOG_ID"
                };
                // screen image
                screenObject.Image = "agents";
            }

            // This screen lists agent jobs through GetJobs. Its toolbar is the only one in this
            // method with stop and start buttons.
            if (screenId == "SCREEN_SQLSERVER_AGENT_JOB_ID")
            {
                // screen title
                screenObject.Title = "Jobs";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Agent, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetJobs";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ScriptButton,
                    MP_Button.MP_StopButton,
                    MP_Button.MP_StartButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "agents";
                screenObject.KeyFields = new[] { "Job" };
                screenObject.ScriptParameters.Add("Job", "SCREEN_SQLSERVER_AGENT_JOB_ID");
                // showAgentAction is the only ToolbarMethod set in this method, and it sits
                // alongside the stop and start buttons that only this toolbar has.
                screenObject.ToolbarMethod = "showAgentAction";
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists agent job activity through GetJobActivity, keyed on Name. It
            // reuses the serverauditspecs image and has no parameter entries.
            if (screenId == "SCREEN_SQLSERVER_AGENT_JOB__ACTIVITY_ID")
            {
                // screen title
                screenObject.Title = "Job Activity";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Agent, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetJobActivity";
                // screen avaialbe buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "serverauditspecs";
                screenObject.KeyFields = new[] { "Name" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists agent alerts through GetAlerts, keyed on Alert, with no parameter
            // entries and no script or help button.
            if (screenId == "SCREEN_SQLSERVER_AGENT_ALERT_ID")
            {
                // screen title
                screenObject.Title = "Alerts";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Agent, BrideDex.Bridge.Sql";
                // bridge methoid
                screenObject.BridgeMethod = "GetAlerts";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "alerts";
                screenObject.KeyFields = new[] { "Alert" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists agent operators through GetOperators, keyed on Operator. It shares
            // the users image and has no parameter entries.
            if (screenId == "SCREEN_SQLSERVER_AGENT_OPERATOR_ID")
            {
                // screen title
                screenObject.Title = "Operators";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // screen row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Agent, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetOperators";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "users";
                screenObject.KeyFields = new[] { "Operator" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen lists agent logs in the same shape as the SQL Server logs screen:
            // Disclosure is on, KeyFields is ArchiveNo and ChildScreen names an archive screen. It
            // differs by using the Agent bridge type with GetLogs.
            if (screenId == "SCREEN_SQLSERVER_AGENT_LOG_ID")
            {
                // screen title
                screenObject.Title = "Logs";
                // show the archive screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_AGENT_LOG_ARCHIVE_ID";
                // screen display option
                screenObject.Disclosure = true;
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Agent, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetLogs";
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                // screen image
                screenObject.Image = "logs";
                screenObject.KeyFields = new[] { "ArchiveNo" };
                screenObject.AlternateRowView = typeof(Adapters.MetroAdapter);
            }

            // This screen shows one agent log archive through GetLogDetails on the Agent type.
            // TitleField is ArchiveNo, like the SQL Server log archive.
            if (screenId == "SCREEN_SQLSERVER_AGENT_LOG_ARCHIVE_ID")
            {
                // screen title
                screenObject.Title = "Archive";
                // set child screen
                screenObject.ChildScreen = "SCREEN_SQLSERVER_LOG_ARCHIVE_ID";
                // screen controller
                screenObject.DataController = typeof(SqlServerBridgeDataController);
                // row view
                screenObject.RowView = typeof(Adapters.ListAdapter);
                // bridge type
                screenObject.BridgeType = "BrideDex.Bridge.Sql.Agent, BrideDex.Bridge.Sql";
                // bridge method
                screenObject.BridgeMethod = "GetLogDetails";
                // screeen available buttons
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_SearchButton,
                    MP_Button.MP_DetailButton,
                    MP_Button.MP_QueryButton,
                    MP_Button.MP_MailButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton
                };
                // screen image
                screenObject.Image = "logs";
                screenObject.TitleField = "ArchiveNo";
                // ArchiveNo names the agent logs list here, while the SQL Server log archive names
                // its own logs list. Each archive screen's entry points back at the list whose
                // KeyFields supply ArchiveNo.
                screenObject.BridgeParameters.Add("ArchiveNo", "SCREEN_SQLSERVER_AGENT_LOG_ID");
            }
            #endregion

            #region QUERY
            // This is the query screen opened for a database. It and the query studio are the only
            // blocks that set Application, copying it from parent.Screen. A null parent, or one
            // whose Screen is null, throws a NullReferenceException here. It sets no RowView and
            // no bridge settings; rows come from SqlServerQueryDataController.
            if (screenId == "SCREEN_QUERY_DATABASE")
            {
                // screen title
                screenObject.Title = "Query";
                // application of the parent screen
                screenObject.Application = parent.Screen.Application;
                // child view
                screenObject.ChildScreen = "SCREEN_QUERY_RESULT";
                // data controller screen
                screenObject.DataController = typeof(SqlServerQueryDataController);
                // available buttosn in toobar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_MailButton,
                    MP_Button.MP_HomeButton
                };
            }

            // This is the query studio, the child of a table row in IsSqlProg mode. It differs
            // from SCREEN_QUERY_DATABASE by adding save and open buttons and by naming a main
            // fragment. Like that screen, it reads parent.Screen for Application, so it needs a
            // non-null parent.
            if (screenId == "SCREEN_QUERY_STUDIO")
            {
                // screen title
                screenObject.Title = "Query";
                // application of the parent screen
                screenObject.Application = parent.Screen.Application;
                // screen child screen
                screenObject.ChildScreen = "SCREEN_QUERY_RESULT";
                // This is the same controller and the same SCREEN_QUERY_RESULT child as the
                // database query screen.
                screenObject.DataController = typeof(SqlServerQueryDataController);
                // screen available buttons in toolbar
                screenObject.Buttons = new[]
                {
                    MP_Button.MP_MailButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_SaveButton,
                    MP_Button.MP_OpenButton
                };
                // MainFragment is set only here and on the add/edit table screen, so the other
                // screens keep the type's default.
                screenObject.MainFragment = typeof(Fragments.QueryStudioFragment);
            }
            #endregion

            // Every call ends here, matched or not. A null screenId compares unequal to every
            // literal above, so it also falls through and comes back with ID null and empty
            // parameter maps.
            return screenObject;
        }
    }
}
