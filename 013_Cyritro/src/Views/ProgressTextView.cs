/*
 * Custom view that fills a bar from the left according to Percent and draws one line of text over
 * it, aligned to the centre, left or right. Changes to text, font and size recompute metrics where
 * needed and request a new layout and a redraw. For AtMost and Exactly specs it measures to the
 * offered size; otherwise it keeps its current width and height.
 */
using System;
using Android.Util;
using Android.Views;
using Android.Graphics;
using Android.Content;

namespace Cyritro.Views
{
    public class ProgressTextView : View
    {
        #region FIELDS

        /// <summary>
        /// Initial text used for the first metrics pass, and shown until Text is set.
        /// </summary>
        private string text = "88:88";
        private Color barColor = Color.Argb(170, 77, 184, 73);
        private Color textColor = Color.White;
        private float tWidth;
        /// <summary>
        /// Widest text width seen across SetText calls; it never shrinks.
        /// </summary>
        private float wtWidth;
        private float percent;
        private Paint paint;
        private Rect boundingBox = new Rect(0, 0, 0, 0);

        #endregion
        #region CONSTRUCTOR

        public ProgressTextView(Context context) : base(context)
        {
            Initialize();
        }

        public ProgressTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ProgressTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }
        #endregion

        #region PROPERTIES

        private void Initialize()
        {
            paint = new Paint();
            paint.AntiAlias = true;

            // force runs the metrics pass even though the text equals the current value.
            SetText(text, true);
            SetPadding(1, 1, 1, 1);
            TextAlign = Paint.Align.Center;
        }

        public string Text
        {
            set
            {
                SetText(value, false);
            }
        }

        private void SetText(string text, bool force)
        {
            // A different text, or force, triggers the recompute; the same text without force does
            // nothing.
            if (!this.text.Equals(text) | force)
            {
                this.text = text;

                paint.GetTextBounds(text, 0, text.Length, boundingBox);
                float[] textwidths = new float[text.Length];

                tWidth = 0;

                // tWidth is the sum of the per-character advances; for example, four characters of
                // 10 px each give 40.
                paint.GetTextWidths(text, textwidths);
                foreach (float w in textwidths)
                    tWidth += w;

                if (tWidth > wtWidth)
                    wtWidth = tWidth;

                RequestLayout();
                Invalidate();
            }
        }

        public void SetSize(int size)
        {
            // size is in scaled pixels and is converted to pixels with the display metrics, so it
            // follows the user's font scale.
            float newSize = TypedValue.ApplyDimension(ComplexUnitType.Sp, size, Resources.DisplayMetrics);
            paint.TextSize = newSize;
            RequestLayout();
            Invalidate();
        }

        public Typeface Font
        {
            get
            {
                return paint.Typeface;
            }
            set
            {
                paint.SetTypeface(value);
                RequestLayout();
                Invalidate();
            }
        }

        public void SetTextColor(Color textColor)
        {
            if (this.textColor == textColor)
                return;

            this.textColor = textColor;
            Invalidate();
        }

        public Color ProgressBarColor
        {
            get => barColor;
            set => barColor = value;
        }

        public float Percent
        {
            get => percent;
            set
            {
                // The value is clamped to 0..100 before the comparison, so 150 is stored as 100
                // and setting 100 again does nothing.
                var p = Math.Max(0f, Math.Min(100.0f, value));

                if (p == percent)
                    return;

                percent = p;
                Invalidate();
            }
        }
        #endregion

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {

            SetMeasuredDimension(Measure(widthMeasureSpec, true), Measure(heightMeasureSpec, false));
        }

        private int Measure(int measureSpec, bool isWidth)
        {
            MeasureSpecMode mode = MeasureSpec.GetMode(measureSpec);
            int size = MeasureSpec.GetSize(measureSpec);

            // Both AtMost and Exactly take the offered size. Unspecified falls back to the current
            // Width or Height, which is 0 before the first layout.
            if (mode == MeasureSpecMode.AtMost || mode == MeasureSpecMode.Exactly)
                return (size);

            return isWidth ? Width : Height;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            drawProgressBar(canvas);
        }

        public Paint.Align TextAlign { get; set; }

        private void drawProgressBar(Canvas canvas)
        {
            var viewW = Width;
            var viewH = Height;

            // The baseline y centres the ascent-to-descent span vertically. With ascent −20 and
            // descent 5 in a 100 px view, y = 50 − (−15) / 2 = 57.5.
            float x = viewW / 2,
                y = viewH / 2 - (paint.Descent() + paint.Ascent()) / 2;

            var barWidth = (int)(viewW * percent);

            // One Paint serves both the bar and the text, so the bar fill is set up first and the
            // text colour and alignment are applied afterwards.
            Color paintColor = paint.Color;

            paint.SetStyle(Paint.Style.Stroke);
            paint.StrokeWidth = (5);
            paint.AntiAlias = (true);
            paint.Color = (barColor);
            paint.SetStyle(Paint.Style.Fill);

            canvas.DrawRect(0, 0, barWidth, viewH, paint);

            string showText = (string.IsNullOrEmpty(text)) ? string.Empty : text;

            paint.Color = (paintColor);
            paint.TextAlign = Paint.Align.Center;
            paint.Color = (textColor);

            // Right alignment draws left-aligned text that ends 15 px from the right edge. Left
            // alignment starts the text at 15 px. Any other value keeps the text centred at the
            // middle.
            if (TextAlign.Equals(Android.Graphics.Paint.Align.Right))
            {
                paint.TextAlign = Paint.Align.Left;
                x = viewW;
                x = x - 15;
                x = x - paint.MeasureText(showText);
            }
            else if (TextAlign.Equals(Paint.Align.Left))
            {
                paint.TextAlign = Paint.Align.Left;
                x = 15;
            }
            canvas.DrawText(showText, x, y, paint);
        }
    }
}
