// Stand-in for Mono.Android's Android.Util, Android.Net, Android.OS, Android.Support.V4.*, Android.Views.InputMethods,
// Android.Text.Method, Android.Text.Style and Android.Telecom: only what the apps call, as plain state.
using System;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public float ScaledDensity { get; set; }
        public float Xdpi { get; set; }
        public float Ydpi { get; set; }
    }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
                case ComplexUnitType.In: return value * metrics.Xdpi;
                case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
                default: return value;
            }
        }
    }
}

namespace Android.OS
{
    public interface IBinder { }

    public interface IParcelable { }

    public class Binder : Java.Lang.Object, IBinder { }

    public class Bundle : Java.Lang.Object { }

    // The main thread's loop is the UI thread of Android.Runtime; without a running device there is none.
    public sealed class Looper : Java.Lang.Object
    {
        Looper() { }

        public static Looper MainLooper { get { return Android.Runtime.UiThread.Main == null ? null : new Looper(); } }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler(Looper looper) { this.looper = looper; }

        // Queues the action on the looper's thread; with no looper it runs at once.
        public bool Post(Action action)
        {
            if (looper == null)
                action();
            else
                Android.Runtime.UiThread.Main.Post(_ => action(), null);
            return true;
        }
    }

    public class Message : Java.Lang.Object { }

    public enum BuildVersionCodes { JellyBean = 16, Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28 }

    public static class Build
    {
        public static string Model { get { return "AndroidHost"; } }

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.P; } }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string uri;

        Uri(string uri) { this.uri = uri; }

        public static Uri Parse(string uriString) { return new Uri(uriString); }

        public override string ToString() { return uri; }
    }
}

namespace Android.Support.V4.Content
{
    public class FileProvider : Java.Lang.Object
    {
        // content://<authority>/<path of the file>; an app without an authority has no provider.
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            if (string.IsNullOrEmpty(authority))
                throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            return Android.Net.Uri.Parse("content://" + authority + "/" + string.Join("/", Array.ConvertAll(file.AbsolutePath.TrimStart('/').Split('/'), System.Uri.EscapeDataString)));
        }
    }
}

namespace Android.Support.V4.View
{
    // Named only by a using directive; a namespace with no type is not kept in the assembly.
    internal static class NamespaceAnchor { }
}

namespace Android.Support.V4.Widget
{
    // Named only by a using directive; a namespace with no type is not kept in the assembly.
    internal static class NamespaceAnchor { }
}

namespace Android.Telecom
{
    // Named only by a using directive; a namespace with no type is not kept in the assembly.
    internal static class NamespaceAnchor { }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            return windowToken != null;
        }
    }
}

namespace Android.Text.Method
{
    public interface ITransformationMethod { }

    public class SingleLineTransformationMethod : Java.Lang.Object, ITransformationMethod { }
}

namespace Android.Text.Style
{
    public class ImageSpan : Java.Lang.Object
    {
        public ImageSpan(Drawable drawable) { Drawable = drawable; }

        public Drawable Drawable { get; }
    }
}
