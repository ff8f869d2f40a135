/*
 * Base drawable that paints a status icon above a line of text; subclasses supply the text, its
 * colour and the icon resource id. Draw takes the clip bounds less top and bottom padding and
 * splits them into an icon area (the upper three quarters) and a text area (the lower third).
 * These two areas overlap in the band between two thirds and three quarters of the height. The
 * icon is scaled to a box sized from the area's shorter side and the context's aspect ratio, and
 * the text is sized to fit the width of its area. Guide rectangles can be drawn for layout checks.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using System;
using System.Linq;
using Cyritro.Misc;
using Evteza;

namespace Cyritro.Presentation.ELDDriver
{
    public abstract class ELDStatusIconBase : Drawable
    {
        protected Context Context {
            get {
                return Android.App.Application.Context;
            }
        }
        
        int alpha = 0;
        ColorFilter colorfilter;

        public override int Opacity
        {
            get
            {
                return 255;
            }
        }

        public override void SetAlpha(int alpha)
        {
            this.alpha = alpha;
        }

        public override void SetColorFilter(ColorFilter cf)
        {
            this.colorfilter = cf;
        }

        protected string Text { get; set; }

        protected Color TextColor { get; set; }

        protected int IconResID { get; set; }

        protected bool drawGuides = false;
        protected int padding_Bottom = 5;
        protected int padding_Top = 3;
        
        public override void Draw(Canvas canvas)
        {
            RectF limit = new RectF(canvas.ClipBounds.Left, canvas.ClipBounds.Top + padding_Top, canvas.ClipBounds.Right, canvas.ClipBounds.Bottom - padding_Bottom);
            // Worked example: a clip 100 wide by 108 tall gives a limit with top 3, bottom 103 and
            // height 100; the icon area ends at 78 and the text area starts at about 69.7.
            RectF limit_Icon = new RectF(limit.Left, limit.Top, limit.Right, limit.Bottom - limit.Height() / (float)4);
            RectF limit_Text = new RectF(limit.Left, limit.Top + (limit.Height() / (float)3) * 2, limit.Right, limit.Bottom);

            int icon_Top = 0, icon_Bottom = 0, icon_Left = 0, icon_Right = 0;

            Drawable d = Context.Resources.GetDrawable(IconResID);
            if (d != null)
            {
                // With the example area of 100 by 75, the box height is 75; at aspect ratio 1 the
                // box spans 12 to 87 horizontally after int truncation.
                float limitShortSize = Math.Min(limit_Icon.Width(), limit_Icon.Height());
                float aspectRatio = Context.GetApsectratio();

                icon_Top = (int)limit_Icon.Top;
                icon_Bottom = icon_Top + (int)limitShortSize;
                icon_Left = (int)(limit_Icon.CenterX() - limitShortSize / aspectRatio / 2);
                icon_Right = (int)(limit_Icon.CenterX() + limitShortSize / aspectRatio / 2);
                // The resource must be a BitmapDrawable, or this cast throws.
                Bitmap bitmap = ((BitmapDrawable)d).Bitmap;
                canvas.DrawBitmap(bitmap, new Rect(0, 0, bitmap.Width, bitmap.Height), new Rect(icon_Left, icon_Top, icon_Right, icon_Bottom), null);
            }

            Paint textPaint = getTextPaint(Text, limit_Text, TextColor);
            float text_X = limit_Text.CenterX() - textPaint.MeasureText(Text) / 2;
            // Adding TextSize / 2.2 to the centre places the baseline so that the glyphs sit
            // roughly centred vertically.
            float text_Y = limit_Text.CenterY() + textPaint.TextSize / 2.2f;
            canvas.DrawText(Text, text_X, text_Y, textPaint);

            if (drawGuides)
            {
                Paint paint = new Paint(PaintFlags.AntiAlias);
                paint.Color = Android.Graphics.Color.Red;
                paint.StrokeWidth = 0.5f;
                paint.StrokeCap = Paint.Cap.Butt;
                paint.StrokeJoin = Paint.Join.Miter;
                paint.SetStyle(Paint.Style.Stroke);
                paint.SetPathEffect(new DashPathEffect(new float[] { 3, 3, 5 }, 0));
                canvas.DrawRect(new Rect(icon_Left, icon_Top, icon_Right, icon_Bottom), paint);
                paint.Color = Android.Graphics.Color.Orange;
                canvas.DrawRect(limit_Icon, paint);
                paint.Color = Android.Graphics.Color.Yellow;
                canvas.DrawRect(limit_Text, paint);
            }
        }

        private Paint getTextPaint(String text, RectF limit, Color color)
        {

            Paint textPaint = new Paint(PaintFlags.AntiAlias | PaintFlags.FakeBoldText);
            textPaint.Color = color;
            textPaint.StrokeWidth = 0.0f;
            textPaint.StrokeCap = Paint.Cap.Butt;
            textPaint.TextSize = limit.Height();
            textPaint.SetStyle(Paint.Style.Fill);
            // The size starts at the area height and shrinks by 2 until the text is narrower than
            // the area or the size reaches 0 or less.
            while (textPaint.MeasureText(text) >= limit.Width() && textPaint.TextSize > 0)
                textPaint.TextSize -= 2;
            return textPaint;
        }
    }
}
