/*
 * Describes one screen: application, identifiers, title and image, child screens, buttons and a
 * disclosure flag. Several fields are System.Type values naming the classes for its data
 * controller, row views and fragments, not instances of them.
 */
using System;
using Android.App;
using Android.Widget;
using TelroTor.Interfaces;

namespace TelroTor.Model
{
    public class ScreenData
    {
        public string Application { get; set; }
        public string Screen { get; set; }
        public string Title { get; set; }
        public string ChildScreen { get; set; }
        public Type DataController { get; set; }
        public Type RowView { get; set; }
        public Type AlternateRowView { get; set; }
        public Type MainFragment { get; set; }
        public bool ContentIsMenu { get; set; }
        public string ID { get; set; }
        public string Image { get; set; }
        public string[] ChildScreens { get; set; }
        public Type DetailFragment { get; set; }
        public MP_Button[] Buttons { get; set; }
        public bool Disclosure { get; set; }
    }
}
