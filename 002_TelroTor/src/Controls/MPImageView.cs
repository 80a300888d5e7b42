using Android.Content;
using Android.Graphics;
using Android.Widget;
using TelroTor.Instruments;

namespace TelroTor.Controls
{
    public class MPImageView : ImageView
    {
        public MPImageView(Context context) : base(context)
        {

        }

        public override void SetImageResource(int resId)
        {
            base.SetImageResource(resId);
            SetColorFilter(new LightingColorFilter((int)Color.White, (int)TelroTorApplication.CurrentApplication.TintColor));
        }

        /// <summary>
        /// Only drawables found by name get the theme tint; if no drawable is found, the returned
        /// id is passed on untinted.
        /// </summary>
        public void SetImageResource(string imageName)
        {
            bool found = false;
            int resId = ResourceManager.getResId(imageName, typeof(Resource.Drawable), out found);
            if (found)            
                SetImageResource(resId);
            else
                base.SetImageResource(resId);
        }
    }
}
