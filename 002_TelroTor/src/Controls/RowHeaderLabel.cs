/*
 * A text view for row headers, with white text centered vertically and everything else left to the
 * caller.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace TelroTor.Controls
{
    public class RowHeaderLabel : TextView
    {
        public RowHeaderLabel(Context context) : base(context)
        {
            SetTextColor(Color.White);
            Gravity = GravityFlags.CenterVertical;
        }
    }
}
