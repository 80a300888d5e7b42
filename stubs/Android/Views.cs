// Stand-in for Mono.Android's Android.Views: a view tree without drawing, windows, and a layout inflater
// that builds views from Resources/layout/<name>.axml.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Widget;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags { NoGravity = 0, CenterHorizontal = 1, CenterVertical = 16 }

    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum SoftInput { AdjustResize = 16, AdjustPan = 32 }

    public enum ScrollbarStyles { InsideOverlay = 0, OutsideOverlay = 33554432 }

    [Flags]
    public enum WindowManagerFlags { Fullscreen = 1024 }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() : base(null) { }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public WindowManagerFlags Flags { get; set; }
        public SoftInput SoftInputMode { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        internal Window() { }

        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();
        internal Drawable Background { get; private set; }

        public virtual void SetSoftInputMode(SoftInput mode) { Attributes.SoftInputMode = mode; }
        public virtual void ClearFlags(WindowManagerFlags flags) { Attributes.Flags &= ~flags; }
        public virtual void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask); }
        public virtual void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
        public virtual void SetBackgroundDrawable(Drawable drawable) { Background = drawable; }
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        EventHandler click;

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public virtual int Id { get; set; } = NoId;
        public virtual Java.Lang.Object Tag { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Clickable { get; set; }
        public virtual Drawable Background { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        internal ViewGroup ParentView { get; set; }
        public int Left { get; set; }
        public int ScrollX { get; set; }
        public int ScrollY { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        /// <summary>
        /// A positive layout-param height wins over the measured one here, unlike Android, where
        /// Height is what layout gave. Match_parent and wrap_content are negative, so they fall
        /// back to MeasuredHeight, which is 0 before Measure.
        /// </summary>
        public int Height => LayoutParameters?.Height > 0 ? LayoutParameters.Height : MeasuredHeight;
        public virtual ScrollbarStyles ScrollBarStyle { get; set; }
        public virtual bool ScrollbarFadingEnabled { get; set; } = true;
        /// <summary>
        /// Always null here, unlike Android, which gives a token once the view is attached to a
        /// window.
        /// </summary>
        public virtual IBinder WindowToken => null;

        public event EventHandler Click
        {
            add { click += value; Clickable = true; }
            remove { click -= value; }
        }

        public event EventHandler<TouchEventArgs> Touch;

        internal bool HasClickHandler => click != null;

        public virtual bool PerformClick()
        {
            if (click == null)
                return false;
            click(this, EventArgs.Empty);
            return true;
        }

        // A finger on the view: its touch listener first; unless that handles the touch, a clickable view
        // takes it and clicks (when enabled). False when the touch goes on to the parent.
        internal bool Tap()
        {
            var args = new TouchEventArgs(false);
            Touch?.Invoke(this, args);
            if (args.Handled)
                return true;
            if (Clickable && Enabled)
                PerformClick();
            return Clickable;
        }

        public View FindViewById(int id) => Find(v => v.Id == id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public View FindViewWithTag(Java.Lang.Object tag) => Find(v => Equals(tag, v.Tag));

        internal virtual View Find(Func<View, bool> match) => match(this) ? this : null;

        public virtual void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); }

        public virtual void SetBackgroundDrawable(Drawable background) { Background = background; }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
        }

        /// <summary>
        /// Both specs are ignored here, unlike Android, where they bound the size. A plain View
        /// with params 100 by wrap_content and padding 8 all round measures 116 by 16.
        /// </summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var size = OnMeasure();
            MeasuredWidth = size.X + PaddingLeft + PaddingRight;
            MeasuredHeight = size.Y + PaddingTop + PaddingBottom;
        }

        internal virtual Point OnMeasure() => new Point { X = Math.Max(LayoutParameters?.Width ?? 0, 0), Y = Math.Max(LayoutParameters?.Height ?? 0, 0) };

        public virtual void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }

        public virtual void ClearFocus() { }
    }

    public class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public virtual void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom;
            }
        }

        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public virtual int ChildCount => children.Count;

        public virtual View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual int IndexOfChild(View child) => children.IndexOf(child);

        public virtual void AddView(View child) => AddView(child, -1, child.LayoutParameters ?? GenerateDefaultLayoutParams());

        public virtual void AddView(View child, LayoutParams layoutParams) => AddView(child, -1, layoutParams);

        public virtual void AddView(View child, int index, LayoutParams layoutParams)
        {
            if (child.ParentView != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = layoutParams;
            Attach(child, index);
        }

        internal void Attach(View child, int index = -1)
        {
            child.ParentView = this;
            if (index < 0) children.Add(child); else children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.ParentView = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.ParentView = null;
            children.Clear();
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        internal virtual LayoutParams GenerateLayoutParams(int width, int height) => new MarginLayoutParams(width, height);

        internal override View Find(Func<View, bool> match)
        {
            if (match(this))
                return this;
            foreach (var child in children)
            {
                var found = child.Find(match);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override Point OnMeasure()
        {
            int width = 0, height = 0;
            // Any group but a horizontal LinearLayout adds up its children's heights, so a
            // FrameLayout stacks them where Android overlaps them. Margins and weights are not
            // counted.
            bool across = this is LinearLayout linear && linear.Orientation == Orientation.Horizontal;
            foreach (var child in children.Where(c => c.Visibility != ViewStates.Gone))
            {
                child.Measure(0, 0);
                width = across ? width + child.MeasuredWidth : Math.Max(width, child.MeasuredWidth);
                height = across ? Math.Max(height, child.MeasuredHeight) : height + child.MeasuredHeight;
            }
            var own = base.OnMeasure();
            return new Point { X = Math.Max(width, own.X), Y = Math.Max(height, own.Y) };
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly string[] WidgetNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        internal LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public virtual View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view;
            // The framework's spinner item becomes a bare TextView with the text1 id and no layout
            // params, even when a root is passed.
            if (resource == Android.Resource.Layout.SimpleSpinnerItem)
                view = new TextView(Context) { Id = Android.Resource.Id.Text1 };
            else
            {
                if (!Context.Resources.TryGetName(resource, out string type, out string name) || type != "layout")
                    throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + resource.ToString("x"));
                var file = System.IO.Path.Combine(Android.Content.Res.Resources.Folder, "layout", name + ".axml");
                var element = XDocument.Load(file).Root;
                view = Create(element);
                if (root != null)
                    view.LayoutParameters = Params(root, element);
                AddChildren(view, element);
            }
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        void AddChildren(View parent, XElement element)
        {
            foreach (var child in element.Elements())
            {
                var view = Create(child);
                var group = (ViewGroup)parent;
                group.AddView(view, Params(group, child));
                AddChildren(view, child);
            }
        }

        ViewGroup.LayoutParams Params(ViewGroup parent, XElement element)
        {
            var p = parent.GenerateLayoutParams(Size(Attr(element, "layout_width")), Size(Attr(element, "layout_height")));
            if (p is ViewGroup.MarginLayoutParams m)
            {
                int all = Size(Attr(element, "layout_margin"), 0);
                m.SetMargins(Size(Attr(element, "layout_marginLeft"), all), Size(Attr(element, "layout_marginTop"), all),
                    Size(Attr(element, "layout_marginRight"), all), Size(Attr(element, "layout_marginBottom"), all));
            }
            return p;
        }

        static string Attr(XElement element, string name) =>
            (string)element.Attributes().FirstOrDefault(a => a.Name.LocalName == name && a.Name.NamespaceName.StartsWith("http://schemas.android.com/apk/res"));

        /// <summary>
        /// A missing or unparseable size gives the default, which is WrapContent unless stated,
        /// where Android throws on a missing layout_width or layout_height. Px is kept and every
        /// other unit, sp included, is scaled by Density, so 12dp at 2 gives 24 and 1.5dp at 1.5
        /// gives (int)2.75 = 2.
        /// </summary>
        int Size(string value, int otherwise = ViewGroup.LayoutParams.WrapContent)
        {
            if (value == null)
                return otherwise;
            if (value == "match_parent" || value == "fill_parent")
                return ViewGroup.LayoutParams.MatchParent;
            string number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            if (!float.TryParse(number, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float size))
                return otherwise;
            return value.EndsWith("px") ? (int)size : (int)(size * Context.Resources.DisplayMetrics.Density + 0.5f);
        }

        View Create(XElement element)
        {
            string name = element.Name.LocalName;
            Type type = name.Contains('.')
                ? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                : WidgetNamespaces.Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(t => t != null);
            if (type == null)
                throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
            var view = (View)Activator.CreateInstance(type, Context);
            var resources = Context.Resources;
            // Only id, text, hint, inputType, orientation and visibility are read from the element
            // itself. The id is looked up by the part after its slash in the app's package, even
            // for @android:id names.
            string id = Attr(element, "id");
            if (id != null)
                view.Id = resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id", Context.PackageName);
            if (view is TextView text)
            {
                string value = Attr(element, "text"), hint = Attr(element, "hint"), input = Attr(element, "inputType");
                if (value != null)
                    text.Text = Text(value);
                if (hint != null)
                    text.Hint = Text(hint);
                // Any inputType other than number or textPassword, such as phone or
                // text|textCapWords, becomes plain ClassText.
                if (input != null)
                    text.InputType = input == "number" ? InputTypes.ClassNumber
                        : input == "textPassword" ? InputTypes.ClassText | InputTypes.TextVariationPassword : InputTypes.ClassText;
            }
            if (view is LinearLayout linear && Attr(element, "orientation") is string orientation)
                linear.Orientation = orientation == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
            switch (Attr(element, "visibility"))
            {
                case "invisible": view.Visibility = ViewStates.Invisible; break;
                case "gone": view.Visibility = ViewStates.Gone; break;
            }
            return view;
        }

        string Text(string value) =>
            value.StartsWith("@string/") ? Context.Resources.GetString(Context.Resources.GetIdentifier(value.Substring(8), "string", Context.PackageName)) : value;
    }
}
