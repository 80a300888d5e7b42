/*
 * Serves the TFS screens of a table-driven UI: it builds the argument lists that screens pass to
 * bridge calls, picks which child screen a tapped row opens, and turns toolbar buttons into remote
 * operations such as queueing or stopping builds, deleting workspaces, undoing or unlocking
 * pending changes and saving work items. Most values come from GetColumnValueInScreen, read from
 * ancestor screens such as the collection and project screens. Each remote operation builds a
 * parameter list, creates a BridgeRequest naming a type and method, attaches a local handler and
 * invokes it, so results are seen only in that handler.
 */
using System.Collections.Generic;
using System.Linq;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Controls;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.TFS
{
    public class TFSBridgeDataController : TableDataController
    {
        /// <summary>
        /// Lookup lists for the work item editor. Types, assigned-to users, areas and iterations
        /// are filled on the first request and then reused. States and reasons are replaced on
        /// every request because the request includes the edited item's type and state. A null
        /// field means no request has been made yet.
        /// </summary>
        private List<string> workitemTypes, assignedToUsers, areas, iterations, states, reasons;

        /// <summary>
        /// Returns [collection Id, server path]. When the parent is itself a source control row,
        /// the path is that row's ServerItem, which lets folders nest. Otherwise the path is the
        /// project root built from the project name. Example: a project named Alpha gives $/Alpha.
        /// </summary>
        public List<object> sourceControlParameters()
        {
            List<object> parameters = new List<object>();

            //CollectionId
            parameters.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));

            //ItemId
            string itemId = string.Empty;

            //If current screen is SCREEN_TFS_SOURCE_CONTROL_ID then ItemId is "ServerItem"
            if (Fragment.Parent.Screen.ID == "SCREEN_TFS_SOURCE_CONTROL_ID")
            {
                // The null-conditional turns a missing ServerItem value into a null path rather
                // than calling ToString on null.
                itemId = (Fragment.Parent.Data as Row).GetColumnValue("ServerItem", Fragment.Parent.DataController.Table.Columns)?.ToString();
            }
            //Else, It's the root folder so that we need to format it as "$/TFSOfflineProject" format.
            else
            {
                string rootProject = GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent) as string;
                // A null project name still yields $/ because string interpolation renders null as
                // empty.
                itemId = $"$/{rootProject}";
            }

            parameters.Add(itemId);

            return parameters;
        }

        /// <summary>
        /// Returns [collection Id, project name, path]. The path is the parent query row's Path
        /// when drilling into a query folder, and an empty string at the top level, so the list has
        /// three entries in both cases.
        /// </summary>
        public List<object> queryParameters()
        {
            List<object> parameters = new List<object>
            {
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //ProjectId
                GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent)
            };
            string itemId = string.Empty;

            //If current screen is SCREEN_TFS_QUERY_ID then ItemId is "Path"
            if (Fragment.Parent.Screen.ID == "SCREEN_TFS_QUERY_ID")
            {
                itemId = (Fragment.Parent.Data as Row).GetColumnValue("Path", Fragment.Parent.DataController.Table.Columns)?.ToString();
            }
            parameters.Add(itemId);

            return parameters;
        }

        public string queryChildScreen()
        {
            // Any Type that is not exactly Folder, including null, opens the execute-query screen.
            // Only folders fall through to the configured child, so the query tree can be browsed
            // further.
            if (GetColumnValueInScreen("SCREEN_TFS_QUERY_ID", "Type", Fragment.Parent) as string != "Folder")
                return "SCREEN_TFS_EXECUTE_QUERY_ID";
            return Fragment.Screen.ChildScreen;
        }

        /// <summary>
        /// Returns [collection Id, query Id]. The query Id is read from the query screen higher in
        /// the chain.
        /// </summary>
        public List<object> executeQueryParameters()
        {
            return new List<object>{
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //QueryId
                GetColumnValueInScreen("SCREEN_TFS_QUERY_ID", "Id", Fragment.Parent)
            };
        }

        /// <summary>
        /// Returns [collection Id, project name, build definition name]. queueBuild sends the same
        /// three values in the same order.
        /// </summary>
        public List<object> buildDetailParameters()
        {
            return new List<object>{
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //ProjectId
                GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent),
                //BuildId
                GetColumnValueInScreen("SCREEN_TFS_BUILD_ID", "Name", Fragment.Parent)
            };
        }

		/// <summary>
		/// Start acts only on the build definition screen and only while a row is selected.
		/// queueBuild is handed to the confirmation dialog as its callback, so no request is sent
		/// from here directly.
		/// </summary>
		public override void startTouched(ImageButton button)
		{
            if(!isRowSelected())
			{
                return;
			}

            if(Fragment.Screen.ID == "SCREEN_TFS_BUILD_ID")
			{
                MessageHelper.ConfirmMessage(Fragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), ResourceManager.GetString(Resource.String.queueTheBuild), ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel), queueBuild);
			}
		}

        /// <summary>
        /// Stop acts only on the build detail screen and only while a row is selected. stopBuild is
        /// passed to the confirmation dialog as its callback.
        /// </summary>
        public override void stopTouched(ImageButton button)
        {
            if (!isRowSelected())
            {
                return;
            }

            if (Fragment.Screen.ID == "SCREEN_TFS_BUILD_DETAIL_ID")
            {
                MessageHelper.ConfirmMessage(Fragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), ResourceManager.GetString(Resource.String.stopTheBuild), ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel), stopBuild);
            }
        }

        /// <summary>
        /// Temporarily points the screen's configured child at a history screen that fits the
        /// current screen, opens it, and then restores the configured value. Example: on the build
        /// detail screen the child becomes the build changeset screen for this one navigation only.
        /// </summary>
        public override void historyTouched()
		{
            if (!isRowSelected())
            {
                return;
            }

            // The configured child is saved here so the override below lasts for a single
            // ShowNextScreen call.
            string childScreenTmp = Fragment.Screen.ChildScreen;

            if (Fragment.Screen.ID == "SCREEN_TFS_BUILD_DETAIL_ID")
                Fragment.Screen.ChildScreen = "SCREEN_TFS_BUILD_CHANGESET_ID";

            if (Fragment.Screen.ID == "SCREEN_TFS_CHANGESET_WORKITEM_ID")
                Fragment.Screen.ChildScreen = "SCREEN_TFS_WORKITEM_CHANGESET_ID";

            if (Fragment.Screen.ID == "SCREEN_TFS_BUILD_WORKITEM_ID")
                Fragment.Screen.ChildScreen = "SCREEN_TFS_WORKITEM_CHANGESET_ID";

            if (Fragment.Screen.ID == "SCREEN_TFS_SOURCE_CONTROL_ID")
                Fragment.Screen.ChildScreen = "SCREEN_TFS_SOURCECONTROL_HISTORY_ID";

            // If no ID matched and the screen has no configured child, nothing opens. If no ID
            // matched but a child is configured, that child opens instead.
            if (!string.IsNullOrWhiteSpace(Fragment.Screen.ChildScreen))
            {
                Fragment.ShowNextScreen(true);
                // Restoring after ShowNextScreen keeps the override from outliving this one
                // navigation.
                Fragment.Screen.ChildScreen = childScreenTmp;
            }
        }

        /// <summary>
        /// Returns [collection Id, project name, build definition name, build number]. stopBuild
        /// sends the same four values.
        /// </summary>
        public List<object> buildChangesetParameters()
        {
            return new List<object>{
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //ProjectId
                GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent),
                //BuildId
                GetColumnValueInScreen("SCREEN_TFS_BUILD_ID", "Name", Fragment.Parent),
                //BuildNumber
                GetColumnValueInScreen("SCREEN_TFS_BUILD_DETAIL_ID", "Number", Fragment.Parent)
            };
        }

        /// <summary>
        /// The changeset Id is read from whatever screen is the parent, not from a fixed screen ID.
        /// This lets the same method serve changeset lists reached by different paths, such as
        /// build changesets or work item changesets.
        /// </summary>
        public List<object> changesParameters()
        {
            return new List<object>{
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //ChangesetId
                GetColumnValueInScreen(Fragment.Parent.Screen.ID, "Id", Fragment.Parent)
            };
        }

        /// <summary>
        /// As in changesParameters, the Id comes from the parent screen's row. Here it is passed as
        /// the changeset whose work items are listed.
        /// </summary>
        public List<object> changesetWorkItemParameters()
        {
            return new List<object>{
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //ChangesetId
                GetColumnValueInScreen(Fragment.Parent.Screen.ID, "Id", Fragment.Parent)
            };
        }

        /// <summary>
        /// Here the parent row is a work item, so its Id is passed as the work item whose
        /// changesets are listed.
        /// </summary>
        public List<object> workitemChangesetParameters()
        {
            return new List<object>{
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
               //WorkitemId
                GetColumnValueInScreen(Fragment.Parent.Screen.ID, "Id", Fragment.Parent)
            };
        }

        /// <summary>
        /// Returns [collection Id, project name, pending set name]. All three values are read from
        /// ancestor screens.
        /// </summary>
        public List<object> pendingChangesParameters()
        {
            return new List<object>{
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //ProjectId
                GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent),
                //PendingSetName
                GetColumnValueInScreen("SCREEN_TFS_PENDINGSET_ID", "Name", Fragment.Parent)
            };
        }

        /// <summary>
        /// Uses the same override-and-restore pattern as historyTouched, with different targets.
        /// From build changesets, work item changesets and source control history it opens the
        /// changeset's work items. From build detail it opens the build's work items.
        /// </summary>
        public override void noteTouched()
		{
            if(!isRowSelected())
			{
                return;
			}

            string childScreenTmp = GridFragment.Screen.ChildScreen;

            if (Fragment.Screen.ID == "SCREEN_TFS_BUILD_CHANGESET_ID")
                Fragment.Screen.ChildScreen = "SCREEN_TFS_CHANGESET_WORKITEM_ID";

            if (Fragment.Screen.ID == "SCREEN_TFS_BUILD_DETAIL_ID")
                Fragment.Screen.ChildScreen = "SCREEN_TFS_BUILD_WORKITEM_ID";

            if (Fragment.Screen.ID == "SCREEN_TFS_WORKITEM_CHANGESET_ID")
                Fragment.Screen.ChildScreen = "SCREEN_TFS_CHANGESET_WORKITEM_ID";

            if (Fragment.Screen.ID == "SCREEN_TFS_SOURCECONTROL_HISTORY_ID")
                Fragment.Screen.ChildScreen = "SCREEN_TFS_CHANGESET_WORKITEM_ID";

            // As in historyTouched, nothing opens when no mapping matched and no child is
            // configured.
            if (!string.IsNullOrWhiteSpace(Fragment.Screen.ChildScreen))
            {
                Fragment.ShowNextScreen(true);
                Fragment.Screen.ChildScreen = childScreenTmp;
            }
        }

        /// <summary>
        /// Rows can be deleted here only on the workspace and workspace mapping screens; on other
        /// screens nothing is sent. The method returns false in every case. The outcome of a
        /// deletion is seen only in the response handler, which shows a message and refreshes the
        /// grid.
        /// </summary>
        public override bool deleteRow()
        {
            if(Fragment.Screen.ID == "SCREEN_TFS_WORKSPACE_ID")
            {
                // The workspace is identified by name, owner and computer together, all read from
                // the workspace screen.
                List<object> paramList = new List<object>();

                //CollectionId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));
                //WorkspaceName
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_WORKSPACE_ID", "Name", Fragment.Parent));
                //OwnerName
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_WORKSPACE_ID", "OwnerName", Fragment.Parent));
                //Computer
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_WORKSPACE_ID", "Computer", Fragment.Parent));

                //Handle the response here because we need to refresh the screen after the workspace is deleted.
                void bridgeHandler(BridgeResponse bridgeResponse)
                {
                    // A failed or null response shows nothing here and leaves the grid as it was.
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.workspaceDeletedSuccessfully), false);
                        GridFragment.RefreshView();
                    }
                }

                // The first argument names the remote type in the assembly-qualified "Type,
                // Assembly" form. The second argument is the method to call on that type.
                BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.Server, BrideDex.Bridge.TFS", "DeleteWorkSpace", paramList);
                // The handler is attached before Invoke, so it is already registered when the
                // request goes out.
                bridgeRequest.SetResponseHandler(Fragment, bridgeHandler);
                BridgeCaller.Invoke(bridgeRequest);

            }

            if (Fragment.Screen.ID == "SCREEN_TFS_WORKSPACE_MAPPING_ID")
            {
                // A mapping is identified by the owning workspace's three keys plus the mapped
                // ServerItem. For this reason the mapping screen needs a workspace screen above
                // it.
                List<object> paramList = new List<object>();

                //CollectionId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));
                //WorkspaceName
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_WORKSPACE_ID", "Name", Fragment.Parent));
                //OwnerName
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_WORKSPACE_ID", "OwnerName", Fragment.Parent));
                //Computer
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_WORKSPACE_ID", "Computer", Fragment.Parent));
                //ServerItem
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_WORKSPACE_MAPPING_ID", "ServerItem", Fragment.Parent));

                //Handle the response here because we need to refresh the screen after the mapping is deleted.
                void bridgeHandler(BridgeResponse bridgeResponse)
                {
                    // As with workspace deletion, only a successful response shows a message and
                    // refreshes the grid.
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.workspaceMappingDeletedSuccessfully), false);
                        GridFragment.RefreshView();
                    }
                }

                BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.Server, BrideDex.Bridge.TFS", "DeleteWorkSpaceMapping", paramList);
                bridgeRequest.SetResponseHandler(Fragment, bridgeHandler);
                BridgeCaller.Invoke(bridgeRequest);
            }
            

            return false;
        }

        /// <summary>
        /// Returns [collection Id, project name, label name] for listing the items of the selected
        /// label.
        /// </summary>
        public List<object> labelItemsParameters()
        {
            return new List<object>{
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //ProjectId
                GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent),
                //LabelName
                GetColumnValueInScreen("SCREEN_TFS_LABEL_ID", "Name", Fragment.Parent)
             };
        }

        /// <summary>
        /// Files open the source screen. Folders return null instead of a child screen ID.
        /// </summary>
        public string labelItemsChildScreen()
        {
            string childScreen = "SCREEN_TFS_SOURCE_ID";
            if (GetColumnValueInScreen("SCREEN_TFS_LABEL_ITEMS_ID", "ItemType", Fragment.Parent) as string == "Folder")
                childScreen = null;
            return childScreen;
        }

        /// <summary>
        /// Files open the source screen and folders reopen the source control screen, where
        /// sourceControlParameters then reads the folder's ServerItem as the path. The configured
        /// child read first is overwritten in both branches.
        /// </summary>
        public string sourceControlChildScreen()
        {
            string childScreen = Fragment.Screen.ChildScreen;
            //If not folder then child screen is the source screen
            if (GetColumnValueInScreen("SCREEN_TFS_SOURCE_CONTROL_ID", "ItemType", Fragment.Parent) as string != "Folder")
                childScreen = "SCREEN_TFS_SOURCE_ID";
            else
                childScreen = "SCREEN_TFS_SOURCE_CONTROL_ID";

            return childScreen;
        }

        /// <summary>
        /// Returns null for folders and the source screen for anything else, including rows whose
        /// ItemType is missing.
        /// </summary>
        public string changesChildScreen()
        {
            string childScreen = Fragment.Screen.ChildScreen;
            //If not folder then child screen is the source screen
            if (GetColumnValueInScreen("SCREEN_TFS_CHANGESET_CHANGES_ID", "ItemType", Fragment.Parent) as string == "Folder")
                childScreen = null;
            else
                childScreen = "SCREEN_TFS_SOURCE_ID";

            return childScreen;
        }

        /// <summary>
        /// Starts from null, so only non-folder rows (or rows with no ItemType) get the source
        /// screen.
        /// </summary>
        public string shelvesetChangeseChildScreen()
        {
            string childScreen = null;
            //If not folder then child screen is the source screen
            if (GetColumnValueInScreen("SCREEN_TFS_SHELVESET_PENDINGSET_CHANGE_ID", "ItemType", Fragment.Parent) as string != "Folder")
                childScreen = "SCREEN_TFS_SOURCE_ID";
            return childScreen;
        }

        /// <summary>
        /// Returns [collection Id, empty name, empty owner]. Both filters are left as empty
        /// strings.
        /// </summary>
        public List<object> shelvesetParameters()
        {
            return new List<object>
            {
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //ShelvesetName
                string.Empty,
                //OwnerName
                string.Empty,
            };
        }

        /// <summary>
        /// Undo and unlock share one confirmation path. The button value picks the prompt text and,
        /// after confirmation, the flag that UndoUnlock sends.
        /// </summary>
        public override void undoTouched()
        {
            ConfirmUndoUnlock(MP_Button.MP_UndoButton);
        }

        public override void unlockTouched()
        {
            ConfirmUndoUnlock(MP_Button.MP_UnlockButton);
        }

        /// <summary>
        /// Does nothing without a selected row. Otherwise the chosen button is captured in the
        /// confirmation callback so UndoUnlock receives it later.
        /// </summary>
        void ConfirmUndoUnlock(MP_Button button)
        {
            if (!isRowSelected())
            {
                return;
            }

            string message = ResourceManager.GetString(button == MP_Button.MP_UnlockButton ? Resource.String.unlockTheSelectedItem : Resource.String.undoTheSelectedItem);
            MessageHelper.ConfirmMessage(Fragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), message, ResourceManager.GetString(Resource.String.ok), ResourceManager.GetString(Resource.String.cancel), 
                () => { UndoUnlock(button); });
        }

        /// <summary>
        /// Delivers the work item types to onComplete. The first call creates the list and requests
        /// the types for the current collection and project. Later calls hand back the same list
        /// without a request. Because the list is assigned before the request is sent, a call made
        /// while the first request is still pending receives the list while it is still empty.
        /// </summary>
        public void GetWorkItemTypes(System.Action<List<string>> onComplete, DetailFragment detailFragment)
        {
            if(workitemTypes == null)
			{
                workitemTypes = new List<string>();
				List<object> paramList = new List<object>();

                //CollectionId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));
                //ProjectId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent));

                void bridgeHandler(BridgeResponse bridgeResponse)
				{
                    if(bridgeResponse?.SingleResponse?.Success == true)
					{
                        // Cast converts element by element, so a row that is not a string throws
                        // during AddRange.
                        workitemTypes.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());
                    }

                    // onComplete runs on both success and failure, so the caller always gets a
                    // list back. A failed request leaves the stored list empty but non-null, and
                    // later calls return it without sending a new request.
                    onComplete(workitemTypes);
                }

                BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.WorkItem, BrideDex.Bridge.TFS", "GetWorkItemTypes", paramList);
                // The response is bound to the detail fragment passed in, not to Fragment.
                bridgeRequest.SetResponseHandler(detailFragment, bridgeHandler);
                BridgeCaller.Invoke(bridgeRequest);
            }
			else
			{
                onComplete(workitemTypes);
            }
        }

        /// <summary>
        /// Uses the same store-once pattern as GetWorkItemTypes, but the users are requested per
        /// collection only, without the project name.
        /// </summary>
        public void GetAssignedTo(System.Action<List<string>> onComplete, DetailFragment detailFragment)
        {
            if (assignedToUsers == null)
            {
                assignedToUsers = new List<string>();
                List<object> paramList = new List<object>();

                //CollectionId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));

                void bridgeHandler(BridgeResponse bridgeResponse)
                {
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        assignedToUsers.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());
                    }

                    onComplete(assignedToUsers);
                }

                BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.WorkItem, BrideDex.Bridge.TFS", "GetAssignedTo", paramList);
                bridgeRequest.SetResponseHandler(detailFragment, bridgeHandler);
                BridgeCaller.Invoke(bridgeRequest);
            }
            else
            {
                onComplete(assignedToUsers);
            }
        }

        /// <summary>
        /// Uses the same store-once pattern. Areas are fetched through the Server type rather than
        /// WorkItem, with the collection Id and project name as parameters.
        /// </summary>
        public void GetAreas(System.Action<List<string>> onComplete, DetailFragment detailFragment)
        {
            if (areas == null)
            {
                areas = new List<string>();
                List<object> paramList = new List<object>();

                //CollectionId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));

                //ProjectId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent));

                void bridgeHandler(BridgeResponse bridgeResponse)
                {
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        areas.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());
                    }

                    onComplete(areas);
                }

                BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.Server, BrideDex.Bridge.TFS", "GetAreas", paramList);
                bridgeRequest.SetResponseHandler(detailFragment, bridgeHandler);
                BridgeCaller.Invoke(bridgeRequest);
            }
            else
            {
                onComplete(areas);
            }
        }

        /// <summary>
        /// Unlike the stored lookups, this method replaces states on every call. Parameters are
        /// [collection Id, project name, type, state]. Example: editing an item of type Bug in
        /// state Active sends Bug and Active, while adding an item sends two empty strings.
        /// </summary>
        public void GetStates(System.Action<List<string>> onComplete, DetailFragment detailFragment)
        {
            states = new List<string>();
            List<object> paramList = new List<object>();

            //CollectionId
            paramList.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));

            //ProjectId
            paramList.Add(GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent));

            // Type and state are read from the current screen's row only when Edit was the last
            // button pressed; any other button leaves them empty.
            string type = string.Empty;
            string state = string.Empty;
            //Edit workitem pass type and state
            if (Fragment.LastClickedButton == MP_Button.MP_EditButton)
			{
                type = GetColumnValueInScreen(Fragment.Screen.ID, "Type", Fragment.Parent) as string;
                state = GetColumnValueInScreen(Fragment.Screen.ID, "State", Fragment.Parent) as string;
            }

            //type
            paramList.Add(type);
            //state
            paramList.Add(state);

            void bridgeHandler(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    states.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());
                }

                onComplete(states);
            }

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.WorkItem, BrideDex.Bridge.TFS", "GetStates", paramList);
            bridgeRequest.SetResponseHandler(detailFragment, bridgeHandler);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Works like GetStates, with the current reason added as a fifth parameter. The list is
        /// replaced on every call.
        /// </summary>
        public void GetReasons(System.Action<List<string>> onComplete, DetailFragment detailFragment)
        {
            reasons = new List<string>();
            List<object> paramList = new List<object>();

            //CollectionId
            paramList.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));

            //ProjectId
            paramList.Add(GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent));

            // As in GetStates, these three stay empty unless Edit was the last button pressed.
            string type = string.Empty;
            string state = string.Empty;
            string reason = string.Empty;

            //Edit workitem pass type, state, reason
            if (Fragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                type = GetColumnValueInScreen(Fragment.Screen.ID, "Type", Fragment.Parent) as string;
                state = GetColumnValueInScreen(Fragment.Screen.ID, "State", Fragment.Parent) as string;
                reason = GetColumnValueInScreen(Fragment.Screen.ID, "Reason", Fragment.Parent) as string;
            }

            //type
            paramList.Add(type);
            //state
            paramList.Add(state);
            //reason
            paramList.Add(reason);

            void bridgeHandler(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    reasons.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());
                }

                onComplete(reasons);
            }

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.WorkItem, BrideDex.Bridge.TFS", "GetReasons", paramList);
            bridgeRequest.SetResponseHandler(detailFragment, bridgeHandler);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Uses the same store-once pattern as GetAreas, calling the Server type with the
        /// collection Id and project name.
        /// </summary>
        public void GetIterations(System.Action<List<string>> onComplete, DetailFragment detailFragment)
        {
            if (iterations == null)
            {
                iterations = new List<string>();
                List<object> paramList = new List<object>();

                //CollectionId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));

                //ProjectId
                paramList.Add(GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent));

                void bridgeHandler(BridgeResponse bridgeResponse)
                {
                    if (bridgeResponse?.SingleResponse?.Success == true)
                    {
                        iterations.AddRange(bridgeResponse.SingleResponse.Rows.Cast<string>());
                    }

                    onComplete(iterations);
                }

                BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.Server, BrideDex.Bridge.TFS", "GetIterations", paramList);
                bridgeRequest.SetResponseHandler(detailFragment, bridgeHandler);
                BridgeCaller.Invoke(bridgeRequest);
            }
            else
            {
                onComplete(iterations);
            }
        }


        /// <summary>
        /// Add and edit share ShowWorkItemScreen, which checks LastClickedButton to decide between
        /// a blank work item and a filled one.
        /// </summary>
        public override void addRow()
        {
            ShowWorkItemScreen();
        }

        public override void editRow()
        {
            ShowWorkItemScreen();
        }


        /// <summary>
        /// Only the four work item list screens open the editor; on any other screen, add and edit
        /// do nothing here.
        /// </summary>
        void ShowWorkItemScreen()
		{
            string screenID = Fragment.Screen.ID;

            if (screenID == "SCREEN_TFS_WORKITEM_ID" || screenID == "SCREEN_TFS_BUILD_WORKITEM_ID" ||
                screenID == "SCREEN_TFS_EXECUTE_QUERY_ID" || screenID == "SCREEN_TFS_CHANGESET_WORKITEM_ID")
            {
                //Show workitem detail screen
                WorkItem workItem = new WorkItem();

                //Add -> Set Project, AreaPath, IterationPath
                if (Fragment.LastClickedButton == MP_Button.MP_AddButton)
                {
                    // Example: in project Alpha, Project, AreaPath and IterationPath all start as
                    // Alpha.
                    workItem.Project = GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent) as string;
                    workItem.AreaPath = workItem.Project;
                    workItem.IterationPath = workItem.Project;
                }

                //Edit -> Set all properties
                if (Fragment.LastClickedButton == MP_Button.MP_EditButton)
                {
                    // Reads the selected row by index from this screen's own table, not from a
                    // parent screen. Each property receives the column value as a string, or null
                    // when that value is missing.
                    Row workItemData = GetRowData(Fragment.SelectedRow) as Row;
                    workItem.Id = workItemData.GetColumnValue("Id", Table.Columns)?.ToString();
                    workItem.Title = workItemData.GetColumnValue("Title", Table.Columns)?.ToString();
                    workItem.Description = workItemData.GetColumnValue("Description", Table.Columns)?.ToString();
                    workItem.AreaPath = workItemData.GetColumnValue("AreaPath", Table.Columns)?.ToString();
                    workItem.IterationPath = workItemData.GetColumnValue("IterationPath", Table.Columns)?.ToString();
                    workItem.State = workItemData.GetColumnValue("State", Table.Columns)?.ToString();
                    workItem.Reason = workItemData.GetColumnValue("Reason", Table.Columns)?.ToString();
                    workItem.AssignedTo = workItemData.GetColumnValue("AssignedTo", Table.Columns)?.ToString();
                    workItem.Type = workItemData.GetColumnValue("Type", Table.Columns)?.ToString();
                    workItem.Project = workItemData.GetColumnValue("Project", Table.Columns)?.ToString();
                }

                // The same detail view is shown for add and edit. SaveRow later uses
                // LastClickedButton to choose between the create and update methods.
                GridFragment.ShowDetail(workItem);
            }
        }

        /// <summary>
        /// Sends [collection Id, work item] to CreateWorkItem for Add or UpdateWorkItem for Edit.
        /// It returns false immediately. The save completes in the handler, which shows the first
        /// response row as the message and calls AfterSave(-1) on the detail fragment.
        /// </summary>
        public override bool SaveRow(object data, DetailFragment detailFragment)
        {
            WorkItem workItemData = data as WorkItem;
            List<object> parameters = new List<object>();

            // CollectionId
            parameters.Add(GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent));

            // WorkItem
            parameters.Add(workItemData);

            string methodName = null;

            // Create or update the work item
            if (Fragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                methodName = "CreateWorkItem";
            }
            else if (Fragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                methodName = "UpdateWorkItem";
            }

            void bridgeHandler(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    // First() throws if a successful response carries no rows.
                    MessageHelper.ShowMessage(bridgeResponse.SingleResponse.Rows.First() as string, false);
                    detailFragment.AfterSave(-1);
                }
            }

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.WorkItem, BrideDex.Bridge.TFS", methodName, parameters);
            bridgeRequest.SetResponseHandler(Fragment, bridgeHandler);
            BridgeCaller.Invoke(bridgeRequest);

            return false;
        }

        /// <summary>
        /// Picks a row icon. On the source control screen, folders get adbuiltin and every other
        /// item type gets workitems. Other screens use the screen's own image for every row.
        /// </summary>
        public string getDynamicImage(int index)
        {
            string image = null;

            if (Fragment.Screen.ID == "SCREEN_TFS_SOURCE_CONTROL_ID")
            {
                image = (GetRowData(index) as Row).GetColumnValue("ItemType", Table.Columns)?.ToString() == "Folder" ? "adbuiltin" : "workitems";
            }
            else
            {
                image = Fragment.Screen.Image;
            }
            
               
            return image;
        }

        /// <summary>
        /// Runs after confirmation. Unlock is refused with a message when the selected pending
        /// change is not locked; undo skips that check. Both actions call the same remote Unlock
        /// method and are told apart by the last parameter: S for undo and N for unlock.
        /// </summary>
        void UndoUnlock(MP_Button button)
        {
            string pendingSetName = GetColumnValueInScreen("SCREEN_TFS_PENDINGSET_ID", "Name", Fragment.Parent) as string;
            // Because of the &&, the lock state blocks only the unlock button, even though it is
            // read for both buttons.
            if (!Conversion.ToBool(GetColumnValueInScreen("SCREEN_TFS_PENDINGSET_CHANGES_ID", "IsLocked", Fragment.Parent) as string) && button == MP_Button.MP_UnlockButton)
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.itemIsNotLocked), false);
                return;
            }
            string lockableItem = GetColumnValueInScreen("SCREEN_TFS_PENDINGSET_CHANGES_ID", "ServerItem", Fragment.Parent) as string;
            string undo = "N";
            if (button == MP_Button.MP_UndoButton)
                undo = "S";

            // The order is [collection Id, pending set name, server item, flag].
            List<object> param = new List<object>
            {
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                pendingSetName,
                lockableItem,
                undo
            };

            // On failure nothing is shown from here, and the grid is not refreshed in either case.
            void bridgeHandler(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.operationCompletedSuccessfully), false);
                }
            }

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.Server, BrideDex.Bridge.TFS", "Unlock", param);
            bridgeRequest.SetResponseHandler(Fragment, bridgeHandler);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Called from the start confirmation. Sends [collection Id, project name, build definition
        /// name] to QueueBuild and shows the first response row on success. The grid is not
        /// refreshed.
        /// </summary>
        void queueBuild()
		{
            List<object> param = new List<object>
            {
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //TeamProject
                GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent),
                //BuildDefinition
                GetColumnValueInScreen("SCREEN_TFS_BUILD_ID", "Name", Fragment.Parent)
            };

            void bridgeHandler(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(bridgeResponse.SingleResponse.Rows.First() as string, false);
                }
            }

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.Build, BrideDex.Bridge.TFS", "QueueBuild", param);
            bridgeRequest.SetResponseHandler(Fragment, bridgeHandler);
            BridgeCaller.Invoke(bridgeRequest);
        }

        /// <summary>
        /// Called from the stop confirmation on the build detail screen. It adds the build number
        /// so a single run is named, and it refreshes the grid on success.
        /// </summary>
        void stopBuild()
        {
            List<object> param = new List<object>
            {
                //CollectionId
                GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", Fragment.Parent),
                //TeamProject
                GetColumnValueInScreen("SCREEN_TFS_PROJECT_ID", "Name", Fragment.Parent),
                //BuildDefinition
                GetColumnValueInScreen("SCREEN_TFS_BUILD_ID", "Name", Fragment.Parent),
                //BuildNumber
                GetColumnValueInScreen("SCREEN_TFS_BUILD_DETAIL_ID", "Number", Fragment.Parent)
            };

            void bridgeHandler(BridgeResponse bridgeResponse)
            {
                if (bridgeResponse?.SingleResponse?.Success == true)
                {
                    MessageHelper.ShowMessage(bridgeResponse.SingleResponse.Rows.First() as string, false);
                    GridFragment.RefreshView();
                }
            }

            BridgeRequest bridgeRequest = BridgeRequest.AppSingleBridgeRequest("BrideDex.Bridge.TFS.Build, BrideDex.Bridge.TFS", "StopBuild", param);
            bridgeRequest.SetResponseHandler(Fragment, bridgeHandler);
            BridgeCaller.Invoke(bridgeRequest);
        }
    }
}
