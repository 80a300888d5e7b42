/*
 * A text view for row values, with black text centered vertically and otherwise platform defaults.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace TelroTor.Controls
{
    public class RowLabel : TextView
    {
        public RowLabel(Context context) : base(context)
        {
            SetTextColor(Color.Black);
            Gravity = GravityFlags.CenterVertical;
        }
    }
}
