/*
 * Builds the configuration for one screen of a Windows management menu tree, chosen by its string
 * id. GetScreen starts every result with the id and an empty BridgeParameters, then fills it from
 * the single if-branch whose id matches. Menu screens list further screen ids in ChildScreens.
 * List screens pair WindowsBridgeDataController with a bridge type and method name, row views,
 * buttons and KeyFields. Action entries carry only a Title, a SelectMethod and usually an Image.
 * The tree starts at SCREEN_WIN_HOME_ID, and every child id named in a ChildScreens or ChildScreen
 * here has its own branch below.
 */
using TelroTor.Adapters;
using TelroTor.Controllers;
using TelroTor.Instruments;
using TelroTor.Model;
using System.Collections.Generic;

namespace TelroTor.Windows
{
	public static class WindowsScreenFactory
	{
		/// <summary>
		/// Matching uses string ==, so it is exact and case-sensitive. An id with no branch, null
		/// included, falls through and returns a screen holding only that ID and the empty
		/// parameter list, with every other property as WindowsBridgeScreenData creates it. Each
		/// call builds a new object, so changing a returned screen does not affect the result of
		/// another call.
		/// </summary>
		public static WindowsBridgeScreenData GetScreen(string screenId, Parent parent)
		{
			var screenData = new WindowsBridgeScreenData();
			screenData.ID = screenId;
			// BridgeParameters is created before any branch runs. Branches such as Applications
			// and MemberOf can therefore Add to it directly, and screens without parameters still
			// get an empty dictionary rather than none.
			screenData.BridgeParameters = new OrderedDictionary<string, string>();

			// Screens ##########################################################################
			if (screenId == "SCREEN_WIN_HOME_ID")
			{
				screenData.Title = "Management";
				// Menu screens pair MetroDataController with MetroAdapter and set ContentIsMenu
				// and Disclosure. The user-home screen further down is the one menu that uses
				// WindowsBridgeDataController instead.
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
				screenData.Disclosure = true;
				screenData.TitleField = "Name";
				screenData.Buttons = new MP_Button[] { MP_Button.MP_HomeButton };
				// Adding a child id here also needs a matching branch in this method; otherwise
				// GetScreen returns the nearly empty fall-through screen for it.
				screenData.ChildScreens = new string[]{ "SCREEN_WIN_SERVICE_ID",
                                                        "SCREEN_WIN_PROCESS_ID",
                                                        "SCREEN_WIN_EVENTLOG_ID",
                                                        "SCREEN_WIN_IIS_ID",
                                                        "SCREEN_WIN_ACTIVE_DIRECTORY_ID",
                                                        "SCREEN_WIN_HYPERVISOR_ID",
                                                        "SCREEN_WIN_ESX_ID" };

			} else if (screenId == "SCREEN_WIN_SERVICE_ID")
			{
				screenData.Title = "Services";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				// BridgeType is an assembly-qualified .NET type name, with the type before the
				// comma and the assembly after it; BridgeMethod names a method on that type. The
				// same type string is repeated across branches: EventLogs three times,
				// ActiveDirectory six times and Sites twice. Renaming the type or assembly means
				// editing each copy.
				screenData.BridgeType = "BrideDex.Bridge.Windows.Services, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetServices";
				
				// Every screen here whose buttons include Start, Stop, Pause, Restart or Suspend
				// also sets ToolbarMethod: services, application pools, sites, computers,
				// HyperVisor and ESX. Screens whose only extra buttons are Add and Delete, such as
				// Users, set none.
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_StartButton, MP_Button.MP_StopButton, MP_Button.MP_PauseButton, MP_Button.MP_RestartButton, MP_Button.MP_ExpandCollapse };
				// The Processes screen reuses this same "services" image.
				screenData.Image = "services";
				// KeyFields names the row property that captions an item on its tile and in its
				// row detail.
				screenData.KeyFields = new string[] {"Name"};
				screenData.ToolbarMethod = "showServiceAction";
				// In this method, each screen listing MP_ExpandCollapse also sets AlternateRowView
				// to MetroAdapter and a KeyFields entry, next to ListAdapter as RowView. The three
				// event-log screens have none of the three.
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			else if (screenId == "SCREEN_WIN_PROCESS_ID")
			{
				screenData.Title = "Processes";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.Processes, BrideDex.Bridge.Windows";
				// Processes differs from Services in its method name and in having no state
				// buttons, and so no ToolbarMethod.
				screenData.BridgeMethod = "GetAllProcesses";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "services";
				screenData.KeyFields = new string[] { "Name" };
				screenData.AlternateRowView = typeof(MetroAdapter);
			}
			else if (screenId == "SCREEN_WIN_EVENTLOG_ID")
			{
				screenData.Title = "EventLogs";
				// Second-level menu whose three children share one bridge type and method.
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
                screenData.Disclosure = true;

                screenData.Buttons = new MP_Button[]{ MP_Button.MP_HomeButton };
				screenData.Image = "eventlogs";
				screenData.ChildScreens = new string[] { "SCREEN_WIN_EVENTLOG_APPLICATION_ID", "SCREEN_WIN_EVENTLOG_SYSTEM_ID", "SCREEN_WIN_EVENTLOG_SECURITY_ID" };

			} 
			else if (screenId == "SCREEN_WIN_EVENTLOG_APPLICATION_ID")
			{
				screenData.Title = "Application";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.EventLogs, BrideDex.Bridge.Windows";
				// The three event-log screens are identical apart from Title: same type,
				// GetEventLogs, buttons and image. Their BridgeParameters stay empty and
				// DetermineBridgeParameters names "eventlogParameters" instead. Nothing set in
				// this method distinguishes the three except Title.
				screenData.BridgeMethod = "GetEventLogs";

				// Only the event-log screens carry MP_CalendarButton, and they lack
				// MP_ExpandCollapse.
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_CalendarButton };
				screenData.Image = "eventlogs";
                screenData.DetermineBridgeParameters = "eventlogParameters";
            }
            else if (screenId == "SCREEN_WIN_EVENTLOG_SYSTEM_ID")
			{
				screenData.Title = "System";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.EventLogs, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetEventLogs";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_CalendarButton };
				screenData.Image = "eventlogs";
                screenData.DetermineBridgeParameters = "eventlogParameters";
            }
			else if (screenId == "SCREEN_WIN_EVENTLOG_SECURITY_ID")
			{
				screenData.Title = "Security";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.EventLogs, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetEventLogs";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_CalendarButton };
				screenData.Image = "eventlogs";
                screenData.DetermineBridgeParameters = "eventlogParameters";
            } else if (screenId == "SCREEN_WIN_IIS_ID")
			{
				screenData.Title = "IIS";
				// IIS menu with two children: application pools and sites.
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
                screenData.Disclosure = true;
                

                screenData.Buttons = new MP_Button[] { MP_Button.MP_HomeButton };
				screenData.ChildScreens = new string[] { "SCREEN_WIN_IIS_APPLICATION_POOL_ID", "SCREEN_WIN_IIS_SITE_ID" };
				screenData.Image = "iis";

            } 
			else if (screenId == "SCREEN_WIN_IIS_APPLICATION_POOL_ID")
			{
				screenData.Title = "Application Pools";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.ApplicationPools, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetApplicationPools";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_StartButton, MP_Button.MP_StopButton, MP_Button.MP_RestartButton, MP_Button.MP_ExpandCollapse };
				screenData.ToolbarMethod = "showApplicationPoolAction";
				screenData.Image = "iisapplicationpool";
                screenData.KeyFields = new string[] { "Name" };
                screenData.AlternateRowView = typeof(MetroAdapter);

            } 
			else if (screenId == "SCREEN_WIN_IIS_SITE_ID")
			{
				screenData.Title = "Sites";
				// ChildScreen names the single screen reached from this list, unlike the
				// ChildScreens array on menus. Every screen here that sets either one also sets
				// Disclosure to true.
				screenData.ChildScreen = "SCREEN_WIN_SITE_APPLICATION_ID";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.Sites, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetSites";
                screenData.Disclosure = true;
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_StartButton, MP_Button.MP_StopButton, MP_Button.MP_RestartButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "iissite";
				screenData.ToolbarMethod = "showSiteAction";
                screenData.AlternateRowView = typeof(MetroAdapter);
                screenData.KeyFields = new string[] { "Name" };

            } 
			else if (screenId == "SCREEN_WIN_SITE_APPLICATION_ID")
			{
				screenData.Title = "Applications";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.Sites, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetApplications";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "iisapplications";
				// The value is the id of the Sites screen, not a site name; GetScreen does nothing
				// further with it. The key Name matches the KeyFields of that Sites screen.
				// BridgeParameters is fresh for each call, so this Add never meets an existing
				// key.
				screenData.BridgeParameters.Add("Name", "SCREEN_WIN_IIS_SITE_ID");
                screenData.AlternateRowView = typeof(MetroAdapter);
                // Application rows are captioned by Path rather than Name.
                screenData.KeyFields = new string[] { "Path" };


            }
            else if (screenId == "SCREEN_WIN_ACTIVE_DIRECTORY_ID")
			{
				screenData.Title = "Active Directory";
				// Active Directory menu with four list children.
				screenData.DataController = typeof(MetroDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
                screenData.Disclosure = true;

                screenData.Buttons = new MP_Button[] { MP_Button.MP_HomeButton };
				screenData.Image = "activedirectory";
				screenData.ChildScreens = new string[] { "SCREEN_WIN_ACTIVE_DIRECTORY_BUILTIN_ID", 
                                                        "SCREEN_WIN_ACTIVE_DIRECTORY_GROUP_ID", 
                                                        "SCREEN_WIN_ACTIVE_DIRECTORY_COMPUTER_ID", 
                                                        "SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID" };

			}
			else if (screenId == "SCREEN_WIN_ACTIVE_DIRECTORY_BUILTIN_ID")
			{
				screenData.Title = "BuiltIn";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetBuiltIn";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "adbuiltin";
				screenData.KeyFields = new string[] { "Name" };
                screenData.AlternateRowView = typeof(MetroAdapter);

            }
            else if (screenId == "SCREEN_WIN_ACTIVE_DIRECTORY_GROUP_ID")
			{
				screenData.Title = "Groups";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetGroups";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "groups";
				screenData.KeyFields = new string[] { "Name" };
                screenData.AlternateRowView = typeof(MetroAdapter);


            }
            else if (screenId == "SCREEN_WIN_ACTIVE_DIRECTORY_COMPUTER_ID")
			{
				screenData.Title = "Computer";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetComputers";

				// The Computer screen has Stop and Restart but no Start.
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_StopButton, MP_Button.MP_RestartButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "adcomputer";
				screenData.ToolbarMethod = "showComputerAction";
				screenData.KeyFields = new string[] { "Name" };
                screenData.AlternateRowView = typeof(MetroAdapter);


            }
            else if (screenId == "SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID")
			{
				screenData.Title = "Users";
				screenData.ChildScreen = "SCREEN_WIN_ACTIVE_DIRECTORY_USER_HOME_ID";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetUsers";
                screenData.Disclosure = true;

                // Users and MemberOf are the only screens here with Add and Delete buttons.
                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_AddButton, MP_Button.MP_DeleteButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "users";
				// This is the only screen here with a DetailFragment; WindowsUserDetailFragment
				// binds and checks first name, last name, logon name and password.
				screenData.DetailFragment = typeof(WindowsUserDetailFragment);
				screenData.KeyFields = new string[] { "Name" };
                screenData.AlternateRowView = typeof(MetroAdapter);


            }
            else if (screenId == "SCREEN_WIN_ACTIVE_DIRECTORY_USER_HOME_ID")
			{
				screenData.Title = "Active Directory";
				// Unlike the other menu screens, this one uses WindowsBridgeDataController, yet it
				// sets no BridgeType or BridgeMethod. It also reuses the title "Active Directory"
				// of the top directory menu.
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(MetroAdapter);
				screenData.ContentIsMenu = true;
                screenData.Disclosure = true;

                screenData.Buttons = new MP_Button[] { MP_Button.MP_HomeButton };
				screenData.TitleField = "Name";
				// Mixes one list screen with three ACTION_ ids. Each action branch below sets only
				// Title, SelectMethod and Image, with no data controller, row view or buttons.
				screenData.ChildScreens = new string[] { "SCREEN_WIN_USER_MEMBEROF_ID",
															   "ACTION_WIN_USER_SET_PASSWORD_ID",
															   "ACTION_WIN_USER_CHANGE_STATE_ID",
															   "ACTION_WIN_USER_UNLOCK_ID" };

			} else if (screenId == "SCREEN_WIN_USER_MEMBEROF_ID")
			{
				screenData.Title = "MemberOf";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetUserMemberof";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_AddButton, MP_Button.MP_DeleteButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "groups";
				// Key DN takes the Users screen id as its value, the same pattern the Applications
				// screen uses with the Sites id.
				screenData.BridgeParameters.Add("DN", "SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID");
				// Rows here are captioned by Group; Delete removes the user from the selected
				// row's group.
				screenData.KeyFields = new string[] { "Group" };
                screenData.AlternateRowView = typeof(MetroAdapter);

            } else if (screenId == "ACTION_WIN_USER_SET_PASSWORD_ID")
			{
				screenData.Title = "Set Password";
				screenData.SelectMethod = "setUserPassword";
				screenData.Image = "usersetpassword";

			} else if (screenId == "ACTION_WIN_USER_CHANGE_STATE_ID")
			{
				screenData.Title = "Enable/Disable";
				screenData.SelectMethod = "showEanbleDisableUser";
				screenData.Image = "userenabledisable";

			} else if (screenId == "ACTION_WIN_USER_UNLOCK_ID")
			{
				screenData.Title = "Unlock";
				screenData.SelectMethod = "showUnlockUser";
				screenData.Image = "userunlock";

            }
            else if (screenId == "SCREEN_WIN_USER_GROUP_SELECTION_ID")
			{
				screenData.Title = "Select Group";
				// Rows lead to the save-group action entry, which sets only a Title and
				// SelectMethod.
				screenData.ChildScreen = "ACTION_WIN_USER_SAVE_GROUP_ID";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetGroups";
                screenData.Disclosure = true;

                screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "groups";
				screenData.KeyFields = new string[] { "Name" };
                screenData.AlternateRowView = typeof(MetroAdapter);

            } else if (screenId == "ACTION_WIN_USER_SAVE_GROUP_ID")
			{
				screenData.Title = "Save Group";
				// Like the home menu, this entry sets no Image.
				screenData.SelectMethod = "saveGroup";

			} else if (screenId == "SCREEN_WIN_HYPERVISOR_ID")
			{
				screenData.Title = "HyperVisor";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.HyperVisor, BrideDex.Bridge.Windows";
				// HyperVisor and ESX call a method of the same name, GetVirtualMachines, on
				// different bridge types.
				screenData.BridgeMethod = "GetVirtualMachines";

				// HyperVisor has MP_PauseButton and ESX does not; both have MP_SuspendButton,
				// which no other screen here has.
				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_StopButton, MP_Button.MP_StartButton, MP_Button.MP_PauseButton, MP_Button.MP_SuspendButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "hypervisor";
				// showComputerAction is shared by the Computer, HyperVisor and ESX screens.
				screenData.ToolbarMethod = "showComputerAction";
				screenData.KeyFields = new string[] { "Name" };
                screenData.AlternateRowView = typeof(MetroAdapter);

            }
            else if (screenId == "SCREEN_WIN_ESX_ID")
			{
				screenData.Title = "ESX";
				screenData.DataController = typeof(WindowsBridgeDataController);
				screenData.RowView = typeof(ListAdapter);
				screenData.BridgeType = "BrideDex.Bridge.Windows.VmxHost, BrideDex.Bridge.Windows";
				screenData.BridgeMethod = "GetVirtualMachines";

				screenData.Buttons = new MP_Button[] { MP_Button.MP_SearchButton, MP_Button.MP_DetailButton, MP_Button.MP_MailButton, MP_Button.MP_HomeButton, MP_Button.MP_RefreshButton, MP_Button.MP_StopButton, MP_Button.MP_StartButton, MP_Button.MP_SuspendButton, MP_Button.MP_ExpandCollapse };
				screenData.Image = "esx";
				screenData.ToolbarMethod = "showComputerAction";
				// ESX rows are captioned by Guest, whereas Hyper-V rows are captioned by Name; the
				// shared handler finds ESX machines by Path and Hyper-V machines by Name.
				screenData.KeyFields = new string[] { "Guest" };
                screenData.AlternateRowView = typeof(MetroAdapter);


            }

            return screenData;
		}
	}
}
