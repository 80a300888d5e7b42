/*
 * A Drawable that paints an optional wrapped background inset by the border widths, then up to
 * four borders, each in its own color. Each border is a filled trapezoid: its outer edge runs
 * along the drawable's bounds and its inner edge along the inset rectangle, so neighbouring
 * borders meet on a diagonal at each corner. Widths and colors are plain properties read during
 * Draw. The setters do not invalidate, so a change appears on the next redraw.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace TelroTor.Controls
{
    public class BorderDrawable : Drawable
    {
        Paint paint;
        Rect rect;
        Path path;
        /// <summary>
        /// Recomputed on every Draw as the bounds shrunk by the four border widths.
        /// </summary>
        Rect innerRect;

        public BorderDrawable(Drawable background)
        {
            this.paint = new Paint();
            this.rect = new Rect();
            this.path = new Path();

            this.Background = background;
        }
        /// <summary>
        /// The cast selects the Drawable overload; with a null background only the borders are
        /// painted.
        /// </summary>
        public BorderDrawable() : this((Drawable)null)
        {
        }

        public Drawable Background
        {
            get; set;
        }

        public int LeftBorderWidth
        {
            get; set;
        }

        public int RightBorderWidth
        {
            get; set;
        }

        public int TopBorderWidth
        {
            get; set;
        }

        public int BottomBorderWidth
        {
            get; set;
        }

        public Color LeftBorderColor
        {
            get; set;
        }

        public Color RightBorderColor
        {
            get; set;
        }

        public Color TopBorderColor
        {
            get; set;
        }

        public Color BottomBorderColor
        {
            get; set;
        }
        public override void Draw(Canvas canvas)
        {
            // CopyBounds returns fresh Rect instances, so shrinking innerRect leaves the full bounds
            // held in rect untouched.
            this.rect = this.CopyBounds();
            this.innerRect = this.CopyBounds();

            // Example: bounds (0,0,100,50) with every width 2 gives an inner rectangle of
            // (2,2,98,48).
            this.innerRect.Left += this.LeftBorderWidth;
            this.innerRect.Right -= this.RightBorderWidth;
            this.innerRect.Top += this.TopBorderWidth;
            this.innerRect.Bottom -= this.BottomBorderWidth;

            // Bounds is narrowed only while the background draws and is restored below, so the
            // border paths and later callers see the full area.
            this.Bounds = this.innerRect;

            if (this.Background != null)
            {
                // The background is confined to the inner rectangle, so it never shows under the
                // borders.
                this.Background.Bounds = this.innerRect;
                this.Background.Draw(canvas);
            }

            this.Bounds = this.rect;

            this.paint.SetPathEffect(null);
            this.paint.SetStyle(Paint.Style.FillAndStroke);
            this.paint.AntiAlias = true;
            // A stroke width of 0 with FillAndStroke fills the path and adds only a hairline
            // outline.
            this.paint.StrokeWidth = 0f;

            canvas.Save();

            // Example: bounds 100x50 with left 4, top 2 and bottom 2 gives the points (0,0),
            // (4,2), (4,48), (0,50), a trapezoid whose slanted ends meet the top and bottom
            // borders.
            if (this.LeftBorderWidth > 0)
            {
                this.path.Reset();
                this.paint.Color = this.LeftBorderColor;
                this.path.MoveTo(this.rect.Left, this.rect.Top);
                this.path.LineTo(this.rect.Left + this.LeftBorderWidth, this.rect.Top + this.TopBorderWidth);
                this.path.LineTo(this.rect.Left + this.LeftBorderWidth, this.rect.Bottom - this.BottomBorderWidth);
                this.path.LineTo(this.rect.Left, this.rect.Bottom);
                this.path.Close();

                canvas.DrawPath(this.path, this.paint);
            }

            // Mirror of the left border, measured inward from the right edge.
            if (this.RightBorderWidth > 0)
            {
                this.path.Reset();
                this.paint.Color = this.RightBorderColor;
                this.path.MoveTo(this.rect.Right, this.rect.Top);
                this.path.LineTo(this.rect.Right - this.RightBorderWidth, this.rect.Top + this.TopBorderWidth);
                this.path.LineTo(this.rect.Right - this.RightBorderWidth, this.rect.Bottom - this.BottomBorderWidth);
                this.path.LineTo(this.rect.Right, this.rect.Bottom);
                this.path.Close();

                canvas.DrawPath(this.path, this.paint);
            }

            // Spans the full width along the top, with ends slanted inward by the left and right
            // widths.
            if (this.TopBorderWidth > 0)
            {
                this.path.Reset();
                this.paint.Color = this.TopBorderColor;
                this.path.MoveTo(this.rect.Left, this.rect.Top);
                this.path.LineTo(this.rect.Left + this.LeftBorderWidth, this.rect.Top + this.TopBorderWidth);
                this.path.LineTo(this.rect.Right - this.RightBorderWidth, this.rect.Top + this.TopBorderWidth);
                this.path.LineTo(this.rect.Right, this.rect.Top);
                this.path.Close();

                canvas.DrawPath(this.path, this.paint);
            }

            // Mirror of the top border, measured upward from the bottom edge.
            if (this.BottomBorderWidth > 0)
            {
                this.path.Reset();
                this.paint.Color = this.BottomBorderColor;
                this.path.MoveTo(this.rect.Left, this.rect.Bottom);
                this.path.LineTo(this.rect.Left + this.LeftBorderWidth, this.rect.Bottom - this.BottomBorderWidth);
                this.path.LineTo(this.rect.Right - this.RightBorderWidth, this.rect.Bottom - this.BottomBorderWidth);
                this.path.LineTo(this.rect.Right, this.rect.Bottom);
                this.path.Close();

                canvas.DrawPath(this.path, this.paint);
            }

            canvas.Restore();
        }

        public void SetTopBorder(int topBorderWidth, Color topBorderColor) 
        {
            this.TopBorderWidth = topBorderWidth;
            this.TopBorderColor = topBorderColor;
        }

        public void SetBottomBorder(int bottomBorderWidth, Color bottomBorderColor)
        {
            this.BottomBorderWidth = bottomBorderWidth;
            this.BottomBorderColor = bottomBorderColor;
        }

        public void SetLeftBorder(int leftBorderWidth, Color leftBorderColor)
        {
            this.LeftBorderWidth = leftBorderWidth;
            this.LeftBorderColor = leftBorderColor;
        }

        public void SetRightBorder(int rightBorderWidth, Color rightBorderColor)
        {
            this.RightBorderWidth = rightBorderWidth;
            this.RightBorderColor = rightBorderColor;
        }

        /// <summary>
        /// Gives all four sides the same width and color, which produces mitred corners of equal
        /// size.
        /// </summary>
        public void SetBorder(int width, Color color)
        {
            this.LeftBorderWidth = this.RightBorderWidth = this.BottomBorderWidth = this.TopBorderWidth = width;
            this.LeftBorderColor = this.RightBorderColor = this.BottomBorderColor = this.TopBorderColor = color;
        }

        public override int Opacity
        {
            get
            {
                // 0 is the platform's unknown pixel format, so this drawable makes no claim to be
                // opaque or translucent.
                return 0;
            }
        }

        /// <summary>
        /// Alpha and color filters are ignored; borders always paint with the exact colors set.
        /// </summary>
        public override void SetAlpha(int alpha)
        {
        }

        public override void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }

        public override void SetColorFilter(ColorFilter cf)
        {
        }
    }
}
