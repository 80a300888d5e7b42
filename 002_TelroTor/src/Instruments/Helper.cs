/*
 * Small extension helpers for Android colours, button tinting and yes/no conversions.
 */
using System;
using System.Text;
using Android.Content.Res;
using Android.Graphics;
using Android.Widget;
using static System.Environment;

namespace TelroTor.Instruments
{
    public static class ColorExtension
    {
        public static Color Darker(this Color color)
        {
            float[] hsv = new float[3];
            Color.ColorToHSV(color, hsv);
            // Only brightness is scaled, keeping hue and saturation: a value of 1.0 becomes 0.7.
            hsv[2] *= 0.7f; // value component
            return Android.Graphics.Color.HSVToColor(hsv);
        }
        /// <summary>
        /// The button's background must be a GradientDrawable or the cast throws; the filter keeps
        /// the original colours (multiplied by white) and adds the app tint colour.
        /// </summary>
        public static void ApplyTheme(this Button button, Android.Content.Context context)
        {
            ((Android.Graphics.Drawables.GradientDrawable)button.Background).SetColorFilter(new LightingColorFilter(Android.Graphics.Color.White, TelroTorApplication.CurrentApplication.TintColor));
        }
    }

    public static class Conversion
    {
        #region Public Methods
        /// <summary>
        /// Anything that is not a boxed true, including null, gives the localised 'no' string.
        /// </summary>
        public static string BoolToYesNo(object boolValue)
        {
            return boolValue is bool && (bool)boolValue ? ResourceManager.GetString(Resource.String.yes) : ResourceManager.GetString(Resource.String.no);
        }

        public static Java.Lang.String ConvertToJavaString(this string text)
        {
            return new Java.Lang.String(text);
        }

        /// <summary>
        /// Only 'Yes' or 'S', in any letter case, give true; null and every other string give
        /// false.
        /// </summary>
        public static bool ToBool(this string value)
        {
            if (value == null)
                return false;

            if (string.Equals(value, "Yes", StringComparison.OrdinalIgnoreCase) || string.Equals(value, "S", StringComparison.OrdinalIgnoreCase))
                return true;

            return false;
        }
        #endregion
    }
}
