/*
 * Controller behind the TFS source viewer. loadData picks one of four loaders by the parent
 * screen's id. Each loader builds a six-slot parameter list from values on earlier screens, sets
 * the title and calls the bridge's DownloadFile, whose first row fills the source box. Checkout,
 * check-in and undo each ask for confirmation, then call the bridge with the collection id, the
 * device name and the source-control ServerItem. The checkedOut flag is set when a checkout
 * succeeds and cleared when a check-in or undo succeeds; it decides which actions are allowed and
 * whether the editors are enabled.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using TelroTor.Bridge;
using TelroTor.Controllers;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static Android.App.AlertDialog;

namespace TelroTor.TFS
{
	public class TFSSourceDataController : BaseDataController
	{
		/// <summary>
		/// Typed view of Fragment, null when the fragment is any other type.
		/// </summary>
		public TFSSourceFragment TFSSourceFragment => Fragment as TFSSourceFragment;
		/// <summary>
		/// True only between a successful checkout and a successful check-in or undo; loadData does
		/// not reset it.
		/// </summary>
		private bool checkedOut;
		/// <summary>
		/// File name used as the screen title and as the mail subject and attachment name.
		/// </summary>
		private string title;

		public override void loadData(Parent parent)
		{
			// Cleared first, so a screen id that matches no branch keeps no title from an earlier
			// load.
			title = null;
			// The checks are separate ifs, but a screen has one id, so at most one loader runs;
			// the read-only views also hide the comment bar.
			if (parent.Screen.ID == "SCREEN_TFS_CHANGESET_CHANGES_ID")
			{
				LoadChangeSetSource();
				TFSSourceFragment.HideComments();
			}
			if (parent.Screen.ID == "SCREEN_TFS_LABEL_ITEMS_ID")
			{
				LoadLabelItemSource();
				TFSSourceFragment.HideComments();
			}
			if (parent.Screen.ID == "SCREEN_TFS_SOURCE_CONTROL_ID")
				LoadSource();
			if (parent.Screen.ID == "SCREEN_TFS_SHELVESET_PENDINGSET_CHANGE_ID")
			{
				LoadShelveSetSource();
				TFSSourceFragment.HideComments();
			}
		}

		public override void checkoutTouched()
		{
			// A second checkout is refused here, without any bridge call.
			if (checkedOut)
				MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.checkedOutAlready), false);
			else
			{
				// The lambda runs only after Ok is confirmed.
				MessageHelper.ConfirmMessage(TFSSourceFragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), "Checkout?", "Ok", "Cancel", () => CheckOut());
			}
		}

		public override void checkinTouched()
		{
			if (!checkedOut)
				MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.notCheckedOut), false);
			else
				MessageHelper.ConfirmMessage(TFSSourceFragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), "Checkin?", "Ok", "Cancel", () => CheckIn());
		}

		public override void undoTouched()
		{
			if (!checkedOut)
				MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.notCheckedOut), false);
			else
				MessageHelper.ConfirmMessage(TFSSourceFragment.MainActivity, ResourceManager.GetString(Resource.String.confirmation), "Undo Changes?", "Ok", "Cancel", () => Undo());
		}

		public override void mailTouched()
		{
			// Nothing is sent when the source is empty; without a title, the subject falls back to
			// the source string and the attachment name to "source.txt".
			if (!string.IsNullOrWhiteSpace(TFSSourceFragment.Source.Text))
				MailSender.SendMail(title ?? ResourceManager.GetString(Resource.String.source),
					ResourceManager.GetString(Resource.String.pleaseFindTheAttachedSourceFile),
					Fragment,
					TFSSourceFragment.Source.Text,
					(title ?? "source.txt"),
					"to" + "@" + "server.com");
		}

		public override string GetTitle()
		{
			return title;
		}

		private void LoadSource()
		{
			// Slots are collection id, item, changeset, an always-empty slot, then shelveset name
			// and owner, which only the shelveset loader fills.
			List<object> param = new List<object> { GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", TFSSourceFragment.Parent),
				$"{GetColumnValueInScreen("SCREEN_TFS_SOURCE_CONTROL_ID","ServerItem",TFSSourceFragment.Parent)}",
				string.Empty,
				string.Empty,
				string.Empty,
				string.Empty
			};
			// The title comes from the source-control screen's Item column.
			title = GetColumnValueInScreen("SCREEN_TFS_SOURCE_CONTROL_ID", "Item", TFSSourceFragment.Parent)?.ToString();
			LoadSource(param);
		}

		private void LoadLabelItemSource()
		{
			// The label and changeset loaders send the item Id and its changeset rather than a
			// ServerItem path.
			List<object> param = new List<object> { GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", TFSSourceFragment.Parent),
				 $"{GetColumnValueInScreen("SCREEN_TFS_LABEL_ITEMS_ID", "Id", TFSSourceFragment.Parent)}",
				$"{GetColumnValueInScreen("SCREEN_TFS_LABEL_ITEMS_ID", "ChangeSet", TFSSourceFragment.Parent)}",
				string.Empty,
				string.Empty,
				string.Empty
			};
			title = GetColumnValueInScreen("SCREEN_TFS_LABEL_ITEMS_ID", "Item", TFSSourceFragment.Parent)?.ToString();
			LoadSource(param);
		}

		private void LoadChangeSetSource()
		{
			List<object> param = new List<object> { GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", TFSSourceFragment.Parent),
				 $"{GetColumnValueInScreen("SCREEN_TFS_CHANGESET_CHANGES_ID", "Id", TFSSourceFragment.Parent)}",
				$"{GetColumnValueInScreen("SCREEN_TFS_CHANGESET_CHANGES_ID", "Changeset", TFSSourceFragment.Parent)}",
				string.Empty,
				string.Empty,
				string.Empty
			};
			title = GetColumnValueInScreen("SCREEN_TFS_CHANGESET_CHANGES_ID", "Item", TFSSourceFragment.Parent)?.ToString();
			LoadSource(param);
		}

		private void LoadShelveSetSource()
		{
			List<object> param = new List<object> { GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", TFSSourceFragment.Parent),
			$"{GetColumnValueInScreen("SCREEN_TFS_SHELVESET_PENDINGSET_CHANGE_ID","ServerItem",TFSSourceFragment.Parent)}",
				string.Empty,
				string.Empty,
				$"{GetColumnValueInScreen("SCREEN_TFS_SHELVESET_ID","Name",TFSSourceFragment.Parent)}",
				$"{GetColumnValueInScreen("SCREEN_TFS_SHELVESET_ID","OwnerName",TFSSourceFragment.Parent)}",
			};
			// For shelvesets the title comes from FileName rather than Item.
			title = GetColumnValueInScreen("SCREEN_TFS_SHELVESET_PENDINGSET_CHANGE_ID", "FileName", TFSSourceFragment.Parent)?.ToString();
			LoadSource(param);
		}

		private void LoadSource(List<object> parameters)
		{
			// A failed response leaves the previous text and Response in place.
			Action<BridgeResponse> successHandler = (bridgeResponse) =>
			{
				if (bridgeResponse?.SingleResponse?.Success == true)
				{
					Response = bridgeResponse.SingleResponse;
					// The first row is read as a string; a row of any other type leaves the text
					// null.
					TFSSourceFragment.Source.Text = bridgeResponse.SingleResponse.Rows.First() as string;
				}
			};
			var bridgeRequest = BridgeRequest.AppSingleBridgeRequest("MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS", "DownloadFile", parameters);
			bridgeRequest.SetResponseHandler(TFSSourceFragment, successHandler);
			BridgeCaller.Invoke(bridgeRequest);
		}

		private void CheckOut()
		{
			// Checkout, check-in and undo always read ServerItem from the source-control screen,
			// the only screen that gets these buttons.
			List<object> parameters = new List<object> { GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", TFSSourceFragment.Parent),
				ResourceManager.DeviceName(),
				GetColumnValueInScreen("SCREEN_TFS_SOURCE_CONTROL_ID", "ServerItem", TFSSourceFragment.Parent)
			};
			Action<BridgeResponse> successHandler = (bridgeResponse) =>
			{
				if (bridgeResponse?.SingleResponse?.Success == true)
				{
					MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.checkedOutSuccessfully), false);
					checkedOut = true;
					// Editing is unlocked only after the server confirms the checkout.
					TFSSourceFragment.EnableEdit(true);
				}
			};
			var bridgeRequest = BridgeRequest.AppSingleBridgeRequest("MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS", "CheckOut", parameters);
			bridgeRequest.SetResponseHandler(TFSSourceFragment, successHandler);
			BridgeCaller.Invoke(bridgeRequest);
		}

		private void CheckIn()
		{
			// Sends the edited text and the comment, with an empty string if the comment is null.
			List<object> parameters = new List<object> { GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", TFSSourceFragment.Parent),
				ResourceManager.DeviceName(),
				GetColumnValueInScreen("SCREEN_TFS_SOURCE_CONTROL_ID", "ServerItem", TFSSourceFragment.Parent),
				TFSSourceFragment.Source.Text,
				TFSSourceFragment.Comments.Text ?? string.Empty,
			};
			Action<BridgeResponse> successHandler = (bridgeResponse) =>
			{
				if (bridgeResponse?.SingleResponse?.Success == true)
				{
					MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.checkedInSuccessfully), false);
					checkedOut = false;
					TFSSourceFragment.EnableEdit(false);
				}
			};
			var bridgeRequest = BridgeRequest.AppSingleBridgeRequest("MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS", "CheckIn", parameters);
			bridgeRequest.SetResponseHandler(TFSSourceFragment, successHandler);
			BridgeCaller.Invoke(bridgeRequest);
		}

		private void Undo()
		{
			List<object> parameters = new List<object> { GetColumnValueInScreen("SCREEN_TFS_COLLECTION_ID", "Id", TFSSourceFragment.Parent),
				ResourceManager.DeviceName(),
				GetColumnValueInScreen("SCREEN_TFS_SOURCE_CONTROL_ID", "ServerItem", TFSSourceFragment.Parent),
			};
			Action<BridgeResponse> successHandler = (bridgeResponse) =>
			{
				if (bridgeResponse?.SingleResponse?.Success == true)
				{
					MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.undoChangesComplete), false);
					checkedOut = false;
					TFSSourceFragment.EnableEdit(false);
					// Reloads through the source-control loader so the server copy replaces the
					// discarded edits.
					LoadSource();
				}
			};
			var bridgeRequest = BridgeRequest.AppSingleBridgeRequest("MakeProg.Bridge.TFS.Server, MakeProg.Bridge.TFS", "UndoPendingChanges", parameters);
			bridgeRequest.SetResponseHandler(TFSSourceFragment, successHandler);
			BridgeCaller.Invoke(bridgeRequest);
		}
	}
}
