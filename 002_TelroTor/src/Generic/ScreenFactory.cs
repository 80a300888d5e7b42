/*
 * Maps a screen ID to a ScreenData describing that screen: its title, image, buttons, data
 * controller, row views, detail fragment and the screens below it. GetScreen compares the ID
 * against a fixed set of top-level and shared screens. Several of these branches also check
 * Application.Is…Prog flags to decide which buttons and child screens to add. Server screens set
 * an Application key. Any ID not matched here is sent to the per-database factory chosen by the
 * parent screen's Application, so that key is how deeper screens of each back end are resolved. An
 * ID that matches nothing comes back carrying only its ID.
 */
using TelroTor.Adapters;
using TelroTor.Access;
using TelroTor.Controllers;
using TelroTor.DB2;
using TelroTor.SqlServer;
using TelroTor.Oracle;
using TelroTor.TFS;
using TelroTor.Windows;
using TelroTor.Details;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using TelroTor.MySql;
using TelroTor.PostgreSql;
using System.Collections.Generic;

namespace TelroTor.Generic
{
    /// <summary>
    /// A stateless class: each call builds a fresh ScreenData, and no state is kept between calls.
    /// </summary>
    public static class ScreenFactory
    {
        public static ScreenData GetScreen(string screenId, Parent parent)
        {
            // The ID is set first, so an unmatched ID with no usable parent still returns a
            // ScreenData carrying that ID and nothing else.
            var screen = new ScreenData() { ID = screenId };            
            // IDs are compared with ==, which is ordinal and case-sensitive, so each ID must match
            // its literal exactly as written here.
            if (screenId == "SCREEN_BIRDGE_ID")
            {
                screen.Title = "Bridges";
                screen.Image = "bridge";
                screen.Disclosure = true;
                
                // The two button sets are identical except that the store button is added only
                // when IsSqlProg is false.
                if (Application.IsSqlProg())
                {
                    screen.Buttons = new MP_Button[]
                    { 
                        MP_Button.MP_AddButton,
                        MP_Button.MP_EditButton,
                        MP_Button.MP_DeleteButton,
                        MP_Button.MP_RefreshButton,
                        MP_Button.MP_HelpButton,
                        MP_Button.MP_SettingsButton,
                        MP_Button.MP_ExpandCollapse
                    };
                }
                else
                {
                    screen.Buttons = new MP_Button[]
                    { 
                        MP_Button.MP_AddButton,
                        MP_Button.MP_EditButton,
                        MP_Button.MP_DeleteButton,
                        MP_Button.MP_RefreshButton,
                        MP_Button.MP_HelpButton,
                        MP_Button.MP_SettingsButton,
                        MP_Button.MP_ExpandCollapse,
                        MP_Button.MP_StoreButton
                    };
                }
                // Screens store types rather than instances. Nothing in this factory creates
                // controllers, adapters or fragments.
                screen.DataController = typeof(BridgeDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.AlternateRowView = typeof(ListAdapter);
                screen.DetailFragment = typeof(BridgeDetailFragment);

                // The first product flag that is true picks the bridge's child screen. If several
                // were true, only the earliest in this chain would count. For example, if
                // IsMySqlProg and IsOracleProg were both true, the child would be the MySql
                // screen.
                if (Application.IsMySqlProg())
                {
                    screen.ChildScreen = "SCREEN_MYSQL_SERVER_ID";
                }
                else if (Application.IsSqlWebProg())
                {
                    screen.ChildScreen = "SCREEN_SQLSERVER";
                }
                else if (Application.IsOracleProg())
                {
                    screen.ChildScreen = "SCREEN_ORACLE_SERVER";
                }
                else if (Application.IsPostgreSqlProg())
                {
                    screen.ChildScreen = "SCREEN_POSTGRESQL_SERVER";
                }
                else if (Application.IsDB2Prog())
                {
                    screen.ChildScreen = "SCREEN_DB2_SERVER";
                }
                else if (Application.IsAccessProg())
                {
                    screen.ChildScreen = "SCREEN_ACCESS_SERVER";
                }
                else if (Application.IsWinAssistProg())
                {
                    screen.ChildScreen = "SCREEN_WINOWS_SERVER";
                }
                else if (Application.IsTFSProg())
                {
                    screen.ChildScreen = "SCREEN_TFS_SERVER";
                }
                else
                {
                    // When no product flag matches, drilling into a bridge leads to the Home menu.
                    screen.ChildScreen = "SCREEN_HOME_ID";
                }
            }
            else if (screenId == "SCREEN_HOME_ID")
            {
                screen.Title = "Home";
                // ContentIsMenu together with MetroDataController makes Home a menu of other
                // screens. Its entries come from ChildScreens rather than from a single
                // ChildScreen.
                screen.ContentIsMenu = true;
                screen.RowView = typeof(MetroAdapter);
                screen.DataController = typeof(MetroDataController);
                screen.Disclosure = true;

                // As with bridges, the store button is dropped when IsSqlProg is true.
                if (Application.IsSqlProg())
                {
                    screen.Buttons = new MP_Button[]
                    {
                        MP_Button.MP_HomeButton,
                        MP_Button.MP_RefreshButton,
                    };
                }
                else
                {
                    screen.Buttons = new MP_Button[]
                    {
                        MP_Button.MP_HomeButton,
                        MP_Button.MP_RefreshButton,
                        MP_Button.MP_StoreButton
                    };
                }

                // The six database screens are always listed. Each ID here must match one of the
                // server branches below to get a title, controller and buttons.
                List<string> childScreens = new List<string>() 
                { 
                    "SCREEN_MYSQL_SERVER_ID",
                    "SCREEN_SQLSERVER",
                    "SCREEN_ORACLE_SERVER",
                    "SCREEN_POSTGRESQL_SERVER",
                    "SCREEN_DB2_SERVER",
                    "SCREEN_ACCESS_SERVER"
                };

                // Windows and TFS are appended after the databases only when IsWindowsProg is
                // true, giving eight entries instead of six.
                if (Application.IsWindowsProg())
                {
                    childScreens.AddRange(new List<string>()
                    { 
                        "SCREEN_WINOWS_SERVER",
                        "SCREEN_TFS_SERVER",                        
                    });
                }

                screen.ChildScreens = childScreens.ToArray();
            }
            else if (screenId == "SCREEN_MYSQL_SERVER_ID")
            {
                // This Application key is what a child screen's parent carries.
                // SCREEN_MYSQL_DATABASES_ID, for example, matches no branch here, so it is
                // resolved by MySqlScreenFactory because its parent's Application is APP_MYSQL.
                // The key must match the string in the delegation block at the end.
                screen.Application = "APP_MYSQL";
                screen.Title = "MySql";
                screen.Image = "mysql";     

                // IsSqlProg opens the databases list directly. Otherwise the MySql home screen
                // comes next.
                if (Application.IsSqlProg())
                {
                    screen.ChildScreen = "SCREEN_MYSQL_DATABASES_ID";
                }
                else
                {
                    screen.ChildScreen = "SCREEN_MYSQL_HOME_ID";
                }
          
                // The server screens share this shape: MetroAdapter rows with ListAdapter as the
                // alternate, disclosure on, an add/edit/delete/refresh/home/expand button set, and
                // a product-specific controller and detail fragment. They differ mainly in their
                // keys, child screens and button order.
                screen.DataController = typeof(MySqlServerDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.AlternateRowView = typeof(ListAdapter);
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_ExpandCollapse
                };
                screen.DetailFragment = typeof(MySqlDetailFragment);
            }
            else if (screenId == "SCREEN_SQLSERVER")
            {
                // Keyed APP_SQLSERVER for the delegation at the end.
                screen.Application = "APP_SQLSERVER";
                screen.Title = "Sql Server";
                // Same choice as MySql: IsSqlProg leads to the databases list, otherwise to the
                // SQL Server home screen.
                if (Application.IsSqlProg())
                {
                    screen.ChildScreen = "SCREEN_SQLSERVER_DATABASES";
                }
                else
                {
                    screen.ChildScreen = "SCREEN_SQLSERVER_HOME";
                }
                screen.DataController = typeof(SqlServerDataController);
                screen.RowView = typeof(MetroAdapter);                
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                screen.Image = "sqlserver";
                screen.DetailFragment = typeof(SqlServerDetailFragment);
                screen.AlternateRowView = typeof(ListAdapter);
            }
            else if (screenId == "SCREEN_ORACLE_SERVER")
            {
                screen.Application = "APP_ORACLE";
                screen.Title = "Oracle";
                // Unlike MySql, SQL Server, PostgreSQL and Access, Oracle's child screen does not
                // depend on IsSqlProg.
                screen.ChildScreen = "SCREEN_ORACLE_USERS";
                screen.DataController = typeof(OracleDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                screen.Image = "oracle";
                screen.DetailFragment = typeof(OracleDetailFragment);
                screen.AlternateRowView = typeof(ListAdapter);
            }
            else if (screenId == "SCREEN_POSTGRESQL_SERVER")
            {
                screen.Application = "APP_POSTGRESQL";
                screen.Title = "PostgreSQL";
                // IsSqlProg again chooses between the databases list and the PostgreSQL home
                // screen.
                if (Application.IsSqlProg())
                {
                    screen.ChildScreen = "SCREEN_POSTGRESQL_DATABASES";
                }
                else
                {
                    screen.ChildScreen = "SCREEN_POSTGRESQL_HOME";
                }
                screen.DataController = typeof(PostgreSqlServerDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton, 
                    MP_Button.MP_ExpandCollapse
                };
                screen.Image = "postgresql";
                screen.DetailFragment = typeof(PostgreSqlDetailFragment);
                screen.AlternateRowView = typeof(ListAdapter);
            }
            else if (screenId == "SCREEN_DB2_SERVER")
            {
                screen.Application = "APP_DB2";
                screen.Title = "DB2";
                // DB2 always goes to this one fixed child ID. Like Oracle, it does not check
                // IsSqlProg.
                screen.ChildScreen = "SCREEN_DB2_SCREEN_DB2_SCHEMA";
                screen.DataController = typeof(DB2ServerDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_ExpandCollapse
                };
                screen.Image = "db2";
                screen.DetailFragment = typeof(DB2DetailFragment);
                screen.AlternateRowView = typeof(ListAdapter);
            }
            else if (screenId == "SCREEN_ACCESS_SERVER")
            {
                screen.Application = "APP_ACCESS"; 
                screen.Title = "Access";
                screen.Image = "access";
                // Here IsSqlProg leads straight to the table screen instead of a databases list.
                if (Application.IsSqlProg())
                {
                    screen.ChildScreen = "SCREEN_ACCESS_TABLE";
                }
                else
                {
                    screen.ChildScreen = "SCREEN_ACCESS_HOME";
                }
                screen.DataController = typeof(AccessDataController);
                screen.RowView = typeof(MetroAdapter);         
                screen.AlternateRowView = typeof(ListAdapter);
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {                    
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_ExpandCollapse
                };
                screen.DetailFragment = typeof(AccessDetailFragment);
            }
            else if (screenId == "SCREEN_TFS_SERVER")
            {
                // TFS and Windows are offered from Home only when IsWindowsProg is true, but they
                // can still be built here for any caller that asks for them.
                screen.Application = "APP_TFS";
                screen.Title = "TFS"; 
                screen.Image = "tfs";
                screen.ChildScreen = "SCREEN_TFS_COLLECTION_ID";
                screen.DataController = typeof(TFSDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.AlternateRowView = typeof(ListAdapter);
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_ExpandCollapse
                };
                screen.DetailFragment = typeof(TFSDetailFragment);
            }
            else if (screenId == "SCREEN_WINOWS_SERVER")
            {
                screen.Application = "APP_WINDOWS";
                screen.Title = "Windows";
                screen.Image = "windows";                
                // Its child ID is passed to WindowsScreenFactory through the APP_WINDOWS key
                // below.
                screen.ChildScreen = "SCREEN_WIN_HOME_ID";
                screen.DataController = typeof(WindowsDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.AlternateRowView = typeof(ListAdapter);
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_ExpandCollapse
                };
                screen.DetailFragment = typeof(WindowsDetailFragment);
            }

            else if (screenId == "SCREEN_INQUERY_GENERAL")
            {
                // The filter and sort screens set no Application or Disclosure here. Unlike the
                // server screens, they add a search button.
                screen.Title = "Filters";
                screen.Image = "filtermetro";
                screen.DataController = typeof(FilterDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.AlternateRowView = typeof(ListAdapter);
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_ExpandCollapse,
                    MP_Button.MP_SearchButton
                };
                screen.DetailFragment = typeof(FilterDetailFragment);
            }

            else if (screenId == "SCREEN_SORT_GENERAL")
            {
                // Mirrors the filter screen. Only the title, image, controller and detail fragment
                // differ.
                screen.Title = "Sorts";
                screen.Image = "sortmetro";
                screen.DataController = typeof(SortDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.AlternateRowView = typeof(ListAdapter);
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_AddButton,
                    MP_Button.MP_EditButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_ExpandCollapse,
                    MP_Button.MP_SearchButton
                };
                screen.DetailFragment = typeof(SortDetailFragment);
            }

            else if (screenId == "SCREEN_QUERY_RESULT")
            {
                screen.Title = "Result";
                screen.DataController = typeof(QueryResultDataController);
                // The result screen lists rows with ListAdapter only and defines no alternate row
                // view or detail fragment.
                screen.RowView = typeof(ListAdapter);
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_MailButton,
                    MP_Button.MP_HomeButton, 
                    MP_Button.MP_DetailButton
                };
                // The Application is copied from the parent screen, so this ID needs a parent with
                // a Screen. The copy keeps the result tied to the same back end for any deeper
                // lookups.
                screen.Application = parent.Screen.Application;
            }

            else if (screenId == "SCREEN_FILE_BROWSER")
            {
                // The file browser accepts a null parent or a parent without a Screen. In either
                // case Application stays unset.
                if(parent != null)
                {
                    screen.Application = parent.Screen?.Application;
                }
                screen.Title = "File Browser";
                screen.DataController = typeof(FileBrowserDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.AlternateRowView = typeof(ListAdapter);
                screen.Buttons = new MP_Button[]
                {
                    MP_Button.MP_HomeButton,
                    MP_Button.MP_AddButton,
                    MP_Button.MP_DeleteButton,
                    MP_Button.MP_RefreshButton,
                    MP_Button.MP_ExpandCollapse
                };
                screen.Disclosure = true;
                // Sets MainFragment rather than DetailFragment, so the browser supplies its own
                // fragment type.
                screen.MainFragment = typeof(FileBrowserFragment);                
            }

            else if (screenId == "SCREEN_STORE")
            {
                // The store screens take their titles from string resources, so these follow the
                // device language, while the other titles are fixed literals.
                screen.Title = ResourceManager.GetString(Resource.String.purchases);
                screen.DataController = typeof(MetroDataController);
                screen.RowView = typeof(MetroAdapter);
                screen.ContentIsMenu = true;
                screen.Disclosure = true;
                screen.Buttons = new MP_Button[]
                {
                        MP_Button.MP_HomeButton
                };
                // The three store entries share StoreDataController and StoreAdapter and differ
                // only in their titles.
                screen.ChildScreens = new string[] {
                        "SCREEN_STORE_PRODUCTS",
                        "SCREEN_STORE_YEARLY",
                        "SCREEN_STORE_QTLY"
                };
            }

            else if (screenId == "SCREEN_STORE_PRODUCTS")
            {
                screen.Title = ResourceManager.GetString(Resource.String.products);
                screen.DataController = typeof(StoreDataController);
                screen.RowView = typeof(StoreAdapter);
                screen.Buttons = new MP_Button[]
                {
                        MP_Button.MP_HomeButton,
                        MP_Button.MP_RefreshButton
                };
                screen.Image = "packages";
            }

            else if (screenId == "SCREEN_STORE_YEARLY")
            {
                screen.Title = ResourceManager.GetString(Resource.String.yearlySubscription);
                screen.DataController = typeof(StoreDataController);
                screen.RowView = typeof(StoreAdapter);
                screen.Buttons = new MP_Button[]
                {
                        MP_Button.MP_HomeButton,
                        MP_Button.MP_RefreshButton
                };
                screen.Image = "packages";
            }

            else if (screenId == "SCREEN_STORE_QTLY")
            {
                screen.Title = ResourceManager.GetString(Resource.String.quarterlySubscription);
                screen.DataController = typeof(StoreDataController);
                screen.RowView = typeof(StoreAdapter);
                screen.Buttons = new MP_Button[]
                {
                        MP_Button.MP_HomeButton,
                        MP_Button.MP_RefreshButton
                };
                screen.Image = "packages";
            }

            else if (screenId == "SCREEN_REMOTE_FILE_BROWSER")
            {
                // This replaces the whole object, so the ID set at the top is kept only if
                // BridgeScreenFactory sets it again.
                screen = BridgeScreenFactory.GetScreen(screenId, parent);
            }

            else if (parent != null)
            {
                // This point is reached only when no ID above matched. If the parent's Application
                // matches none of these keys, the bare screen with just its ID is returned.
                if (parent.Screen.Application == "APP_MYSQL")
                {
                    screen = MySqlScreenFactory.GetScreen(screenId, parent);
                }
                else if (parent.Screen.Application == "APP_SQLSERVER")
                {
                    screen = SqlServerScreenFactory.GetScreen(screenId, parent);
                }
                else if (parent.Screen.Application == "APP_ORACLE")
                {
                    screen = OracleScreenFactory.GetScreen(screenId, parent);
                }
                else if (parent.Screen.Application == "APP_POSTGRESQL")
                {
                    screen = PostgreSqlScreenFactory.GetScreen(screenId, parent);
                }
                else if (parent.Screen.Application == "APP_DB2")
                {
                    screen = DB2ScreenFactory.GetScreen(screenId, parent);
                }                
                else if (parent.Screen.Application == "APP_ACCESS")
                {
                    screen = AccessScreenFactory.GetScreen(screenId, parent);
                }                
                else if (parent.Screen.Application == "APP_TFS")
                {
                    screen = TFSScreenFactory.GetScreen(screenId, parent);
                }
                else if (parent.Screen.Application == "APP_WINDOWS")
                {
                    screen = WindowsScreenFactory.GetScreen(screenId, parent);
                }
            }
            // Returns either the screen built above or the one produced by the delegated factory.
            return screen;
        }
    }
}
