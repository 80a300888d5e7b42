/*
 * Edits a single object through a form whose controls are bound to its properties by BindInfos, a
 * map from property name to view ID read and written by reflection. InitState fills the controls
 * from Data. Save does the reverse, runs Validate, and hands the object to the calling grid's
 * controller through SaveRow. A successful save then updates that grid's selection, reloads it and
 * pops the back stack. CallingFragment and BindInfos must be set before the view is created,
 * because SetTitle, the binding loops and ApplyTheme read them.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using System.Collections.Generic;
using System.Linq;
using System;
using TelroTor.Instruments;
using TelroTor.Model;
using Android.Graphics;

namespace TelroTor.Fragments
{
    public class DetailFragment : BaseFragment
    {
        public string Title {get;set;}
        /// <summary>
        /// Key is a property name on Data, value is the resource ID of the bound control; controls
        /// missing from the layout are skipped.
        /// </summary>
        public Dictionary<string,int> BindInfos {get;set;}
        public object Data {get;set;}
        private Button buttonSave;
        private Button buttonCancel;
        public GridFragment CallingFragment {get;set;}
        public bool DismissOnTouchOutside{get; set;}
        /// <summary>
        /// Picks which GetSpinnerData overload supplies spinner items: the callback version when
        /// true, the returning version when false.
        /// </summary>
        public bool AsyncSpinner{get; set;}

        public DetailFragment()
        {
            // Blocks cancelling by back press. Whether an outside touch closes the dialog is set
            // separately in OnResume from DismissOnTouchOutside.
            Cancelable = false;
            DismissOnTouchOutside = false;
        }
        
        /// <summary>
        /// Controls are filled only on the first creation; the controller that base.InitState
        /// creates is already in place by then.
        /// </summary>
        public override void InitState(View view)
        {
            base.InitState(view);
            UpdateViewFromModel(view);
        }

        /// <summary>
        /// Both buttons are optional in the layout. Handlers are attached on each creation, and
        /// each creation gives a new view.
        /// </summary>
        public override void FindChildViews(View view)
        {
            base.FindChildViews(view);
            buttonSave = view.FindViewById<Button>(Resource.Id.buttonSave);
            if(buttonSave != null)
            {
                buttonSave.Click+=new System.EventHandler(Button_Click);
            }
            buttonCancel = view.FindViewById<Button>(Resource.Id.buttonCancel);
            if(buttonCancel != null)
            {
                buttonCancel.Click+=new System.EventHandler(ButtonCancel_Click);
            }
        }

        /// <summary>
        /// Closes without saving: dismisses when shown as a dialog, otherwise pops the back stack.
        /// </summary>
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                if(Dialog != null)
                {
                    Dismiss();
                }
                else
                {
                    MainActivity.PopBackStack();
                }
            }
            catch (System.Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Accepts everything by default; an override that returns false makes Save stop with no
        /// message.
        /// </summary>
        public virtual bool Validate(object data)
        {
            return true;
        }

        public virtual List<string> GetSpinnerData(int id)
        {
            return new List<string>();
        }

        /// <summary>
        /// An override must call onComplete for the spinner to receive an adapter; the default
        /// never calls it.
        /// </summary>
        public virtual void GetSpinnerData(int id, System.Action<List<string>> onComplete)
        {}

        public virtual void LoadData(object data)
        {
            Data = data;
        }

        private void Button_Click(object sender, System.EventArgs e)
        {
            try
            {
                Save(View);
            }
            catch (System.Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }
        
        /// <summary>
        /// Copies the controls into Data before validating, so a rejected save still leaves the
        /// edited values in Data.
        /// </summary>
        public virtual void Save(View view)
        {
            UpdateModelFromView();
            if(Validate(Data))
            {           
                var newSelectedRow = -1;
                if(CallingFragment.LastClickedButton == MP_Button.MP_AddButton)
                {
                    // Computed before SaveRow, so this is the row count before the new row is
                    // saved. Example: 3 existing rows gives 3 and 0 rows gives 0; both branches
                    // yield the count.
                    newSelectedRow = CallingFragment.DataController.Count() == 0 ? 0 : CallingFragment.DataController.Count();
                }                
                if(CallingFragment.DataController.SaveRow(Data, this))
                {
                    AfterSave(newSelectedRow);
                }
            }
        }

        /// <summary>
        /// During a search the grid's selection is cleared. After an add the grid selects
        /// newSelectedRow. After an edit the selection is left as it was. The grid is reloaded and
        /// the back stack popped, whether or not this was shown as a dialog.
        /// </summary>
        public void AfterSave(int newSelectedRow)
        {
            ResourceManager.hideSoftKeyboard(MainActivity);
            if(CallingFragment.DataController.SearchActive)
            {
                CallingFragment.SelectedRow = -1;
            }
            else if(CallingFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                CallingFragment.SelectedRow =  newSelectedRow;
            }
            CallingFragment.LastClickedButton = MP_Button.MP_NoneButton;
            CallingFragment.DataRefresh = true;
            CallingFragment.LocalLoadData();
            MainActivity.PopBackStack();
        }

        /// <summary>
        /// Writes each bound control's value into the property of the same name; the value's type
        /// must match the property, or SetValue throws.
        /// </summary>
        public virtual void UpdateModelFromView()
        {
            foreach(var item in BindInfos)
            {
                var prop = Data.GetType().GetProperty(item.Key);
                var control = View.FindViewById(item.Value);
                if(control != null)
                {
                    object val = null;
                    if(control is EditText)
                    {
                        var editText = (EditText)control;
                        val = editText.Text;
                        // Only an input type exactly equal to ClassNumber is parsed, so a type
                        // with extra flags such as signed or decimal keeps the text. Example:
                        // "12a" fails to parse and stores 0.
                        if(editText.InputType == Android.Text.InputTypes.ClassNumber)
                        {
                            var intVal = 0;
                            if(int.TryParse(val.ToString(), out intVal))
                            {
                                val = intVal;
                            }
                            else
                            {
                                val = 0;
                            }
                        }
                    }
                    if(control is CheckBox)
                    {
                        val = ((CheckBox)control).Checked;
                    }
                    if(control is Spinner)
                    {
                        // With no selection the stored value is kept.
                        val = ((Spinner)control).SelectedItem?.ToString() ?? prop.GetValue(Data);
                    }
                    prop.SetValue(Data, val);
                }
            }
        }

        /// <summary>
        /// Reverse of UpdateModelFromView. A bound CheckBox needs a non-null bool property, because
        /// the value is unboxed with a cast.
        /// </summary>
        public virtual void UpdateViewFromModel(View view)
        {
            foreach(var item in BindInfos)
            {
                var prop = Data.GetType().GetProperty(item.Key);
                var val = prop.GetValue(Data);
                var control = view.FindViewById(item.Value);
                if(control != null)
                {
                    if(control is EditText)
                    {
                        ((EditText)control).Text = val?.ToString();
                    }
                    if(control is CheckBox)
                    {
                        ((CheckBox)control).Checked = (bool)val;
                    }
                    if(control is Spinner)
                    {
                        var spinner = (control as Spinner);
                        Action<List<string>> action = (List<string> spinnerData) => 
                        {
                            var adapter = new ArrayAdapter<string>(CallingFragment.MainActivity, Android.Resource.Layout.SimpleSpinnerItem, spinnerData.ToArray());
                            spinner.Adapter = adapter;

                            // Selects the list item equal to the stored value, or the first item
                            // when the value is blank. Example: items ["Low", "High"] with value
                            // "High" gives selection 1.
                            var selectedItem = val?.ToString() ?? string.Empty;
                            if(!string.IsNullOrWhiteSpace(selectedItem))
                            {
                                spinner.SetSelection(spinnerData.IndexOf(selectedItem));
                            }
                            else
                            {
                                spinner.SetSelection(0);
                            }
                        };

                        // In the async path the override decides when the adapter is set; in the
                        // sync path it is set right away.
                        if(AsyncSpinner)
                        {
                            GetSpinnerData(item.Value, action);
                        }
                        else
                        {
                            action(GetSpinnerData(item.Value));
                        }             
                    }
                }
            }
        }

        /// <summary>
        /// Prefixes the title from the grid's last clicked button; example: Title "Customer" after
        /// Add gives "Add Customer". A dialog gets the title on its own window, a pushed page in
        /// the activity header.
        /// </summary>
        public override void SetTitle()
        {
            string detailText = string.Empty;
            if(CallingFragment.LastClickedButton == MP_Button.MP_AddButton)
            {
                detailText = "Add";
            }
            if(CallingFragment.LastClickedButton == MP_Button.MP_EditButton)
            {
                detailText = "Edit";
            }
            var newTitle = Title;
            if(!string.IsNullOrWhiteSpace(detailText))
            {
                newTitle = detailText + " " + Title;
            }
            if(Dialog != null)
            {
                Dialog.SetTitle(newTitle);
            }
            else
            {
                MainActivity.SetHeader(newTitle);
            }
        }

        public override void OnResume()
        {
            try
            {
                base.OnResume();
                if(Dialog != null)
                {
                    // The dialog is at most 500 dp wide, capped at the screen width. Example: a
                    // 1080 px wide screen at density 3 makes 500 dp equal 1500 px, so the width is
                    // 1080.
                    var width = System.Math.Min(ResourceManager.dpToPx(500), ResourceManager.GetScreenSize().WidthPixels);
                    Dialog.Window.SetLayout(width, ViewGroup.LayoutParams.WrapContent);
                    Dialog.SetCanceledOnTouchOutside(DismissOnTouchOutside);
                }
            }
            catch (System.Exception ex)
            {
                MessageHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Tints the buttons, the dialog title and divider (when the platform theme has them), and
        /// every bound control. Each CheckBox gets its own tinted copy of the platform check
        /// drawable.
        /// </summary>
        public override void ApplyTheme(View view, bool refresh)
        {
            base.ApplyTheme(view, refresh);
            if(buttonSave != null)
            {
                buttonSave.ApplyTheme(MainActivity);
            }
            if(buttonCancel != null)
            {
                buttonCancel.ApplyTheme(MainActivity);
            }
            if(Dialog != null)
            {
                var title = Dialog.FindViewById<TextView>(Android.Resource.Id.Title);
                if(title != null)
                {
                    title.SetTextColor(TelroTorApplication.CurrentApplication.TintColor);
                }
                var divider = Dialog.FindViewById<View>(Resources.GetIdentifier("titleDivider", "id", "android"));
                if(divider != null)
                {
                    divider.SetBackgroundColor(TelroTorApplication.CurrentApplication.TintColor);
                }
            }
            foreach(var item in BindInfos)
            {
                var control = view.FindViewById(item.Value);
                if(control != null)
                {
                    if(control is EditText)
                    {
                        var edit = (EditText)control;
                        edit.Background.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, PorterDuff.Mode.SrcAtop);
                    }
                    if(control is CheckBox)
                    {
                        var resource = Resources.GetIdentifier("btn_check_holo_light", "drawable", "android");
                        var drawable = Resources.GetDrawable(resource);
                        drawable.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, PorterDuff.Mode.SrcAtop);
                        ((CheckBox)control).SetButtonDrawable(drawable);
                    }
                    if(control is Spinner)
                    {
                        (control as Spinner).Background.SetColorFilter(TelroTorApplication.CurrentApplication.TintColor, PorterDuff.Mode.SrcAtop);
                    }
                }
            }
        }
    }
}
