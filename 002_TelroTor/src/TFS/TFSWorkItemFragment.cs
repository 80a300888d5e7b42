/*
 * Backs the work item detail screen on top of DetailFragment. The constructor sets the layout, the
 * title and a map from WorkItem property names to the views that show them. Choices for the
 * spinners come from the calling fragment's data controller, cast to TFSBridgeDataController and
 * asked per spinner id. Validate rejects the item unless every mapped field has text. In edit mode
 * the type spinner is locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.TFS
{
    public class TFSWorkItemFragment : DetailFragment
    {
        /// <summary>
        /// Null until FindChildViews runs; AfterCreateView reads it to lock the type.
        /// </summary>
        Spinner spinnerType;

        public TFSWorkItemFragment() : base()
        {
            ViewId = Resource.Layout.FragmentTFSWorkItem;
            Title = "WorkItem";

            // Keys are WorkItem property names, each paired with a view id. Six of the eight are
            // spinners, whose choices come from GetSpinnerData; Title and Description are text
            // fields.
            BindInfos = new Dictionary<string, int>
                        {
                            { "Type", Resource.Id.SpinnerType },
                            { "Title", Resource.Id.EditTextTitle },
                            { "Description", Resource.Id.EditTextDetail },
                            { "AreaPath", Resource.Id.SpinnerArea },   
                            { "IterationPath", Resource.Id.SpinnerIteration },
                            { "State", Resource.Id.SpinnerState },
                            { "Reason", Resource.Id.SpinnerReason },
                            { "AssignedTo", Resource.Id.SpinnerAssignedTo }
                        };

            // Goes with GetSpinnerData, which hands its results to the onComplete callback instead
            // of returning them.
            AsyncSpinner = true;
        }

        public override void FindChildViews(Android.Views.View view)
        {
            base.FindChildViews(view);

            // AfterCreateView reads this field, so this lookup must run before it.
            spinnerType = view.FindViewById<Spinner>(Resource.Id.SpinnerType);
        }

        public override void AfterCreateView(Android.Views.View view)
        {
            base.AfterCreateView(view);

            // When the calling fragment's last click was its edit button, the type of an existing
            // item can't be changed. A new item keeps the spinner enabled.
            if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                spinnerType.Enabled = false;
            }
        }

        public override bool Validate(object data)
        {
            // Gathers one localized message per empty field, so the user sees every problem at
            // once rather than only the first.
            List<string> validations = new List<string>();

            WorkItem workItem = data as WorkItem;

            // IsNullOrWhiteSpace counts null, "" and "   " all as missing. Each check below works
            // the same way.
            if (string.IsNullOrWhiteSpace(workItem.Title))
            {
                validations.Add(ResourceManager.GetString(Resource.String.invalidTitle));
            }
            if (string.IsNullOrWhiteSpace(workItem.Description))
            {
                validations.Add(ResourceManager.GetString(Resource.String.invalidDescription));
            }
            if (string.IsNullOrWhiteSpace(workItem.Type))
            {
                validations.Add(ResourceManager.GetString(Resource.String.invalidType));
            }
            if (string.IsNullOrWhiteSpace(workItem.AreaPath))
            {
                validations.Add(ResourceManager.GetString(Resource.String.invalidArea));
            }
            if (string.IsNullOrWhiteSpace(workItem.IterationPath))
            {
                validations.Add(ResourceManager.GetString(Resource.String.invalidIteration));
            }
            if (string.IsNullOrWhiteSpace(workItem.AssignedTo))
            {
                validations.Add(ResourceManager.GetString(Resource.String.invalidAssignedTo));
            }
            if (string.IsNullOrWhiteSpace(workItem.State))
            {
                validations.Add(ResourceManager.GetString(Resource.String.invalidState));
            }
            if (string.IsNullOrWhiteSpace(workItem.Reason))
            {
                validations.Add(ResourceManager.GetString(Resource.String.invalidReason));
            }

            // If any message was gathered, all of them are shown together and the data is refused
            // by returning false.
            if (validations.Any())
            {
                MessageHelper.ShowMessage(validations, false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each spinner id leads to exactly one controller call. An id not listed here, such as a
        /// text field's, starts no call, so onComplete is never invoked for it.
        /// </summary>
        public override void GetSpinnerData(int id, Action<List<string>> onComplete)
        {
            TFSBridgeDataController bridgeDataController = CallingFragment.DataController as TFSBridgeDataController;

            if (id == Resource.Id.SpinnerType)
            {
                bridgeDataController.GetWorkItemTypes(onComplete, this);
            }
            if (id == Resource.Id.SpinnerArea)
            {
                bridgeDataController.GetAreas(onComplete, this);
            }
            if (id == Resource.Id.SpinnerIteration)
            {
                bridgeDataController.GetIterations(onComplete, this);
            }
            if (id == Resource.Id.SpinnerAssignedTo)
            {
                bridgeDataController.GetAssignedTo(onComplete, this);
            }
            if (id == Resource.Id.SpinnerState)
            {
                bridgeDataController.GetStates(onComplete, this);
            }
            if (id == Resource.Id.SpinnerReason)
            {
                bridgeDataController.GetReasons(onComplete, this);
            }
        }
    }
}
