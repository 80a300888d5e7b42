/*
 * Android helpers for reflection-based resource ID lookup with a cache, dp and px conversion,
 * tablet detection, hiding the keyboard and string lookup. Most of them read the resources of the
 * application's MainActivity, so that activity must exist.
 */
using System;
using Android.App;
using Android.Views;
using System.Reflection;
using System.Collections.Generic;
using TelroTor;
using Android.Util;
using Android.Views.InputMethods;
using Android.Content.Res;

namespace TelroTor.Instruments
{
	public static class ResourceManager
	{
		/// <summary>
		/// Maps a requested name to its resolved ID and to whether a "Black" fallback was used. The
		/// key ignores the type, so a name already looked up on one type returns that cached result
		/// for any other type.
		/// </summary>
		static Dictionary<string, Tuple<int, bool>> resourceIds = new Dictionary<string, Tuple<int, bool>>();
		public static int getResId(string variableName, Type type)
		{
			bool blackImage = false;
			return getResId(variableName, type, out blackImage);
		}

		/// <summary>
		/// The lookup tries the field named variableName, then variableName + "Black", then
		/// "unknownBlack". blackImage is true for either fallback. For example, "home" missing but
		/// "homeBlack" present gives homeBlack's ID and true. If all three are missing, GetValue is
		/// called on null and throws.
		/// </summary>
		public static int getResId(string variableName, Type type, out bool blackImage)
		{
			blackImage = false;
			if (resourceIds.ContainsKey(variableName))
			{
				var item = resourceIds[variableName];
				blackImage = item.Item2;
				return item.Item1;
			}
			
			FieldInfo fieldInfo = type.GetField(variableName);
			if (fieldInfo == null)
			{
				blackImage = true;
				string blackName = variableName + "Black";
				fieldInfo = type.GetField(blackName);
				if (fieldInfo == null)
				{
					fieldInfo = type.GetField("unknownBlack");
				}
			}
			int id =(int)fieldInfo.GetValue(null);
			resourceIds.Add(variableName, new Tuple<int,bool>(id, blackImage));
			return id;
		}

		public static DisplayMetrics GetScreenSize()
		{
			return TelroTorApplication.CurrentApplication.MainActivity.Resources.DisplayMetrics;
		}

		public static int dpToPx(int dp)
		{
			DisplayMetrics displayMetrics = TelroTorApplication.CurrentApplication.MainActivity.Resources.DisplayMetrics;
			// Scales by screen density and rounds to the nearest integer: 48 dp at density 2 gives
			// 96 px.
			return Convert.ToInt32(TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, displayMetrics));
		}

		public static int pxToDp(int px)
		{
			DisplayMetrics displayMetrics = TelroTorApplication.CurrentApplication.MainActivity.Resources.DisplayMetrics;
			// This divides by the physical horizontal dpi over 160, not by the density used in
			// dpToPx, so the two are not exact inverses. For example, 320 px at Xdpi 320 gives 160
			// dp.
			return Convert.ToInt32(Math.Round(px / (displayMetrics.Xdpi / 160f)));
		}

		public static void hideSoftKeyboard(Activity activity)
		{
			InputMethodManager inputMethodManager = ((InputMethodManager)activity.GetSystemService(Android.Content.Context.InputMethodService));
			// When nothing has focus, a new View supplies the window token instead.
			View view = activity.CurrentFocus ?? new View(activity);

			inputMethodManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
		}

		public static bool IsTablet()
		{
			// A screen wider than 500 dp counts as a tablet; otherwise the isTablet boolean
			// resource decides.
			if (ResourceManager.GetScreenSize().WidthPixels > ResourceManager.dpToPx(500))
				return true;
			Resources resources = TelroTorApplication.CurrentApplication.MainActivity.Resources;
			return resources.GetBoolean(Resource.Boolean.isTablet);
		}

		public static string GetString(int id)
		{
			Resources resources = TelroTorApplication.CurrentApplication.MainActivity.Resources;
			return resources.GetString(id);
		}

		public static string DeviceName()
		{
			return Android.OS.Build.Model;
		}
	}
}
