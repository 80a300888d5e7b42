// Stand-in for Mono.Android's Android.Content and Android.Content.Res: contexts, intents (recorded, not
// delivered) and the app's resources read from the Resources/ folder next to the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { GrantReadUriPermission = 1 }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";

        public abstract string PackageName { get; }
        public abstract Context ApplicationContext { get; }
        public abstract Resources Resources { get; }
        public abstract PackageManager PackageManager { get; }
        public abstract Java.Lang.Object GetSystemService(string name);
        public abstract void StartActivity(Intent intent);
        public abstract void GrantUriPermission(string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context baseContext) { BaseContext = baseContext; }

        public Context BaseContext { get; internal set; }
        public override string PackageName => BaseContext.PackageName;
        public override Context ApplicationContext => BaseContext.ApplicationContext;
        public override Resources Resources => BaseContext.Resources;
        public override PackageManager PackageManager => BaseContext.PackageManager;
        public override Java.Lang.Object GetSystemService(string name) => BaseContext.GetSystemService(name);
        public override void StartActivity(Intent intent) => BaseContext.StartActivity(intent);
        public override void GrantUriPermission(string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags) => BaseContext.GrantUriPermission(toPackage, uri, modeFlags);
    }

    // The installed package as the device sees it: its name, resources, and what it asked the device to do.
    internal sealed class PackageContext : Context
    {
        internal PackageContext(string packageName, Assembly app)
        {
            packageNameValue = packageName;
            resources = new Resources(app);
        }

        readonly string packageNameValue;
        readonly Resources resources;
        internal Context Application { get; set; }
        internal List<Intent> StartedIntents { get; } = new List<Intent>();
        internal List<string> LoadedPages { get; } = new List<string>();
        internal List<string> Granted { get; } = new List<string>();

        internal static PackageContext Of(Context context)
        {
            while (context is ContextWrapper wrapper)
                context = wrapper.BaseContext;
            return (PackageContext)context;
        }

        internal void Record(string url) { lock (LoadedPages) LoadedPages.Add(url); }

        public override string PackageName => packageNameValue;
        public override Context ApplicationContext => Application;
        public override Resources Resources => resources;
        public override PackageManager PackageManager => new PackageManager();
        public override Java.Lang.Object GetSystemService(string name) => name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager() : null;
        public override void StartActivity(Intent intent) { lock (StartedIntents) StartedIntents.Add(intent); }
        public override void GrantUriPermission(string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags) => Granted.Add(toPackage + " " + uri);
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(string action) { Action = action; }

        public string Action { get; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public virtual Intent SetType(string type) { Type = type; return this; }
        public virtual Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public virtual Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public virtual Intent PutExtra(string name, string[] value) { extras[name] = value; return this; }
        public virtual Intent PutExtra(string name, Android.OS.IParcelable value) { extras[name] = value; return this; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.extras[ExtraIntent] = target;
            chooser.extras[ExtraTitle] = title;
            return chooser;
        }

        public override string ToString()
        {
            var text = new StringBuilder(Action);
            if (Type != null)
                text.Append(" type=").Append(Type);
            foreach (var pair in extras)
                text.Append(' ').Append(pair.Key.Substring(pair.Key.LastIndexOf('.') + 1)).Append('=')
                    .Append(pair.Value is string[] list ? string.Join(",", list) : pair.Value is Intent inner ? "[" + inner + "]" : pair.Value);
            return text.ToString();
        }
    }
}

namespace Android.Content.Res
{
    // The app's resources: ids from the Resource designer classes, strings and bools from Resources/values,
    // layouts from Resources/layout (AppContext.BaseDirectory/Resources).
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        const string FrameworkCheckBox = "btn_check_holo_light";
        const int FrameworkCheckBoxId = 17302000;

