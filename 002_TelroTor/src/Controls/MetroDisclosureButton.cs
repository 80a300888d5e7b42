/*
 * A clickable disclosure-arrow image tinted with the application's theme color. Setting RowIndex
 * stores the index and reloads the artwork, picking the small or regular black drawable from the
 * flag given at construction; until RowIndex is first set, no image is shown.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using TelroTor.Instruments;

namespace TelroTor.Controls
{
    public class MetroDisclosureButton : ImageView
    {
        private bool small;
        private int rowIndex;

        public MetroDisclosureButton(Context context, bool small = false) : base(context)
        {
            Clickable = true;
            this.small = small;
        }

        public int RowIndex
        {
            get => rowIndex;
            set
            {
                rowIndex = value;
                SetImage();
            }
        }

        public override void SetImageResource(int resId)
        {
            base.SetImageResource(resId);
            // LightingColorFilter multiplies by white, which leaves colors unchanged, then adds
            // the tint, so the black artwork takes on the tint color.
            SetColorFilter(new LightingColorFilter(Color.White, TelroTorApplication.CurrentApplication.TintColor));
        }

        private void SetImage()
        {
            if (small)
            {
                SetImageResource(Resource.Drawable.metrodisclosuresmallBlack);
                return;
            }

            SetImageResource(Resource.Drawable.metrodisclosureBlack);
        }
    }
}
