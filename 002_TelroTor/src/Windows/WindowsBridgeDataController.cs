/*
 * Turns the actions on a set of Windows management screens into remote bridge requests and reports
 * their results. Each action reads values from the selected rows with GetColumnValueInScreen and
 * builds a positional parameter list. It then names a remote type and method in a BridgeRequest,
 * attaches a response handler and calls BridgeCaller.Invoke. Handlers act only when the response
 * reports success; they show a message and refresh either this grid or the parent screen's grid.
 * The remote operation is chosen by Fragment.Screen.ID, by the detail fragment's type, or by
 * mapping a button to an action word. The only state, calendarDate, is set by the date picker and
 * read when event log parameters are built.
 */
using System.Linq.Expressions;
using TelroTor.Bridge;
using TelroTor.Controllers;
using System;
using TelroTor.Instruments;
using TelroTor.Model;
using System.Collections.Generic;
using TelroTor.Fragments;

namespace TelroTor.Windows
{
    /// <summary>
    /// One controller serves several screens (users, group membership, computers, hypervisor and
    /// ESX machines, services, IIS sites and application pools, event log), so most public methods
    /// branch on the current screen or button.
    /// </summary>
    public class WindowsBridgeDataController : TableDataController
    {
        /// <summary>
        /// The date used for event log queries. It stays null until calendarTouched or GetDate
        /// first runs, and both then default it to the current time minus one day: opened at 10:00,
        /// it holds 10:00 on the previous day.
        /// </summary>
        DateTime? calendarDate;

