/*
 * A clickable ImageView that carries the MP_Button value it was built for, so one shared click
 * handler can tell which action was pressed.
 */
using Android.Content;
using Android.Widget;
using TelroTor.Model;
    
namespace TelroTor.Controls
{
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) 
        {
         
        }

        public ImageButton(Context context, MP_Button buttonType) : base(context)
        {
            ButtonType = buttonType;
            Clickable = true;
        }

        public MP_Button ButtonType { get; set; }
    }
}
