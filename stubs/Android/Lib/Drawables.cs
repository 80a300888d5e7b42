// Stand-in for Mono.Android's Android.Graphics.Drawables: drawables keep bounds, alpha and filters, no drawing.
using Android.Graphics;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        Rect bounds = new Rect();

        public Rect Bounds
        {
            get { return bounds; }
            set { SetBounds(value.Left, value.Top, value.Right, value.Bottom); }
        }

        public virtual void SetBounds(int left, int top, int right, int bottom) { bounds = new Rect(left, top, right, bottom); }

        public Rect CopyBounds() { return new Rect(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom); }

        public virtual Drawable Mutate() { return this; }

        public abstract void Draw(Canvas canvas);

        public abstract int Opacity { get; }

        public abstract void SetAlpha(int alpha);

        public abstract void SetColorFilter(ColorFilter colorFilter);

        public virtual void SetColorFilter(Color color, PorterDuff.Mode mode) { SetColorFilter(new PorterDuffColorFilter(color, mode)); }

        public virtual ColorFilter ColorFilter { get { return null; } }
    }

    // The state the concrete drawables below share: alpha and colour filter as set.
    public abstract class StatefulDrawable : Drawable
    {
        ColorFilter colorFilter;

        public int Alpha { get; private set; } = 255;

        public override ColorFilter ColorFilter { get { return colorFilter; } }

        public override void Draw(Canvas canvas) { }

        public override int Opacity { get { return -3; } }

        public override void SetAlpha(int alpha) { Alpha = alpha; }

        public override void SetColorFilter(ColorFilter colorFilter) { this.colorFilter = colorFilter; }
    }

    public class GradientDrawable : StatefulDrawable { }

    public class ColorDrawable : StatefulDrawable
    {
        public ColorDrawable(Color color) { Color = color; }

        public virtual Color Color { get; set; }
    }

    public class BitmapDrawable : StatefulDrawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }

        public Shader.TileMode TileModeX { get; private set; }

        public Shader.TileMode TileModeY { get; private set; }

        public virtual void SetTileModeXY(Shader.TileMode xmode, Shader.TileMode ymode) { TileModeX = xmode; TileModeY = ymode; }
    }
}
