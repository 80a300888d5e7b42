// Stand-in for Mono.Android's Android.App: application and activity life cycle, fragments with a
// FragmentManager (transactions, back stack), dialog fragments, and dialogs kept in the activity's window list.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1 }

    public enum FragmentTransit { None = 0, FragmentOpen = 4097, FragmentFade = 4099, FragmentClose = 8194 }

    [Flags]
    public enum PopBackStackFlags { None = 0, Inclusive = 1 }

    public class Application : ContextWrapper
    {
        static Application current;

        public Application() : base(null) { }

        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(null) { }

        public static Context Context => current;

        public virtual void OnCreate() { }

        internal void Attach(PackageContext package)
        {
            BaseContext = package;
            package.Application = this;
            current = this;
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar() { }

        public bool IsShowing { get; private set; } = true;

        public virtual void Hide() { IsShowing = false; }
    }

    public class Activity : ContextThemeWrapper
    {
        readonly List<Java.Lang.Object> windows = new List<Java.Lang.Object>();

        public Activity()
        {
            FragmentManager = new FragmentManager(this);
        }

        public Application Application { get; private set; }
        public virtual Window Window { get; } = new Window();
        public virtual ActionBar ActionBar { get; } = new ActionBar();
        public virtual FragmentManager FragmentManager { get; }
        public virtual View CurrentFocus { get; internal set; }
        public bool IsFinishing { get; private set; }
        internal FrameLayout Content { get; private set; }

        // Dialogs and popup windows now showing, oldest first.
        internal IReadOnlyList<Java.Lang.Object> Windows { get { lock (windows) return windows.ToList(); } }

        internal void Attach(Application application)
        {
            Application = application;
            BaseContext = application;
            Content = new FrameLayout(this) { Id = Android.Resource.Id.Content };
        }

        internal void PerformCreate() => OnCreate(null);

        internal void OpenWindow(Java.Lang.Object window) { lock (windows) windows.Add(window); }

        internal void CloseWindow(Java.Lang.Object window) { lock (windows) windows.Remove(window); }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        public virtual void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.From(this).Inflate(layoutResID, Content, true);
        }

        public View FindViewById(int id) => Content.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void RunOnUiThread(Action action)
        {
            var main = UiThread.Main;
            if (main == null || main.IsCurrent)
                action();
            else
                main.Enqueue(action);
        }

        /// <summary>
        /// Only sets IsFinishing here; on Android, Finish also ends the activity, which runs
        /// through its pause, stop and destroy callbacks.
        /// </summary>
        public virtual void Finish() { IsFinishing = true; }

        public override Java.Lang.Object GetSystemService(string name) =>
            name == LayoutInflaterService ? LayoutInflater.From(this) : base.GetSystemService(name);
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        public Resources Resources => Activity.Resources;
        public virtual View View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded { get; internal set; }
        public bool IsHidden { get; internal set; }
        public bool RetainInstance { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnDestroyView() { }
    }

    public class DialogFragment : Fragment
    {
        Dialog dialog;
        bool cancelable = true, dismissed, viewDestroyed;
        internal int BackStackId = -1;

        public virtual Dialog Dialog => dialog;
        public bool ShowsDialog { get; set; } = true;

        public virtual bool Cancelable
        {
            get => cancelable;
            set { cancelable = value; dialog?.SetCancelable(value); }
        }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        public virtual int Show(FragmentTransaction transaction, string tag)
        {
            dismissed = false;
            transaction.Add(this, tag);
            BackStackId = transaction.Commit();
            return BackStackId;
        }

        public virtual void Show(FragmentManager manager, string tag)
        {
            dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual void Dismiss()
        {
            if (dismissed)
                return;
            dismissed = true;
            viewDestroyed = true;
            dialog?.Dismiss();
            if (BackStackId >= 0)
            {
                FragmentManager.PopBackStack(BackStackId, PopBackStackFlags.Inclusive);
                BackStackId = -1;
            }
            else
                FragmentManager.BeginTransaction().Remove(this).Commit();
        }

        public override void OnDestroyView()
        {
            if (dialog != null)
            {
                viewDestroyed = true;
                dialog.Dismiss();
                dialog = null;
            }
        }

        internal void CreateDialog()
        {
            viewDestroyed = false;
            dialog = OnCreateDialog(null);
            dialog.Owner = this;
        }

        internal void ShowDialog(View view)
        {
            if (view != null)
                dialog.SetContentView(view);
            dialog.SetCancelable(cancelable);
            dialog.Show();
        }

        internal void OnDialogDismissed()
        {
            if (!viewDestroyed)
                Dismiss();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal enum Op { Add, Remove, Hide, Show, Detach, Attach }

        readonly FragmentManager manager;
        bool committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        internal List<(Op Op, Fragment Fragment, int Container, string Tag)> Ops { get; } = new List<(Op, Fragment, int, string)>();
        internal bool AddToBack { get; private set; }
        internal string Name { get; private set; }
        public FragmentTransit Transition { get; private set; }

        FragmentTransaction Do(Op op, Fragment fragment, int container = 0, string tag = null)
        {
            Ops.Add((op, fragment, container, tag));
            return this;
        }

        public virtual FragmentTransaction Add(int containerViewId, Fragment fragment) => Do(Op.Add, fragment, containerViewId);
        public virtual FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Do(Op.Add, fragment, containerViewId, tag);
        public virtual FragmentTransaction Add(Fragment fragment, string tag) => Do(Op.Add, fragment, 0, tag);
        public virtual FragmentTransaction Remove(Fragment fragment) => Do(Op.Remove, fragment);
        public virtual FragmentTransaction Hide(Fragment fragment) => Do(Op.Hide, fragment);
        public virtual FragmentTransaction Show(Fragment fragment) => Do(Op.Show, fragment);
        public virtual FragmentTransaction Detach(Fragment fragment) => Do(Op.Detach, fragment);
        public virtual FragmentTransaction Attach(Fragment fragment) => Do(Op.Attach, fragment);
        /// <summary>
        /// The transit is only recorded here; on Android it selects the animation played when the
        /// transaction runs.
        /// </summary>
        public virtual FragmentTransaction SetTransition(FragmentTransit transit) { Transition = transit; return this; }

        public virtual FragmentTransaction AddToBackStack(string name)
        {
            AddToBack = true;
            Name = name;
            return this;
        }

        public virtual int Commit()
        {
            if (committed)
                throw new InvalidOperationException("commit already called");
            committed = true;
            return manager.Commit(this);
        }
    }

    // Runs each commit and pop at once; one started while another runs waits until that one is done.
    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<(int Id, string Name, FragmentTransaction Transaction)> backStack = new List<(int, string, FragmentTransaction)>();
        readonly Queue<Action> pending = new Queue<Action>();
        bool executing;
        int nextId;

        internal FragmentManager(Activity activity) { this.activity = activity; }

        internal IReadOnlyList<Fragment> Fragments => added;

        public virtual FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public virtual int BackStackEntryCount => backStack.Count;

        public virtual Fragment FindFragmentByTag(string tag) => added.LastOrDefault(f => f.Tag == tag);

        public virtual bool ExecutePendingTransactions()
        {
            bool any = pending.Count > 0;
            Run();
            return any;
        }

        public virtual void PopBackStack() => Enqueue(() => PopAbove(backStack.Count - 1));

        public virtual void PopBackStack(string name, PopBackStackFlags flags) => Enqueue(() =>
        {
            if (name == null)
                PopAbove((flags & PopBackStackFlags.Inclusive) != 0 ? 0 : backStack.Count - 1);
            else
                PopTo(backStack.FindLastIndex(r => r.Name == name), flags);
        });

        public virtual void PopBackStack(int id, PopBackStackFlags flags) => Enqueue(() => PopTo(backStack.FindLastIndex(r => r.Id == id), flags));

        internal int Commit(FragmentTransaction transaction)
        {
            int id = transaction.AddToBack ? nextId++ : -1;
            Enqueue(() =>
            {
                if (transaction.AddToBack)
                    backStack.Add((id, transaction.Name, transaction));
                foreach (var op in transaction.Ops)
                    Apply(op.Op, op.Fragment, op.Container, op.Tag);
            });
            return id;
        }

        void Enqueue(Action action)
        {
            pending.Enqueue(action);
            Run();
        }

        void Run()
        {
            if (executing)
                return;
            executing = true;
            try
            {
                while (pending.Count > 0)
                    pending.Dequeue()();
            }
            finally { executing = false; }
        }

        void PopTo(int index, PopBackStackFlags flags)
        {
            if (index >= 0)
                PopAbove((flags & PopBackStackFlags.Inclusive) != 0 ? index : index + 1);
        }

        // Pops every back stack entry from index up, undoing each one's operations in reverse order.
        void PopAbove(int index)
        {
            while (index >= 0 && backStack.Count > index)
            {
                var record = backStack[backStack.Count - 1];
                backStack.RemoveAt(backStack.Count - 1);
                foreach (var op in Enumerable.Reverse(record.Transaction.Ops))
                    Apply(Reverse(op.Op), op.Fragment, op.Container, op.Tag);
            }
        }

        static FragmentTransaction.Op Reverse(FragmentTransaction.Op op)
        {
            switch (op)
            {
                case FragmentTransaction.Op.Add: return FragmentTransaction.Op.Remove;
                case FragmentTransaction.Op.Remove: return FragmentTransaction.Op.Add;
                case FragmentTransaction.Op.Hide: return FragmentTransaction.Op.Show;
                case FragmentTransaction.Op.Show: return FragmentTransaction.Op.Hide;
                case FragmentTransaction.Op.Detach: return FragmentTransaction.Op.Attach;
                default: return FragmentTransaction.Op.Detach;
            }
        }

        void Apply(FragmentTransaction.Op op, Fragment fragment, int container, string tag)
        {
            switch (op)
            {
                case FragmentTransaction.Op.Add:
                    if (added.Contains(fragment))
                        throw new InvalidOperationException("Fragment already added: " + fragment);
                    added.Add(fragment);
                    fragment.FragmentManager = this;
                    fragment.Activity = activity;
                    fragment.Tag = tag ?? fragment.Tag;
                    fragment.Id = container != 0 ? container : fragment.Id;
                    fragment.IsAdded = true;
                    fragment.IsHidden = false;
                    fragment.OnCreate(null);
                    CreateView(fragment);
                    fragment.OnResume();
                    break;
                case FragmentTransaction.Op.Remove:
                    if (!added.Remove(fragment))
                        break;
                    DestroyView(fragment);
                    fragment.IsAdded = false;
                    fragment.Activity = null;
                    break;
                case FragmentTransaction.Op.Hide:
                case FragmentTransaction.Op.Show:
                    bool hide = op == FragmentTransaction.Op.Hide;
                    if (fragment.IsHidden == hide)
                        break;
                    fragment.IsHidden = hide;
                    if (fragment.View != null)
                        fragment.View.Visibility = hide ? ViewStates.Gone : ViewStates.Visible;
                    fragment.OnHiddenChanged(hide);
                    break;
                // Here Detach only destroys the view, and the fragment stays in the added list
                // with IsAdded still true; on Android, detaching also removes the fragment from
                // the manager's added fragments, so IsAdded becomes false.
                case FragmentTransaction.Op.Detach:
                    DestroyView(fragment);
                    break;
                case FragmentTransaction.Op.Attach:
                    if (fragment.View == null)
                        CreateView(fragment);
                    break;
            }
        }

        void CreateView(Fragment fragment)
        {
            var inflater = LayoutInflater.From(activity);
            if (fragment is DialogFragment dialogFragment && (dialogFragment.ShowsDialog = fragment.Id == 0))
            {
                dialogFragment.CreateDialog();
                fragment.View = fragment.OnCreateView(inflater, null, null);
                dialogFragment.ShowDialog(fragment.View);
                return;
            }
            var container = activity.FindViewById(fragment.Id) as ViewGroup
                ?? throw new ArgumentException("No view found for id 0x" + fragment.Id.ToString("x") + " for fragment " + fragment);
            var view = fragment.OnCreateView(inflater, container, null);
            fragment.View = view;
            if (view == null)
                return;
            container.AddView(view);
            if (fragment.IsHidden)
                view.Visibility = ViewStates.Gone;
        }

        static void DestroyView(Fragment fragment)
        {
            var view = fragment.View;
            fragment.OnDestroyView();
            view?.ParentView?.RemoveView(view);
            fragment.View = null;
        }
    }

    public class Dialog : Java.Lang.Object
    {
        LinearLayout decor;
        TextView titleView;
        View content;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; }
        public virtual Window Window { get; } = new Window();
        public bool IsShowing { get; private set; }
        public string Title { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public bool CanceledOnTouchOutside { get; private set; }
        internal DialogFragment Owner { get; set; }
        internal View Decor => decor;

        public event EventHandler ShowEvent;

        public void SetTitle(string title)
        {
            Title = title;
            if (titleView != null)
                titleView.Text = title;
        }

        public virtual void SetContentView(View view) { content = view; }
        public virtual void SetCancelable(bool flag) { Cancelable = flag; }
        public virtual void SetCanceledOnTouchOutside(bool cancel) { CanceledOnTouchOutside = cancel; }
        /// <summary>
        /// The message is ignored here; on Android it is sent when the dialog is dismissed.
        /// </summary>
        public virtual void SetDismissMessage(Message msg) { }

        public virtual View FindViewById(int id) => decor?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        // Builds the window's views when it is first shown: the title, then what the dialog holds.
        internal virtual void OnCreate(LinearLayout frame)
        {
            if (Title != null)
                frame.AddView(titleView = new TextView(Context) { Id = Android.Resource.Id.Title, Text = Title });
            if (content != null)
                frame.AddView(content);
        }

        public virtual void Show()
        {
            if (UiThread.Main is UiThread main && !main.IsCurrent)
            {
                main.Enqueue(Show);
                return;
            }
            if (IsShowing)
                return;
            if (decor == null)
            {
                decor = new LinearLayout(Context) { Orientation = Orientation.Vertical };
                OnCreate(decor);
            }
            IsShowing = true;
            ((Activity)Context).OpenWindow(this);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dismiss()
        {
            if (UiThread.Main is UiThread main && !main.IsCurrent)
            {
                main.Enqueue(Dismiss);
                return;
            }
            if (!IsShowing)
                return;
            IsShowing = false;
            ((Activity)Context).CloseWindow(this);
            Owner?.OnDialogDismissed();
        }

        public virtual void Cancel() => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> buttons =
            new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
        readonly Dictionary<int, Button> buttonViews = new Dictionary<int, Button>();
        TextView messageView;

        protected AlertDialog(Context context) : base(context) { }

        public string Message { get; private set; }

        public void SetMessage(string message)
        {
            Message = message;
            if (messageView != null)
                messageView.Text = message;
        }

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => buttons[whichButton] = (text, handler);

        public virtual Button GetButton(int whichButton) => buttonViews.TryGetValue(whichButton, out var button) ? button : null;

        internal override void OnCreate(LinearLayout frame)
        {
            base.OnCreate(frame);
            if (Message != null)
                frame.AddView(messageView = new TextView(Context) { Id = Android.Resource.Id.Message, Text = Message });
            var bar = new LinearLayout(Context);
            foreach (var pair in buttons)
            {
                int which = pair.Key;
                var handler = pair.Value.Handler;
                var button = new Button(Context) { Id = which == -1 ? Android.Resource.Id.Button1 : which == -2 ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3, Text = pair.Value.Text };
                button.Click += (s, e) =>
                {
                    handler?.Invoke(this, new DialogClickEventArgs(which));
                    Dismiss();
                };
                buttonViews[which] = button;
                bar.AddView(button);
            }
            frame.AddView(bar);
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();
            string title, message;
            bool cancelable = true;

            public Builder(Context context) { this.context = context; }

            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public virtual Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add(((int)DialogButtonType.Positive, text, handler)); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add(((int)DialogButtonType.Negative, text, handler)); return this; }

            public virtual AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                if (title != null)
                    dialog.SetTitle(title);
                dialog.SetMessage(message);
                dialog.SetCancelable(cancelable);
                foreach (var button in buttons)
                    dialog.SetButton(button.Which, button.Text, button.Handler);
                return dialog;
            }

            public virtual AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        internal override void OnCreate(LinearLayout frame)
        {
            frame.AddView(new ProgressBar(Context) { Id = Android.Resource.Id.Progress });
            base.OnCreate(frame);
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
        }

        /// <summary>
        /// callBack is ignored here, so no DateSet handler runs; on Android it is called when the
        /// user sets a date.
        /// </summary>
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
        }

        public virtual DatePicker DatePicker { get; }

        internal override void OnCreate(LinearLayout frame)
        {
            SetContentView(DatePicker);
            base.OnCreate(frame);
        }
    }
}