        /// <summary>
        /// Asks the user to confirm before anything is sent; ChangeApplicationPoolStatus runs only
        /// from the OK delegate.
        /// </summary>
        public void showApplicationPoolAction(MP_Button button)
        {
            if (!isRowSelected())
                return;

            // The prompt uses the pool's own action word, so Restart reads "Recycle the
            // Application Pool?". For Pause or Suspend the mapper returns null, which string
            // concatenation treats as empty, giving " the Application Pool?".
            MessageHelper.ConfirmMessage(Fragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), GetApplicationPoolAction(button) + " the Application Pool?", ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel),
                                         delegate
            {
                ChangeApplicationPoolStatus(button);
            });
        }

        /// <summary>
        /// One confirmation serves three screens. The prompt always uses GetServiceAction's words,
        /// even where the request sent later uses different state names.
        /// </summary>
        public void showComputerAction(MP_Button button)
        {
            if (!isRowSelected())
                return;

            MessageHelper.ConfirmMessage(Fragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), GetServiceAction(button) + " the Computer?", ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel),
                                         delegate
            {
                // The three checks are separate ifs on distinct IDs, so at most one change runs.
                // On any other screen, OK closes the dialog and nothing is sent.
                if (Fragment.Screen.ID == "SCREEN_WIN_ACTIVE_DIRECTORY_COMPUTER_ID")
                    ChangeComputerState(button);

                if (Fragment.Screen.ID == "SCREEN_WIN_HYPERVISOR_ID")
                    ChangeHyperVisorState(button);

                if (Fragment.Screen.ID == "SCREEN_WIN_ESX_ID")
                    ChangeESXState(button);
            });
        }

        /// <summary>
        /// Asks the user to confirm, then runs ChangeSiteStatus with the same button.
        /// </summary>
        public void showSiteAction(MP_Button button)
        {
            if (!isRowSelected())
                return;

            MessageHelper.ConfirmMessage(Fragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), GetServiceAction(button) + " the Site?", ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel),
                                        delegate
                                        {
                                            ChangeSiteStatus(button);
                                        });
        }

        /// <summary>
        /// Builds the positional arguments for the event log query: first the screen title, then
        /// the date text from GetDate. Calling it fills calendarDate if it is still null.
        /// </summary>
        public List<object> eventlogParameters()
        {
            return new List<object>
            {
                Fragment.Screen.Title,
                GetDate()
            };
        }

        /// <summary>
        /// Asks the user to confirm, then runs ChangeServiceStatus with the same button.
        /// </summary>
        public void showServiceAction(MP_Button button)
        {
            if (!isRowSelected())
                return;

            MessageHelper.ConfirmMessage(Fragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), GetServiceAction(button) + " the Service?", ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel),
                                         delegate
            {
                ChangeServiceStatus(button);
            });
        }

        /// <summary>
        /// Starts an asynchronous removal that depends on the screen and returns false in every
        /// case. The grid is cleared and refreshed later, inside the response handler of RemoveUser
        /// or RemoveGroup.
        /// </summary>
        public override bool deleteRow()
        {
            // On the user list this deletes the user; on the member-of list it takes the user out
            // of the selected group. Any other screen does nothing.
            if (Fragment.Screen.ID == "SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID")
                RemoveUser();

            if (Fragment.Screen.ID == "SCREEN_WIN_USER_MEMBEROF_ID")
                RemoveGroup();

            return false;
        }

        /// <summary>
        /// On the user list a blank WindowsUser opens in the detail view. On the member-of list the
        /// group picker opens as the next screen.
        /// </summary>
        public override void addRow()
        {
            if (Fragment.Screen.ID == "SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID")
            {
                GridFragment.ShowDetail(new WindowsUser());
            }

            if (Fragment.Screen.ID == "SCREEN_WIN_USER_MEMBEROF_ID")
            {
                // ChildScreen must be set before ShowNextScreen, because it names the screen that
                // opens.
                Fragment.Screen.ChildScreen = "SCREEN_WIN_USER_GROUP_SELECTION_ID";
                Fragment.ShowNextScreen(true);
            }
        }

        /// <summary>
        /// Picks the save path from the detail fragment's runtime type. Both paths send a request
        /// and return false at once, so the save finishes in their response handlers.
        /// </summary>
        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            if (detailFragment is WindowsUserDetailFragment)
                return saveUser(data, detailFragment);

            if (detailFragment is WindowsNewPasswordFragment)
                return savePassword(data, detailFragment);

            // Any other detail fragment saves nothing.
            return false;
        }

        /// <summary>
        /// Sends logon name, first name, last name and password in that order, and the remote
        /// CreateUser method reads them by position.
        /// </summary>
        bool saveUser(object data, DetailFragment detailFragment)
        {
            WindowsUser user = data as WindowsUser;

            var parameters = new List<object>();
            parameters.Add(user.LogonName);
            parameters.Add(user.FirstName);
            parameters.Add(user.LastName);
            // The password is encrypted with the application token before it is put in the
            // request, so the plain value is never added to the list.
            parameters.Add(Encryption.Encrypt(user.Password, BridgeCaller.AppToken));

            // Runs when the bridge answers. A null response, a null SingleResponse or Success
            // other than true is ignored, with no message shown.
            Action<BridgeResponse> SaveResponse = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.userCreatedSuccessfully), false);
                    // Passes the index of the last row, or -1 when the grid is empty. With 5 rows
                    // this passes 4; with 0 rows it passes -1.
                    detailFragment.AfterSave(Rows.Count == 0 ? -1 : Rows.Count - 1);
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows", "CreateUser", parameters);

            // The handler is attached before Invoke, so the call already carries it when it is
            // sent. The same order is used for every request in this class.
            bridgeRequest.SetResponseHandler(Fragment, SaveResponse);

            BridgeCaller.Invoke(bridgeRequest);

            return false;
        }



        /// <summary>
        /// Changes the password of the user selected on the user list. The new value comes from the
        /// NewPassword filled in by WindowsNewPasswordFragment.
        /// </summary>
        bool savePassword(object data, DetailFragment detailFragment)
        {
            NewPassword newPassword = data as NewPassword;

            // The user's DN is read from the user list screen through Fragment.Parent, not from
            // this fragment's own rows.
            var DN = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "DN", Fragment.Parent) as string;

            var encryptedPassword = Encryption.Encrypt(newPassword.Password, BridgeCaller.AppToken);

            var parameters = new List<object>
            {
                DN,
                encryptedPassword
            };

            // On success the password fragment is dismissed. On failure it stays open and keeps
            // what was entered.
            Action<BridgeResponse> SaveResponse = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.passwordChangedSuccessfully), false);

                    detailFragment.Dismiss();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows", "ChangeUserPassword", parameters);

            bridgeRequest.SetResponseHandler(Fragment, SaveResponse);

            BridgeCaller.Invoke(bridgeRequest);

            return false;
        }

        /// <summary>
        /// Adds the user chosen on the user list to the group chosen on the group picker. Both DNs
        /// are read through Fragment.Parent.
        /// </summary>
        public void saveGroup()
        {
            var DN = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "DN", Fragment.Parent) as string;
            var groupDN = GetColumnValueInScreen("SCREEN_WIN_USER_GROUP_SELECTION_ID", "DN", Fragment.Parent) as string;

            // Sends the same remote method as RemoveGroup. The only difference is the third
            // argument, "No" here and "Yes" there.
            var parameters = new List<object>
            {
                DN,
                groupDN,
                "No"
            };

            Action<BridgeResponse> SaveResponse = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    // The grid refreshed is the parent screen's, not the picker's, so the
                    // member-of list shows the new group.
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.userAddedToGroup), false);
                    (Fragment.Parent.DataController.Fragment as GridFragment).RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows", "AddRemoveUserToGroup", parameters);

            bridgeRequest.SetResponseHandler(Fragment, SaveResponse);

            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Opens the new-password form over the grid. CallingFragment and LoadData are set before
        /// the push, so the form has its model and its caller when it appears.
        /// </summary>
        public void setUserPassword()
        {
            var fragment = new WindowsNewPasswordFragment();
            fragment.CallingFragment = GridFragment;
            fragment.LoadData(new NewPassword());

            GridFragment.MainActivity.PushFragment(fragment, GridFragment, true);
        }

        /// <summary>
        /// Looks up the IsLocked value and name of the selected user, then asks before unlocking.
        /// </summary>
        public void showUnlockUser()
        {
            string isLocked = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "IsLocked", Fragment.Parent) as string;
            string name = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "Name", Fragment.Parent) as string;
            string message = "Unlock";

            // Only the exact text "No" counts as already unlocked. Any other value, including
            // null, goes on to the confirmation.
            if (isLocked == "No")
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.UserIsAlreadyUnlocked), false);
                return;
            }

            // The dialog title is the fixed word "Unlock", not a resource string. The confirm
            // delegate is UnlockUser.
            MessageHelper.ConfirmMessage(Fragment.MainActivity, message, "User " + name + "?", ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel), UnlockUser);
        }

        /// <summary>
        /// The prompt offers the opposite of the current state: IsActive "Yes" gives "Disable";
        /// anything else, including null, gives "Enable".
        /// </summary>
        public void showEanbleDisableUser()
        {
            string isActive = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "IsActive", Fragment.Parent) as string;
            string name = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "Name", Fragment.Parent) as string;
            string message = "Enable";

            if (isActive == "Yes")
                message = "Disable";

            // ChangeUserState reads IsActive again when OK is pressed instead of taking the
            // prompt's choice.
            MessageHelper.ConfirmMessage(Fragment.MainActivity, message, "User " + name + "?", ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel), ChangeUserState);
        }

        /// <summary>
        /// Opens a date picker on the stored date. Picking a date stores it in calendarDate and
        /// refreshes the grid, so GetDate returns the new value from then on.
        /// </summary>
        public override void calendarTouched()
        {
            var dateSelectionHandler = new Action<DateTime>(delegate (DateTime date)
            {
                calendarDate = date;
                GridFragment.RefreshView();
            });

            // Same one-day-back default as GetDate, so the picker opens on the date queries would
            // use anyway.
            if (calendarDate == null)
                calendarDate = DateTime.Now.AddDays(-1);

            var dateTimePickerFragment = new DatePickerFragment(Fragment.MainActivity, calendarDate.Value, dateSelectionHandler);
            Fragment.MainActivity.PushFragment(dateTimePickerFragment, Fragment, true);
        }

        /// <summary>
        /// Sends the selected user's DN with the flipped active flag. The request carries the
        /// target state, not the current one.
        /// </summary>
        void ChangeUserState()
        {
            string isActive = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "IsActive", Fragment.Parent) as string;
            string DN = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "DN", Fragment.Parent) as string;

            // "Yes" becomes "No"; any other value becomes "Yes". This matches the Enable/Disable
            // choice made in showEanbleDisableUser.
            if (isActive == "Yes")
                isActive = "No";
            else
                isActive = "Yes";

            var parameters = new List<object>
            {
                DN,
                isActive
            };

            // Refreshes the parent screen's grid, whose IsActive column then shows the new state.
            Action<BridgeResponse> responseHandler = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.userStateChanged), false);
                    (Fragment.Parent.DataController.Fragment as GridFragment).RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows", "ChangeUserState", parameters);

            bridgeRequest.SetResponseHandler(Fragment, responseHandler);

            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Unlocks the user whose DN is on the user list. It runs only from the confirmation in
        /// showUnlockUser.
        /// </summary>
        void UnlockUser()
        {
            string DN = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "DN", Fragment.Parent) as string;

            var parameters = new List<object>
            {
                DN
            };

            Action<BridgeResponse> responseHandler = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.userUnlocked), false);
                    (Fragment.Parent.DataController.Fragment as GridFragment).RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows", "UnlockUser", parameters);

            bridgeRequest.SetResponseHandler(Fragment, responseHandler);

            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Sends the machine name with a target state word, not with the button's action verb used
        /// in the prompt.
        /// </summary>
        void ChangeHyperVisorState(MP_Button button)
        {
            string action = null;

            // Stop becomes "ShutDown", Restart "Reboot", Pause "Paused", Suspend "Suspended" and
            // Start "Enabled". Any other button leaves action null, and null is still sent.
            switch (button)
            {
                case MP_Button.MP_StopButton:
                    action = "ShutDown";
                    break;
                case MP_Button.MP_RestartButton:
                    action = "Reboot";
                    break;
                case MP_Button.MP_PauseButton:
                    action = "Paused";
                    break;
                case MP_Button.MP_SuspendButton:
                    action = "Suspended";
                    break;
                case MP_Button.MP_StartButton:
                    action = "Enabled";
                    break;
            }

            var parameters = new List<object>();
            parameters.Add(GetColumnValueInScreen("SCREEN_WIN_HYPERVISOR_ID", "Name", Fragment.Parent));
            parameters.Add(action);

            Action<BridgeResponse> stateResponse = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.machineStateChanged), false);
                    GridFragment.RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.HyperVisor, BrideDex.Bridge.Windows", "ChangeVirtualMachineState", parameters);

            bridgeRequest.SetResponseHandler(Fragment, stateResponse);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Sends the machine's Path column, where the other machine actions send Name.
        /// </summary>
        void ChangeESXState(MP_Button button)
        {
            string action = null;

            // Stop becomes "Disabled", Start "Enabled" and Suspend "Suspended". Pause and Restart
            // have no case here, so they send a null action.
            switch (button)
            {
                case MP_Button.MP_StopButton:
                    action = "Disabled";
                    break;
                case MP_Button.MP_StartButton:
                    action = "Enabled";
                    break;
                case MP_Button.MP_SuspendButton:
                    action = "Suspended";
                    break;
            }

            var parameters = new List<object>();
            parameters.Add(GetColumnValueInScreen("SCREEN_WIN_ESX_ID", "Path", Fragment.Parent));
            parameters.Add(action);

            Action<BridgeResponse> stateResponse = delegate (BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.machineStateChanged), false);
                    GridFragment.RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.VmxHost, BrideDex.Bridge.Windows", "ChangeGuestState", parameters);

            bridgeRequest.SetResponseHandler(Fragment, stateResponse);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Sends the selected service's name with the verb from GetServiceAction, the same word the
        /// confirmation prompt showed.
        /// </summary>
        void ChangeServiceStatus(MP_Button button)
        {
            var action = GetServiceAction(button);

            var parameters = new List<object>();
            parameters.Add(GetColumnValueInScreen("SCREEN_WIN_SERVICE_ID", "Name", Fragment.Parent));
            parameters.Add(action);

            Action<BridgeResponse> stateResponse = delegate (BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.operationCompletedSuccessfully), false);
                    GridFragment.RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.Services, BrideDex.Bridge.Windows", "ChangeServiceStatus", parameters);

            bridgeRequest.SetResponseHandler(Fragment, stateResponse);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Sends the computer name with the verb from GetServiceAction. Only the Active Directory
        /// computer screen reaches this method.
        /// </summary>
        void ChangeComputerState(MP_Button button)
        {
            var action = GetServiceAction(button);

            var parameters = new List<object>();
            parameters.Add(GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_COMPUTER_ID", "Name", Fragment.Parent));
            parameters.Add(action);

            Action<BridgeResponse> stateResponse = delegate (BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.machineStateChanged), false);
                    GridFragment.RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.Computer, BrideDex.Bridge.Windows", "ChangeMachineState", parameters);

            bridgeRequest.SetResponseHandler(Fragment, stateResponse);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Sends the IIS site name with the verb from GetServiceAction to the remote ChangeStatus
        /// method.
        /// </summary>
        void ChangeSiteStatus(MP_Button button)
        {
            var action = GetServiceAction(button);

            var parameters = new List<object>();
            parameters.Add(GetColumnValueInScreen("SCREEN_WIN_IIS_SITE_ID", "Name", Fragment.Parent));
            parameters.Add(action);

            Action<BridgeResponse> stateResponse = delegate (BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.operationCompletedSuccessfully), false);
                    GridFragment.RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.Sites, BrideDex.Bridge.Windows", "ChangeStatus", parameters);

            bridgeRequest.SetResponseHandler(Fragment, stateResponse);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Sends the application pool name with the verb from GetApplicationPoolAction, so Restart
        /// is sent as "Recycle".
        /// </summary>
        void ChangeApplicationPoolStatus(MP_Button button)
        {
            var action = GetApplicationPoolAction(button);

            var parameters = new List<object>();
            parameters.Add(GetColumnValueInScreen("SCREEN_WIN_IIS_APPLICATION_POOL_ID", "Name", Fragment.Parent));
            parameters.Add(action);

            Action<BridgeResponse> stateResponse = delegate (BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.operationCompletedSuccessfully), false);
                    GridFragment.RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.ApplicationPools, BrideDex.Bridge.Windows", "ChangeStatus", parameters);

            bridgeRequest.SetResponseHandler(Fragment, stateResponse);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Maps a button to the verb that application pools accept. It covers only Start, Stop and
        /// Restart.
        /// </summary>
        string GetApplicationPoolAction(MP_Button button)
        {
            switch (button)
            {
                case MP_Button.MP_StartButton:
                    return "Start";
                case MP_Button.MP_StopButton:
                    return "Stop";
                case MP_Button.MP_RestartButton:
                    return "Recycle";
            }
            // Pause, Suspend and any other button return null.
            return null;
        }

        /// <summary>
        /// Maps a button to the verb used by the confirmation prompts and by the service, computer
        /// and site requests.
        /// </summary>
        string GetServiceAction(MP_Button button)
        {
            switch (button)
            {
                case MP_Button.MP_StartButton:
                    return "Start";
                case MP_Button.MP_StopButton:
                    return "Stop";
                case MP_Button.MP_PauseButton:
                    return "Pause";
                case MP_Button.MP_RestartButton:
                    return "Restart";
                case MP_Button.MP_SuspendButton:
                    return "Suspend";
            }
            // Any button outside these five returns null.
            return null;
        }

        /// <summary>
        /// Provides the query date for eventlogParameters and fills calendarDate on first use.
        /// </summary>
        string GetDate()
        {

            if (calendarDate == null)
                calendarDate = DateTime.Now.AddDays(-1);

            // Sent as text in a fixed format, e.g. 2 March 2024 at 14:05 becomes "2024/03/02
            // 14:05". Seconds are dropped.
            return calendarDate.Value.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Removes the user whose DN is on the user list, using the same parent lookup as the other
        /// user actions.
        /// </summary>
        void RemoveUser()
        {
            string DN = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "DN", Fragment.Parent) as string;

            var parameters = new List<object>
            {
                DN
            };

            Action<BridgeResponse> responseHandler = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.userRemovedSuccessfully), false);
                    // The removed row no longer exists, so the selection is cleared to -1 before
                    // the refresh.
                    GridFragment.SelectedRow = -1;
                    GridFragment.RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows", "RemoveUser", parameters);

            bridgeRequest.SetResponseHandler(Fragment, responseHandler);

            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Takes the user out of the group selected on the member-of list. Both DNs are looked up
        /// through Fragment.Parent.
        /// </summary>
        void RemoveGroup()
        {
            string DN = GetColumnValueInScreen("SCREEN_WIN_ACTIVE_DIRECTORY_USER_ID", "DN", Fragment.Parent) as string;
            string groupDN = GetColumnValueInScreen("SCREEN_WIN_USER_MEMBEROF_ID", "DN", Fragment.Parent) as string;

            // "Yes" as the third argument is what sets this call apart from saveGroup's "No" call
            // to the same remote method.
            var parameters = new List<object>
            {
                DN,
                groupDN,
                "Yes"
            };

            Action<BridgeResponse> responseHandler = delegate(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.userRemovedFromGroup), false);
                    // Clears the selection, because the group row will be gone after the refresh.
                    GridFragment.SelectedRow = -1;
                    GridFragment.RefreshView();
                }
            };

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.Windows.ActiveDirectory, BrideDex.Bridge.Windows", "AddRemoveUserToGroup", parameters);

            bridgeRequest.SetResponseHandler(Fragment, responseHandler);

            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