        readonly Assembly app;
        Dictionary<int, (string Type, string Name)> names;
        Dictionary<(string Type, string Name), int> ids;
        Dictionary<string, string> strings;
        Dictionary<string, bool> bools;
        readonly DisplayMetrics metrics = new DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2f, ScaledDensity = 2f, Xdpi = 320f, Ydpi = 320f };

        internal Resources(Assembly app) { this.app = app; }

        internal static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        public virtual DisplayMetrics DisplayMetrics => metrics;

        public virtual string GetString(int id) => Values(strings, "string", id, () => LoadValues().strings);

        public virtual bool GetBoolean(int id) => Values(bools, "bool", id, () => LoadValues().bools);

        T Values<T>(Dictionary<string, T> table, string type, int id, Func<Dictionary<string, T>> load)
        {
            table = table ?? load();
            var entry = Entry(id);
            if (entry.Type != type || !table.TryGetValue(entry.Name, out T value))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return value;
        }

        public virtual int GetIdentifier(string name, string defType, string defPackage)
        {
            int colon = name.IndexOf(':'), slash = name.IndexOf('/');
            string package = colon > 0 ? name.Substring(0, colon) : defPackage;
            string type = slash > 0 ? name.Substring(colon + 1, slash - colon - 1) : defType;
            string entry = slash > 0 ? name.Substring(slash + 1) : name.Substring(colon + 1);
            if (package == "android")
            {
                if (type == "drawable" && entry == FrameworkCheckBox)
                    return FrameworkCheckBoxId;
                var kind = typeof(Android.Resource).GetNestedType(type == "id" ? "Id" : type == "layout" ? "Layout" : "-");
                var field = kind?.GetFields().FirstOrDefault(f => Snake(f.Name) == entry);
                return field == null ? 0 : (int)field.GetValue(null);
            }
            Map();
            return ids.TryGetValue((type, entry), out int id) ? id : 0;
        }

        public virtual Drawable GetDrawable(int id)
        {
            if (id != FrameworkCheckBoxId && Entry(id).Type != "drawable")
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return new BitmapDrawable(Android.Graphics.BitmapFactory.DecodeResource(this, id));
        }

        internal bool TryGetName(int id, out string type, out string name)
        {
            Map();
            bool found = names.TryGetValue(id, out var entry);
            (type, name) = entry;
            return found;
        }

        (string Type, string Name) Entry(int id)
        {
            if (!TryGetName(id, out string type, out string name))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return (type, name);
        }

        static string Snake(string pascal) =>
            string.Concat(pascal.Select((c, i) => char.IsUpper(c) ? (i > 0 ? "_" : "") + char.ToLowerInvariant(c) : c.ToString()));

        // Reads the designer classes of the libraries the app uses, then the app's own (after the ids were updated).
        void Map()
        {
            if (names != null)
                return;
            var map = new Dictionary<int, (string, string)>();
            var back = new Dictionary<(string, string), int>();
            var assemblies = app.GetReferencedAssemblies().Select(Assembly.Load).Append(app).Where(a => a != typeof(Resources).Assembly);
            foreach (var designer in assemblies.SelectMany(a => a.GetTypes()).Where(t => t.Name == "Resource" && !t.IsNested))
                foreach (var kind in designer.GetNestedTypes())
                {
                    RuntimeHelpers.RunClassConstructor(kind.TypeHandle);
                    string type = kind.Name == "Boolean" ? "bool" : kind.Name == "Attribute" ? "attr" : kind.Name.ToLowerInvariant();
                    foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        int id = (int)field.GetValue(null);
                        map.TryAdd(id, (type, field.Name));
                        back.TryAdd((type, field.Name), id);
                    }
                }
            ids = back;
            names = map;
        }

        (Dictionary<string, string> strings, Dictionary<string, bool> bools) LoadValues()
        {
            var s = new Dictionary<string, string>();
            var b = new Dictionary<string, bool>();
            foreach (var file in Directory.GetFiles(Path.Combine(Folder, "values"), "*.xml"))
                foreach (var element in XDocument.Load(file).Root.Elements())
                {
                    string name = (string)element.Attribute("name");
                    if (element.Name.LocalName == "string")
                        s[name] = Unescape(element.Value);
                    else if (element.Name.LocalName == "bool")
                        b[name] = bool.Parse(element.Value.Trim());
                }
            bools = b;
            strings = s;
            return (s, b);
        }

        static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"')
                text = text.Substring(1, text.Length - 2);
            var result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\\' && i + 1 < text.Length)
                {
                    char next = text[++i];
                    result.Append(next == 'n' ? '\n' : next == 't' ? '\t' : next);
                }
                else
                    result.Append(text[i]);
            }
            return result.ToString();
        }
    }
}
