// Stand-in for Mono.Android's Android.Widget: widgets that keep their state, adapters whose views become the
// list's children in order, spinners that raise ItemSelected, and popup windows shown on the activity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly List<T> items;

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : this(context, textViewResourceId, (IList<T>)objects) { }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.context = context;
            resource = textViewResourceId;
            items = objects.ToList();
        }

        public override int Count => items.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            object item = items[position];
            return item as Java.Lang.Object ?? (item == null ? null : new Java.Lang.String(item.ToString()));
        }

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false));
            view.Text = items[position]?.ToString();
            return view;
        }
    }

    public class TextView : View
    {
        string text = string.Empty;

        public TextView(Context context) : base(context)
        {
            TextSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, 14, context.Resources.DisplayMetrics);
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get => text;
            set
            {
                int before = text.Length;
                text = value ?? string.Empty;
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before, text.Length));
            }
        }

        public Java.Lang.ICharSequence HintFormatted { get; set; }
        public string Hint { get => HintFormatted?.ToString(); set => HintFormatted = value == null ? null : new Java.Lang.String(value); }
        public virtual InputTypes InputType { get; set; }
        public Color TextColor { get; private set; } = Color.Black;
        public Color HintTextColor { get; private set; }
        public virtual float TextSize { get; private set; }
        public ITransformationMethod TransformationMethod { get; set; }
        public virtual TextUtils.TruncateAt Ellipsize { get; set; }
        public bool HorizontallyScrolling { get; private set; }
        public virtual GravityFlags Gravity { get; set; }
        public virtual Typeface Typeface { get; set; } = Typeface.Default;

        public virtual void SetTextColor(Color color) { TextColor = color; }
        public void SetHintTextColor(Color color) { HintTextColor = color; }
        public virtual void SetTextSize(ComplexUnitType unit, float size) { TextSize = TypedValue.ApplyDimension(unit, size, Context.Resources.DisplayMetrics); }
        public virtual void SetHorizontallyScrolling(bool whether) { HorizontallyScrolling = whether; }
        public virtual void SetTypeface(Typeface tf, TypefaceStyle style) { Typeface = Typeface.Create(tf, style); }

        internal override Point OnMeasure()
        {
            var own = base.OnMeasure();
            // Size is estimated from the character count rather than font metrics: 10 characters
            // at a TextSize of 28 give 10 × 28 × 0.55 = 154 wide and 28 × 1.3 = 36 high, unless
            // the layout params ask for more.
            return new Point { X = Math.Max(own.X, (int)(text.Length * TextSize * 0.55f)), Y = Math.Max(own.Y, (int)(TextSize * 1.3f)) };
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Background = new GradientDrawable();
            Clickable = true;
        }
    }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context) : base(context) { }

        public virtual bool Checked { get; set; }
        public Drawable ButtonDrawable { get; private set; }

        public virtual void SetButtonDrawable(Drawable d) { ButtonDrawable = d; }

        public virtual void Toggle() { Checked = !Checked; }

        /// <summary>
        /// Returns true even with no Click handler, unlike Android, where CompoundButton returns
        /// whether a listener handled the click. The toggle still comes first.
        /// </summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            Background = new GradientDrawable();
            InputType = InputTypes.ClassText;
        }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public int ImageResource { get; private set; }
        public virtual Drawable Drawable { get; private set; }
        public ColorFilter ColorFilter { get; private set; }

        public virtual void SetImageResource(int resId)
        {
            ImageResource = resId;
            Drawable = new BitmapDrawable(BitmapFactory.DecodeResource(Context.Resources, resId));
        }

        public virtual void SetColorFilter(ColorFilter cf) { ColorFilter = cf; }

        public void SetColorFilter(Color color) { SetColorFilter(new PorterDuffColorFilter(color, PorterDuff.Mode.SrcAtop)); }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }

        public virtual Drawable IndeterminateDrawable { get; set; } = new GradientDrawable();
    }

    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public GravityFlags Gravity { get; set; }
            public float Weight { get; set; }
        }

        public LinearLayout(Context context) : base(context) { }

        public virtual Orientation Orientation { get; set; }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() =>
            Orientation == Orientation.Horizontal ? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent) : new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) => new LayoutParams(width, height);
    }

    public class RelativeLayout : ViewGroup
    {
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        public RelativeLayout(Context context) : base(context) { }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) => new LayoutParams(width, height);
    }

    public class FrameLayout : ViewGroup
    {
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        public FrameLayout(Context context) : base(context) { }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height) => new LayoutParams(width, height);
    }

    /// <summary>
    /// Any number of children may be added, unlike Android's ScrollView, which throws on a second
    /// direct child. ScrollTo is not clamped to the content either.
    /// </summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }

        public DateTime DateTime { get; set; } = DateTime.Today;

        public void UpdateDate(int year, int month, int dayOfMonth) { DateTime = new DateTime(year, month + 1, dayOfMonth); }
    }

    public class SearchView : LinearLayout
    {
        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }

        public SearchView(Context context) : base(context) { }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public virtual bool Iconified { get; set; } = true;
        public string Query { get; private set; } = string.Empty;

        /// <summary>
        /// Submit is raised even for an empty query, unlike Android, which submits only non-empty
        /// text. The change event needs new text, so SetQuery("a", false) twice raises it once.
        /// </summary>
        public void SetQuery(string query, bool submit)
        {
            query = query ?? string.Empty;
            if (query != Query)
            {
                Query = query;
                QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(false, query));
            }
            if (submit)
                QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(false, query));
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal abstract IAdapter RawAdapter { get; }
        public virtual int SelectedItemPosition { get; protected set; } = InvalidPosition;
        public virtual Java.Lang.Object SelectedItem =>
            RawAdapter != null && SelectedItemPosition >= 0 && SelectedItemPosition < RawAdapter.Count ? RawAdapter.GetItem(SelectedItemPosition) : null;
        /// <summary>
        /// With every row a child, the visible range is all rows: 0 to 4 for five rows, and
        /// LastVisiblePosition is -1 when there are none.
        /// </summary>
        public virtual int FirstVisiblePosition => 0;
        public virtual int LastVisiblePosition => ChildCount - 1;

        public abstract void SetSelection(int position);

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null)
                return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        protected void OnItemSelected(View view, int position) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, RawAdapter.GetItemId(position)));
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        T adapter;

        protected AdapterView(Context context) : base(context) { }

        internal override IAdapter RawAdapter => adapter;

        public virtual T Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old)
                    old.Changed -= OnChanged;
                adapter = value;
                if (value is BaseAdapter changing)
                    changing.Changed += OnChanged;
                OnAdapterSet();
            }
        }

        void OnChanged() => Populate();

        internal virtual void OnAdapterSet() => Populate();

        internal abstract void Populate();
    }

    // Every row is laid out (nothing scrolls off), so the children are the adapter's views in position order.
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        protected AbsListView(Context context) : base(context) { }

        public virtual bool ScrollingCacheEnabled { get; set; } = true;

        public override void SetSelection(int position) { SelectedItemPosition = position; }

        /// <summary>
        /// Each adapter change rebuilds every row with a null convertView, so nothing is recycled
        /// as on Android. A row without layout params gets match_parent by wrap_content.
        /// </summary>
        internal override void Populate()
        {
            RemoveAllViews();
            for (int i = 0; Adapter != null && i < Adapter.Count; i++)
            {
                var view = Adapter.GetView(i, null, this);
                view.LayoutParameters = view.LayoutParameters ?? new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
                Attach(view);
            }
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }

        public int HorizontalSpacing { get; private set; }
        public int VerticalSpacing { get; private set; }
        public int NumColumns { get; private set; } = 1;
        public int ColumnWidth { get; private set; }

        public virtual void SetHorizontalSpacing(int spacing) { HorizontalSpacing = spacing; }
        public virtual void SetVerticalSpacing(int spacing) { VerticalSpacing = spacing; }
        public virtual void SetNumColumns(int numColumns) { NumColumns = numColumns; }
        public virtual void SetColumnWidth(int width) { ColumnWidth = width; }
    }

    // Shows the selected item's view as its only child; a new selection raises ItemSelected.
    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        int notified = InvalidPosition;

        protected AbsSpinner(Context context) : base(context) { }

        /// <summary>
        /// A non-empty adapter selects position 0 without raising ItemSelected, unlike Android,
        /// where the spinner reports its first selection after layout. Here only SetSelection
        /// raises it.
        /// </summary>
        internal override void OnAdapterSet()
        {
            notified = InvalidPosition;
            SelectedItemPosition = Adapter?.Count > 0 ? 0 : InvalidPosition;
            Populate();
        }

        internal override void Populate()
        {
            RemoveAllViews();
            if (Adapter != null && SelectedItemPosition >= 0 && SelectedItemPosition < Adapter.Count)
                Attach(Adapter.GetView(SelectedItemPosition, null, this));
        }

        /// <summary>
        /// With three items, SetSelection(1) raises ItemSelected for 1 and a second SetSelection(1)
        /// stays silent. SetSelection(7) clears the selection and its view with no event, and since
        /// notified stays 1, a later SetSelection(1) is silent too.
        /// </summary>
        public override void SetSelection(int position)
        {
            SelectedItemPosition = Adapter != null && position >= 0 && position < Adapter.Count ? position : InvalidPosition;
            Populate();
            if (SelectedItemPosition != InvalidPosition && SelectedItemPosition != notified)
            {
                notified = SelectedItemPosition;
                OnItemSelected(GetChildAt(0), SelectedItemPosition);
            }
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context)
        {
            Background = new GradientDrawable();
        }
    }

    // A window above the activity; the activity keeps it in its list of open windows while it shows.
    public class PopupWindow : Java.Lang.Object
    {
        readonly Context context;

        public PopupWindow(Context context) { this.context = context; }

        public virtual View ContentView { get; set; }
        public virtual bool OutsideTouchable { get; set; }
        public virtual bool Focusable { get; set; }
        public bool IsShowing { get; private set; }

        /// <summary>
        /// Both ignore their arguments here, unlike Android, which keeps them for the popup's size
        /// and background.
        /// </summary>
        public virtual void SetWindowLayoutMode(int widthSpec, int heightSpec) { }
        public virtual void SetBackgroundDrawable(Drawable background) { }

        /// <summary>
        /// The anchor and offsets are unused, and a context that isn't an Activity makes the cast
        /// throw. A call while already showing calls OpenWindow again, where Android returns early.
        /// </summary>
        public virtual void ShowAsDropDown(View anchor, int xoff, int yoff)
        {
            IsShowing = true;
            ((Activity)context).OpenWindow(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            ((Activity)context).CloseWindow(this);
        }
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }

        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool SupportZoom { get; private set; } = true;

        public void SetSupportZoom(bool support) { SupportZoom = support; }
    }

    // No page is fetched: the device records the address the view was asked to load.
    public class WebView : ViewGroup
    {
        public WebView(Context context) : base(context) { }

        public virtual WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }

        public virtual void LoadUrl(string url)
        {
            Url = url;
            PackageContext.Of(Context).Record(url);
        }
    }
}
