/*
 * Bitmap drawable that paints a red circular badge with a white count in its top-right corner
 * whenever Count is above zero. Changing Count triggers a redraw.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
namespace Cyritro.Views
{

    public class BadgeImageDrawable : BitmapDrawable
    {
        private readonly Paint badgePaint;
        private readonly Paint textPaint;
        /// <summary>
        /// The size is given to the paint in raw pixels, with no density scaling.
        /// </summary>
        private readonly float textSize = 12;
        private readonly Rect textRect = new Rect();

        private int count;

        public int Count
        {
            get => count;
            set
            {
                if (count == value)
                    return;

                count = value;
                this.InvalidateSelf();
            }
        }

        public BadgeImageDrawable(Bitmap bitmap) : base(bitmap)
        {
            badgePaint = new Paint();
            badgePaint.Color = Color.Argb(200, 255, 0, 0);
            badgePaint.AntiAlias = true;
            badgePaint.SetStyle(Android.Graphics.Paint.Style.Fill);

            textPaint = new Paint();
            textPaint.Color = Color.White;
            textPaint.SetTypeface(Typeface.DefaultBold);
            textPaint.TextSize = textSize;
            textPaint.AntiAlias = true;
            textPaint.TextAlign = Paint.Align.Center;
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);

            if (count <= 0)
                return;

            var r = this.Bounds;

            float _width = (r.Right - r.Left);
            float _height = (r.Bottom - r.Top);
            // The radius is about a quarter of the shorter side. For 48×48 bounds it is (24 − 1) /
            // 2 + 1 = 12.5, giving a centre at (34.5, 13.5).
            float radius = ((Math.Min(_width, _height) / 2) - 1) / 2 + 1;

            float posx = _width - radius - 1;
            float posy = radius + 1;

            canvas.DrawCircle(posx, posy, radius, badgePaint);

            string rText = count.ToString();
            textPaint.GetTextBounds(rText, 0, rText.Length, textRect);

            var textHeight = textRect.Bottom - textRect.Top;
            // Center alignment centres the text horizontally on posx. Moving the baseline down by
            // half the measured text height centres it vertically on the circle.
            var textY = posy + (textHeight / 2f);

            canvas.DrawText(rText, posx, textY, textPaint);
        }
    }

}
