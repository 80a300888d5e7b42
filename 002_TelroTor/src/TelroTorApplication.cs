/*
 * Application object that exposes itself through the static CurrentApplication and holds
 * process-wide state: the current MainActivity, bridge URLs and the loaded Preferences, from which
 * TintColor is derived.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Runtime;
using TelroTor.Model;

namespace TelroTor
{
    [Application]
    public class TelroTorApplication : Application
    {
        Preferences preferences;

        /// <summary>
        /// Both constructors set CurrentApplication; the IntPtr overload is used by the
        /// Xamarin.Android runtime when it wraps an instance created on the Java side.
        /// </summary>
        public TelroTorApplication()
        {
            CurrentApplication = this;
        }

        public TelroTorApplication(IntPtr javaReference, JniHandleOwnership transfer)
           : base(javaReference, transfer)
        {
            CurrentApplication = this;
        }

        public override void OnCreate()
        {
            base.OnCreate();
        }

        public static TelroTorApplication CurrentApplication { get; set; }
        public MainActivity MainActivity { get; set; }
        public string UrlBridge { get; set; }
        public string UrlBridgeMatrix { get; set; }
        public Preferences Preferences
        {
            get { return preferences; }
            set
            {
                preferences = value;

                // TintColor has a private setter, so it changes only here, in step with the
                // Preferences Theme.
                TintColor = Preferences.ColorForTheme(preferences.Theme);
            }
        }
        public Color TintColor { get; private set; }

        /// <summary>
        /// The base versions return null, an empty pair of arrays and new empty lists on every
        /// read.
        /// </summary>
        public virtual string Authorities { get { return null; } }

        public virtual KeyValuePair<string[], int[]> LicenseKey { get { return new KeyValuePair<string[], int[]>(new string[0], new int[0]); } }

        public virtual List<string> InAppProducts { get { return new List<string>(); } }
		public virtual List<string> InAppSubscriptions { get { return new List<string>(); } }
    }
}
