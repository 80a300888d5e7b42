/*
 * Builds the view for a popup menu from the entries added to it. Add records each label, image
 * name and callback in order, and GetView turns the list into a vertical stack with one clickable
 * row per entry. A row click closes the popup first and then runs the entry's callback.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using TelroTor.Fragments;
using TelroTor.Instruments;
using TelroTor.Model;

namespace TelroTor.Generic
{
    public class PopupMenu : Popup
    {
        /// <summary>
        /// Entries are kept in the order they were added, and adding the same entry twice gives two
        /// rows.
        /// </summary>
        private List<PopupItem> popupItems;

        public PopupMenu(BaseFragment fragment) : base(fragment)
        {
            popupItems = new List<PopupItem>();
        }

        /// <summary>
        /// The image is a drawable resource name that is resolved only when the view is built. The
        /// callback receives its own PopupItem when the row is tapped.
        /// </summary>
        public void Add(string menu, string image ,Action<PopupItem> callback)
        {
            popupItems.Add(new PopupItem() { Menu = menu, Image = image, CallBack = callback });
        }

        public override View GetView()
        {
            // A new layout is built on every call, so entries added after one call appear only in
            // views built later.
            LinearLayout popupLayout = new LinearLayout(Fragment.MainActivity);
            LinearLayout.LayoutParams popupParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            popupLayout.Orientation = Orientation.Vertical;
            // Gives 5 dp of padding on all four sides, converted to pixels for the current screen
            // density.
            var p = ResourceManager.dpToPx(5);
            popupLayout.SetPadding(p, p, p, p);
            popupLayout.LayoutParameters = popupParams;
            popupItems.ForEach(popupItem =>
            {
                popupLayout.AddView(CreatePopupMenuItem(popupItem));
            });
            return popupLayout;
        }

        private LinearLayout CreatePopupMenuItem(PopupItem popupItem)
        {
            LinearLayout menuLayout = new LinearLayout(Fragment.MainActivity);
            // Each row is 30 dp tall and centred vertically. The 20 dp icon and the text inside it
            // are laid out side by side.
            LinearLayout.LayoutParams divParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, ResourceManager.dpToPx(30));
            divParams.Gravity = GravityFlags.CenterVertical;
            menuLayout.LayoutParameters = divParams;
            menuLayout.Orientation = Orientation.Horizontal;
            menuLayout.Clickable = true;
            menuLayout.Click += delegate
            {
                try
                {
                    // The popup is dismissed before the callback runs, so a callback that opens
                    // another popup or screen does not find this one still showing. Exceptions
                    // from either step are shown to the user instead of escaping the click
                    // handler.
                    DismissPopup();
                    popupItem.CallBack?.Invoke(popupItem);
                }
                catch (Exception ex)
                {
                    MessageHelper.ShowException(ex);
                }
            };

            var size = ResourceManager.dpToPx(20);
            ImageView menuImage = new ImageView(Fragment.MainActivity);
            LinearLayout.LayoutParams imageParams = new LinearLayout.LayoutParams(size, size);
            imageParams.RightMargin = ResourceManager.dpToPx(5);
            menuImage.LayoutParameters = imageParams;
            // Looks up the resource ID by name in Resource.Drawable. For example, "bridge"
            // resolves to whatever drawable carries that name.
            menuImage.SetImageResource(ResourceManager.getResId(popupItem.Image, typeof(Resource.Drawable)));
            // LightingColorFilter computes channel × multiply / 255 + add and clamps the result at
            // 255. With white (255) as the added colour, every RGB channel saturates: a red
            // 200,0,0 pixel becomes 255,255,255, so each icon turns solid white while keeping its
            // alpha shape.
            menuImage.SetColorFilter(new LightingColorFilter(Color.White, Color.White));
            menuLayout.AddView(menuImage);

            TextView menuText = new TextView(Fragment.MainActivity);
            LinearLayout.LayoutParams textParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            menuText.LayoutParameters = textParams;
            menuText.Text = popupItem.Menu;
            menuText.SetTextColor(Color.White);
            // The 12 sp size scales with the user's font-size setting, unlike the dp-based row
            // dimensions.
            menuText.SetTextSize(Android.Util.ComplexUnitType.Sp, 12);
            menuLayout.AddView(menuText);

            return menuLayout;
        }
    }
}
