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
            SetColorFilter(new LightingColorFilter(Color.White, TelroTorApplication.CurrentApplication.TintColor));
        }

        /// <summary>
        /// Black artwork, the fallback used when no drawable has the exact name, gets the theme
        /// tint; a drawable found under its own name is shown untinted.
        /// </summary>
        public void SetImageResource(string imageName)
        {
            bool blackImage = false;
            int resId = ResourceManager.getResId(imageName, typeof(Resource.Drawable), out blackImage);
            if (blackImage)            
                SetImageResource(resId);
            else
                base.SetImageResource(resId);
        }
    }
}
