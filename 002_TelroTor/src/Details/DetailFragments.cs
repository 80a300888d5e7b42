/*
 * Defines the detail forms for directories, bridges, filters, preferences and sorts, each a
 * DetailFragment subclass. Each constructor sets a layout, a title and a BindInfos map from model
 * property names to view ids. Each Validate shows its messages and returns false on bad input, or
 * returns true. Forms with spinners supply their choices through GetSpinnerData. Filter and Sort
 * take column choices from the table of the calling fragment's parent TableDataController.
 * Preferences also overrides Save to store the settings, apply changed ones to the running app and
 * retheme the chain of calling fragments.
 */
using TelroTor.Controllers;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelroTor.Details
{
    using Bridge = TelroTor.Model.Bridge;

    /// <summary>
    /// Edits the FileInfo model, where only Name is bound and required.
    /// </summary>
    public class DirectoryDetailFragment : DetailFragment
    {
        public DirectoryDetailFragment()
        {
            ViewId = Resource.Layout.FragmentDirectory;
            Title = ResourceManager.GetString(Resource.String.createDirectory);
            BindInfos = new Dictionary<string, int>{
                { "Name",Resource.Id.EditTextName}
            };
        }

        public override bool Validate(object data)
        {
            if (string.IsNullOrWhiteSpace((data as FileInfo).Name))
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidDirectoryName), false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shown as a dialog, the title goes on the dialog. Otherwise it goes in the main activity
        /// header.
        /// </summary>
        public override void SetTitle()
        {
            if (Dialog != null)
            {
                Dialog.SetTitle(Title);
            }
            else
            {//detail fragment inside main activity
                MainActivity.SetHeader(Title);
            }
        }
    }

    /// <summary>
    /// Follows the same validation pattern as the DB2 form, but the key is Server rather than Name,
    /// and passwords go through Encryption.MD5Hash.
    /// </summary>
    public class BridgeDetailFragment : DetailFragment
    {
        public BridgeDetailFragment()
        {
            ViewId = Resource.Layout.FragmentBridgeDetail;
            Title = ResourceManager.GetString(Resource.String.bridge);
            BindInfos = new Dictionary<string, int>{
                { "Server",Resource.Id.EditTextBridgeServer},
                { "Port",Resource.Id.EditTextPort},
                { "SSL",Resource.Id.checkBoxSSL},
                { "User",Resource.Id.EditTextUser},
                { "Password",Resource.Id.EditTextPassword},
                { "TimeOut",Resource.Id.EditTextTimeout}
            };
        }

        /// <summary>
        /// Clearing after the base load leaves the password field empty, so an empty field later
        /// means "keep the stored password".
        /// </summary>
        public override void LoadData(object data)
        {
            base.LoadData(data);
            (data as Bridge).Password = string.Empty;
        }

        public override bool Validate(object data)
        {
            Bridge bridge = (Bridge)data;

            List<string> errors = new List<string>();

            List<Bridge> list = Repository.GetBridges();

            if (string.IsNullOrWhiteSpace(bridge.Server))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidBridgeServer));
            }
            else
            {
                Bridge br = list.FirstOrDefault(a => string.Equals(a.Server, bridge.Server, StringComparison.OrdinalIgnoreCase));
                if (br != null)
                {
                    // As with names elsewhere, a case-insensitive Server match is a duplicate
                    // unless this is an edit of the record with that same Id.
                    if (CallingFragment.LastClickedButton != MP_Button.MP_EditButton || br.Id != bridge.Id)
                    {
                        errors.Add(ResourceManager.GetString(Resource.String.duplicateEntry));
                    }
                }
            }

            Bridge foundBridge = null;

            // When editing, an empty password is replaced by the stored one, which is already
            // hashed.
            if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                foundBridge = list.FirstOrDefault(a => a.Id == bridge.Id);
                if (string.IsNullOrWhiteSpace(bridge.Password))
                {
                    //forget updating password if not specified
                    bridge.Password = foundBridge.Password;
                }
            }

            if (bridge.Port == 0)
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidPort));
            }

            if (string.IsNullOrWhiteSpace(bridge.User))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidUser));
            }

            // Checked after the refill, so on edit only a missing stored password fails here.
            if (string.IsNullOrWhiteSpace(bridge.Password))
            {
                errors.Add(ResourceManager.GetString(Resource.String.invalidPassword));
            }
            else
            {
                if (CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
                {
                    // The stored value is the hash. Only a value that differs from it, meaning
                    // newly typed text, gets hashed, and a refilled one is kept as is. Retyping
                    // the old plain text also differs from the hash, so it is hashed again.
                    if (foundBridge.Password != bridge.Password)
                    {
                        bridge.Password = Encryption.MD5Hash(bridge.Password);
                    }
                }
                else
                {
                    bridge.Password = Encryption.MD5Hash(bridge.Password);
                }
            }

            if (errors.Any())
            {
                MessageHelper.ShowMessage(errors, false);
                return false;
            }

            return true;
        }
    }

    public class FilterDetailFragment : DetailFragment
    {
        public FilterDetailFragment()
        {
            ViewId = Resource.Layout.FragmentFilterDetail;
            Title = ResourceManager.GetString(Resource.String.filter);
            BindInfos = new Dictionary<string, int>{
                { "AndOr", Resource.Id.SpinnerAndOr},
                { "Header", Resource.Id.SpinnerColumn},
                { "Operator", Resource.Id.SpinnerOperator},
                { "Value", Resource.Id.EditTextValue}
            };
        }
        /// <summary>
        /// Dispatches on the spinner's view id. Any id not listed gets an empty list.
        /// </summary>
        public override List<string> GetSpinnerData(int id)
        {
            if (id == Resource.Id.SpinnerAndOr)
                return GetAndOrSpinnerData();
            else if (id == Resource.Id.SpinnerColumn)
                return GetColumnsSpinnerData();
            else if (id == Resource.Id.SpinnerOperator)
                return GetOperatorSpinnerData();
            else
                return new List<string>();
        }

        /// <summary>
        /// Offers two choices, in the order "and" then "or".
        /// </summary>
        private List<string> GetAndOrSpinnerData()
        {
            return new List<string> { ResourceManager.GetString(Resource.String.and), ResourceManager.GetString(Resource.String.or) };
        }

        /// <summary>
        /// Offers eight comparison operators as localized strings, in the order listed.
        /// </summary>
        private List<string> GetOperatorSpinnerData()
        {
            return new List<string>{
                ResourceManager.GetString(Resource.String.equalTo),
                ResourceManager.GetString(Resource.String.notEqualTo),
                ResourceManager.GetString(Resource.String.greaterThan),
                ResourceManager.GetString(Resource.String.greaterThanOrEqualTo),
                ResourceManager.GetString(Resource.String.lessThan),
                ResourceManager.GetString(Resource.String.lessThanOrEqualTo),
                ResourceManager.GetString(Resource.String.contains),
                ResourceManager.GetString(Resource.String.notContains)};
        }

        /// <summary>
        /// The calling fragment's parent must have a TableDataController, or the cast yields null.
        /// Columns whose Name starts with "QDGUDP" or whose Hide is not "N" are left out, and
        /// headers are returned in table order.
        /// </summary>
        private List<string> GetColumnsSpinnerData()
        {
            return (CallingFragment.Parent.DataController as TableDataController).Table.Columns.Where(a => !a.Name.StartsWith("QDGUDP") && a.Hide == "N").Select(a => a.Header).ToList();
        }

        public override bool Validate(object data)
        {
            Filter filter = data as Filter;

            // All four fields are required, and one message covers any that are missing.
            if (string.IsNullOrWhiteSpace(filter.AndOr) ||
                string.IsNullOrWhiteSpace(filter.Header) ||
                string.IsNullOrWhiteSpace(filter.Operator) ||
                string.IsNullOrWhiteSpace(filter.Value))
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidData), true);
                return false;
            }

            return true;
        }

    }

    public class PreferencesDetailFragment : DetailFragment
    {
        /// <summary>
        /// Found in FindChildViews and used again in ApplyTheme, so views must be found before the
        /// theme is applied.
        /// </summary>
        Android.Widget.Button buttonSupport;
        public PreferencesDetailFragment()
        {
            ViewId = Resource.Layout.FragmentPreferencesDetail;
            Title = ResourceManager.GetString(Resource.String.settings);
            BindInfos = new Dictionary<string, int>{
                { "BackGround", Resource.Id.SpinnerBackground},
                { "Theme", Resource.Id.SpinnerTheme},
                { "Tiles", Resource.Id.EditTextTiles},
                { "Rows", Resource.Id.EditTextRows},
                { "Debug", Resource.Id.checkBoxDebug},
                { "SSLValidation", Resource.Id.checkBoxSSLValidation},
                { "StatusBar", Resource.Id.checkBoxStatusBar}
            };
        }

        public override void FindChildViews(Android.Views.View view)
        {
            base.FindChildViews(view);
            buttonSupport = view.FindViewById<Android.Widget.Button>(Resource.Id.buttonSupport);
            // The click handler is attached each time child views are found.
            buttonSupport.Click += ButtonSupport_Click;
        }

        private void ButtonSupport_Click(object sender, EventArgs e)
        {
            try
            {
                string logMessage = FileManager.GetLogMessage();
                // A file name for the attachment is passed only when there is log text to attach.
                string attachment = logMessage != null ? "debug.log" : null;
                MailSender.SendMail(ResourceManager.GetString(Resource.String.requestForSupport), string.Empty, this, logMessage, attachment, "support@vendor.example");
            }
            catch (Exception err)
            {
                // Failures while reading the log or sending the mail are shown to the user, not
                // thrown.
                MessageHelper.ShowException(err);
            }
        }

        public override bool Validate(object data)
        {
            Preferences preferences = (Preferences)data;

            List<string> messages = new List<string>();

            if (string.IsNullOrWhiteSpace(preferences.BackGround))
            {
                messages.Add(ResourceManager.GetString(Resource.String.invalidBackground));
            }

            if (string.IsNullOrWhiteSpace(preferences.Theme))
            {
                messages.Add(ResourceManager.GetString(Resource.String.invalidTheme));
            }

            // Values down to -1 are accepted: -1 and 0 pass, -2 fails. The same rule applies to
            // Rows.
            if (preferences.Tiles < -1)
            {
                messages.Add(ResourceManager.GetString(Resource.String.invalidTiles));
            }

            if (preferences.Rows < -1)
            {
                messages.Add(ResourceManager.GetString(Resource.String.invalidRows));
            }

            if (messages.Any())
            {
                MessageHelper.ShowMessage(messages, false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Background and theme choices come from Preferences. Any other id gets an empty list.
        /// </summary>
        public override List<string> GetSpinnerData(int id)
        {
            if (id == Resource.Id.SpinnerBackground)
                return Preferences.GetBackGrounds();
            else if (id == Resource.Id.SpinnerTheme)
                return Preferences.GetThemes();
            else
                return new List<string>();
        }

        /// <summary>
        /// Replaces the base save. The model is filled from the views first, and nothing happens
        /// after a failed validation.
        /// </summary>
        public override void Save(Android.Views.View view)
        {
            UpdateModelFromView();

            if (Validate(Data))
            {
                Preferences preferences = Data as Preferences;

                // These flags compare against the current preferences and must be taken before the
                // current preferences are replaced below, or the later effects would be decided
                // against the new values.
                bool change = TelroTorApplication.CurrentApplication.Preferences.BackGround != preferences.BackGround;
                bool changeColor = TelroTorApplication.CurrentApplication.Preferences.Theme != preferences.Theme;
                bool changeStatusBar = TelroTorApplication.CurrentApplication.Preferences.StatusBar != preferences.StatusBar;

                // The settings are stored and become the app's current preferences before any of
                // the apply calls run.
                Repository.UpdatePreferences(preferences);
                TelroTorApplication.CurrentApplication.Preferences = preferences;
                // SSL validation is re-applied on every save, whether or not that setting changed.
                MainActivity.SetSslValidation();

                if (change)
                {
                    MainActivity.ApplyBackground();
                }

                if (changeColor)
                {
                    MainActivity.ApplyTheme();
                    BaseFragment cf = CallingFragment;
                    // Walks from the calling fragment up through each parent's data controller
                    // fragment and rethemes each one, stopping where any link is null.
                    while (cf != null)
                    {
                        cf.ApplyTheme(cf.View, true);
                        cf = cf.Parent?.DataController?.Fragment;
                    }
                }

                if (changeStatusBar)
                {
                    MainActivity.ShowHideStatusBar();
                }

                // The form closes only after a valid save.
                MainActivity.PopBackStack();
            }
        }

        public override void ApplyTheme(Android.Views.View view, bool refresh)
        {
            base.ApplyTheme(view, refresh);
            // The support button is styled separately after the base theming.
            buttonSupport.ApplyTheme(MainActivity);
        }
    }

    public class SortDetailFragment : DetailFragment
    {
        public SortDetailFragment()
        {
            ViewId = Resource.Layout.FragmentSortDetail;
            Title = ResourceManager.GetString(Resource.String.sort);
            BindInfos = new Dictionary<string, int>{
                { "Header", Resource.Id.SpinnerColumn},
                { "Ascending", Resource.Id.checkBoxAscending}
            };
        }
        public override List<string> GetSpinnerData(int id)
        {
            if (id == Resource.Id.SpinnerColumn)
                return GetColumnsSpinnerData();
            else
                return new List<string>();
        }

        /// <summary>
        /// Uses the same column filter as the filter form: columns not starting with "QDGUDP" and
        /// with Hide equal to "N".
        /// </summary>
        private List<string> GetColumnsSpinnerData()
        {
            return (CallingFragment.Parent.DataController as TableDataController).Table.Columns.Where(a => !a.Name.StartsWith("QDGUDP") && a.Hide == "N").Select(a => a.Header).ToList();
        }

        public override bool Validate(object data)
        {
            // Only the column header is required, since Ascending is a checkbox.
            if (string.IsNullOrWhiteSpace((data as Sort).Header))
            {
                MessageHelper.ShowMessage(ResourceManager.GetString(Resource.String.invalidData), true);
                return false;
            }
            return true;
        }
    }
}
