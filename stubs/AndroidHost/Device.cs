// The device's part: installs an app from its manifest, starts it on the main thread and drives it the way a
// finger does, then reads the screen back as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace AndroidHost
{
    public sealed class Device
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        readonly UiThread ui = new UiThread();
        PackageContext package;
        int shownIntents, shownPages, shownCrashes;

        Device() { }

        public static TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
        public string PackageName => package.PackageName;
        public Application Application { get; private set; }
        public Activity Activity { get; private set; }
        public IReadOnlyList<Intent> Intents { get { lock (package.StartedIntents) return package.StartedIntents.ToList(); } }
        public IReadOnlyList<string> Pages { get { lock (package.LoadedPages) return package.LoadedPages.ToList(); } }
        public IReadOnlyList<Exception> Crashes { get { lock (ui.Crashes) return ui.Crashes.ToList(); } }

        // Installs <appName> (its manifest is <appName>/AndroidManifest.xml beside this program) with its own
        // data folder as HOME (its Documents folder is the app's Personal folder), creates its Application,
        // and starts its launcher activity.
        public static Device Start(string appName, string dataDir)
        {
            Directory.CreateDirectory(Path.Combine(dataDir, "Documents"));
            Environment.SetEnvironmentVariable("HOME", Path.GetFullPath(dataDir));
            var manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, appName, "AndroidManifest.xml")).Root;
            var app = Assembly.Load(appName);
            ResourceIdManager.AppAssembly = ResourceIdManager.AppAssembly ?? app;
            var application = manifest.Element("application");
            var launcher = application.Elements("activity").FirstOrDefault(a => a.Descendants("category")
                .Any(c => (string)c.Attribute(AndroidNs + "name") == "android.intent.category.LAUNCHER"));
            var applicationType = FindType(app, (string)application.Attribute(AndroidNs + "name"), t => t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
            var activityType = FindType(app, (string)launcher?.Attribute(AndroidNs + "name"), t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException(appName + " has no launcher activity");
            var device = new Device();
            device.Run(() =>
            {
                device.package = new PackageContext((string)manifest.Attribute("package"), app);
                device.Application = (Application)Activator.CreateInstance(applicationType);
                device.Application.Attach(device.package);
                device.Application.OnCreate();
                device.Activity = (Activity)Activator.CreateInstance(activityType);
                device.Activity.Attach(device.Application);
                device.Activity.PerformCreate();
            });
            return device;
        }

        // The manifest's class if it names one, else the one the app's code marks (as the build would put it in the manifest).
        static Type FindType(Assembly app, string name, Func<Type, bool> marked)
        {
            var assemblies = new[] { app }.Concat(app.GetReferencedAssemblies().Select(Assembly.Load)).ToList();
            return name != null
                ? assemblies.Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                : assemblies.SelectMany(a => a.GetTypes()).FirstOrDefault(t => !t.IsAbstract && marked(t));
        }

        // Runs a finger's action on the main thread, then waits until the work it set off is done.
        void Run(Action action)
        {
            ui.Invoke(() =>
            {
                try { action(); }
                catch (Exception ex) { lock (ui.Crashes) ui.Crashes.Add(ex); }
            });
            if (!ui.WaitIdle(Timeout))
                throw new TimeoutException("the app is still busy after " + Timeout.TotalSeconds + "s");
        }

        // Looks a view up on the main thread (throwing if it is not on screen), then acts on it.
        void Act<T>(Func<T> find, Action<T> act)
        {
            T target = default;
            ui.Invoke(() => target = find());
            Run(() => act(target));
        }

        public void Tap(string target) => Act(() => Find(target, v => true), Tap);

        // Taps row n, or the view named in it (a row's own button).
        public void Row(int n, string view = null) => Act(() => view == null ? RowView(n) : Find(view, v => true, RowView(n)), Tap);

        public void Disclose(int n) => Act(() => Views(RowView(n)).LastOrDefault(v => v is ImageView && v.Clickable) ?? throw new ArgumentException("row " + n + " has no disclosure"), Tap);

        public void Type(string field, string text)
        {
            var date = field == "date" ? DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture) : default;
            Act(() => Enabled(field == "date" ? Views(Top()).OfType<DatePicker>().FirstOrDefault() ?? Find(field, v => v is DatePicker)
                : Find(field, v => v is TextView || v is SearchView)), view =>
            {
                if (view is SearchView search)
                    search.SetQuery(text, false);
                else if (view is DatePicker picker)
                    picker.DateTime = date;
                else
                {
                    Activity.CurrentFocus = view;
                    ((TextView)view).Text = text;
                }
            });
        }

        public void Pick(string spinner, string item) => Act(() =>
        {
            var view = (Spinner)Enabled(Find(spinner, v => v is Spinner));
            var items = Items(view);
            int index = items.IndexOf(item);
            index = index >= 0 ? index : items.FindIndex(i => string.Equals(i, item, StringComparison.OrdinalIgnoreCase));
            return index >= 0 ? (view, index) : throw new ArgumentException("no item '" + item + "' in " + spinner);
        }, pick => pick.view.SetSelection(pick.index));

        public void Tick(string box) => Act(() => Find(box, v => v is CheckBox), Tap);

        // The back key: closes the top dialog or popup, else pops the fragment back stack, else leaves the app.
        public void Back() => Run(() =>
        {
            // Any popup on top is dismissed here, even one that is not focusable. On Android the
            // back key reaches a PopupWindow, and so closes it, only when the popup is focusable.
            var top = Activity.Windows.LastOrDefault();
            if (top is Dialog dialog)
            {
                if (dialog.Cancelable)
                    dialog.Cancel();
            }
            else if (top is PopupWindow popup)
                popup.Dismiss();
            else if (Activity.FragmentManager.BackStackEntryCount > 0)
                Activity.FragmentManager.PopBackStack();
            else
                Activity.Finish();
        });

        // A touch on the view goes to its listener, then up the tree to the first view that takes clicks
        // (a row of a list is clicked through its list).
        void Tap(View view)
        {
            for (View v = view; v != null; v = v.ParentView)
            {
                if (v.Tap())
                    return;
                if (v.ParentView is AbsListView list)
                {
                    int position = list.IndexOfChild(v);
                    list.PerformItemClick(v, position, list.Adapter.GetItemId(position));
                    return;
                }
            }
        }

        View RowView(int n)
        {
            var list = Views(Top()).OfType<AbsListView>().FirstOrDefault() ?? throw new ArgumentException("no list on screen");
            return list.GetChildAt(n) ?? throw new ArgumentException("no row " + n);
        }

        // What a finger can reach: the top dialog or popup if one is open, else the activity's visible views.
        View Top()
        {
            var top = Activity.Windows.LastOrDefault();
            return top is Dialog dialog ? dialog.Decor : top is PopupWindow popup ? popup.ContentView : Activity.Content;
        }

        View Find(string target, Func<View, bool> kind, View root = null) =>
            Views(root ?? Top()).FirstOrDefault(v => kind(v) && (Name(v.Id) == target || v is ImageView i && i.ImageResource != 0 && Entry(i.ImageResource) == target))
            ?? Views(root ?? Top()).FirstOrDefault(v => kind(v) && v is TextView t && string.Equals(t.Text, target, StringComparison.OrdinalIgnoreCase))
            ?? throw new ArgumentException("'" + target + "' is not on screen");

        View Enabled(View view) => view.Enabled ? view : throw new ArgumentException("'" + Name(view.Id) + "' is disabled");

        static IEnumerable<View> Views(View root)
        {
            if (root == null || root.Visibility != ViewStates.Visible)
                yield break;
            yield return root;
            if (root is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var v in Views(group.GetChildAt(i)))
                        yield return v;
        }

        static List<string> Items(AdapterView view) =>
            Enumerable.Range(0, view.RawAdapter?.Count ?? 0).Select(i => view.RawAdapter.GetItem(i)?.ToString()).ToList();

        string Entry(int id) => Activity.Resources.TryGetName(id, out _, out string name) ? name : id.ToString();

        string Name(int id)
        {
            if (id == View.NoId)
                return null;
            var framework = typeof(Android.Resource.Id).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id);
            return framework != null ? "android:" + framework.Name.ToLowerInvariant() : Entry(id);
        }

        // The screen as text: the activity's visible views, then open dialogs and popups, then what the app
        // asked of the device (intents, pages) and any crash since the last look.
        public string Screen()
        {
            string text = null;
            ui.Invoke(() =>
            {
                var screen = new StringBuilder();
                if ((Activity.Window.Attributes.Flags & WindowManagerFlags.Fullscreen) != 0)
                    screen.AppendLine("(full screen)");
                if (Activity.IsFinishing)
                    screen.AppendLine("(app closed)");
                Describe(Activity.Content, screen, "");
                foreach (var window in Activity.Windows)
                {
                    if (window is Dialog dialog)
                    {
                        screen.AppendLine("-- dialog --");
                        Describe(dialog.Decor, screen, "  ");
                    }
                    else if (window is PopupWindow popup)
                    {
                        screen.AppendLine("-- popup --");
                        Describe(popup.ContentView, screen, "  ");
                    }
                }
                var intents = Intents;
                var pages = Pages;
                var crashes = Crashes;
                foreach (var intent in intents.Skip(shownIntents))
                    screen.AppendLine(">> intent: " + intent);
                foreach (var page in pages.Skip(shownPages))
                    screen.AppendLine(">> page: " + page);
                foreach (var crash in crashes.Skip(shownCrashes))
                    screen.AppendLine("!! crash: " + crash.GetType().Name + ": " + crash.Message);
                (shownIntents, shownPages, shownCrashes) = (intents.Count, pages.Count, crashes.Count);
                text = screen.ToString();
            });
            return text;
        }

        void Describe(View view, StringBuilder screen, string indent)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            string name = Name(view.Id);
            switch (view)
            {
                case AbsListView list:
                    for (int i = 0; i < list.ChildCount; i++)
                        screen.AppendLine(indent + Row(list.GetChildAt(i), i));
                    if (list.ChildCount == 0)
                        screen.AppendLine(indent + "(no rows)");
                    return;
                case Spinner spinner:
                    screen.AppendLine(indent + name + " = " + spinner.SelectedItem + "  {" + string.Join("|", Items(spinner)) + "}");
                    return;
                case CheckBox box:
                    screen.AppendLine(indent + name + " [" + (box.Checked ? "x" : " ") + "] " + box.Text);
                    return;
                case EditText edit:
                    bool secret = (edit.InputType & Android.Text.InputTypes.TextVariationPassword) != 0;
                    screen.AppendLine(indent + name + " = \"" + (secret ? new string('*', edit.Text.Length) : edit.Text) + "\"" + (edit.Enabled ? "" : " (read only)"));
                    return;
                case Button button:
                    screen.AppendLine(indent + "[" + button.Text + "]" + (name != null ? " " + name : ""));
                    return;
                case TextView label:
                    if (name != null && label.Text.Length > 0)
                        screen.AppendLine(indent + name + ": " + label.Text.Replace("\n", "\n" + indent + "  "));
                    return;
                case SearchView search:
                    screen.AppendLine(indent + name + " = \"" + search.Query + "\"");
                    return;
                case WebView web:
                    screen.AppendLine(indent + "web: " + web.Url);
                    return;
                case DatePicker picker:
                    screen.AppendLine(indent + "date = " + picker.DateTime.ToString("yyyy-MM-dd"));
                    return;
                case ProgressBar _:
                    screen.AppendLine(indent + "(working...)");
                    return;
            }
            if (!(view is ViewGroup group))
                return;
            var children = Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt).Where(c => c.Visibility == ViewStates.Visible).ToList();
            var buttons = children.OfType<ImageView>().Where(i => i.Clickable).ToList();
            if (buttons.Any())
                screen.AppendLine(indent + (name ?? "buttons") + ": " + string.Join(" ", buttons.Select(b => b.ImageResource != 0 ? Entry(b.ImageResource) : Name(b.Id))));
            if (children.Any() && children.All(c => c is TextView t && t.Id == View.NoId && !(t is EditText) && !(t is Button)))
            {
                screen.AppendLine(indent + (name != null ? name + ": " : "") + string.Join(" | ", children.Cast<TextView>().Select(t => t.Text)));
                return;
            }
            foreach (var child in children.Except(buttons))
            {
                if (child.Clickable && child is ViewGroup item && !(child is AdapterView))
                    screen.AppendLine(indent + "[" + string.Join(" ", Views(item).OfType<TextView>().Select(t => t.Text)) + "]");
                else
                    Describe(child, screen, indent);
            }
        }

        // One row: its texts and images in order, "*" when highlighted (not striped), "▶" when it has a disclosure.
        string Row(View row, int index)
        {
            var cells = Views(row).Where(v => v is TextView || v is ImageView i && (i.Clickable || i.ImageResource != 0)).Select(v => v is TextView t ? t.Text
                : v.Clickable ? ">" : "(" + Entry(((ImageView)v).ImageResource) + ")");
            bool highlighted = row.Background is Android.Graphics.Drawables.ColorDrawable color && color.Color != Android.Graphics.Color.LightGray && color.Color != Android.Graphics.Color.White;
            return index + (highlighted ? "*" : "") + ": " + string.Join(" | ", cells);
        }
    }
}
