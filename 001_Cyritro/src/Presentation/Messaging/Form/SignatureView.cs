using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Cyritro.Service.Messaging.Form;

namespace Cyritro.Presentation.Messaging.Form
{
    /// <summary>
    /// Signature pad: each touch stroke becomes a PolyLine. While disabled a tap raises Click2
    /// instead of drawing.
    /// </summary>
    public class SignatureView : View
    {
        /// <summary>
        /// OnMeasure uses these only when fixedSize is true and both width and height are above
        /// zero.
        /// </summary>
        private readonly int width;
        private readonly int height;
        private readonly bool fixedSize;
        private readonly Paint paint;
        private List<PolyLine> signature = new List<PolyLine>();
        /// <summary>
        /// The stroke being drawn. It is null between a touch-up and the next touch-down, so stray
        /// Move events add nothing.
        /// </summary>
        private PolyLine stroke;

        public event EventHandler Click2;

        public SignatureView(Context context, int width, int height, bool fixedSize)
            : this(context, width, height, fixedSize, null)
        {
        }

        public SignatureView(Context context, int width, int height, bool fixedSize, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.width = width;
            this.height = height;
            this.fixedSize = fixedSize;
            paint = new Paint { Color = Color.Black, StrokeWidth = 3 };
            paint.SetStyle(Paint.Style.Stroke);
        }

        public List<PolyLine> Signature
        {
            get { return signature; }
            set
            {
                // A null list becomes an empty one, so OnDraw and OnTouchEvent can iterate and add
                // to it without a null check.
                signature = value ?? new List<PolyLine>();
                UpdatePath();
                Invalidate();
            }
        }

        public void ClearSignature()
        {
            Signature = new List<PolyLine>();
        }

        /// <summary>
        /// Empty here; derived views can override it. It runs after each finished stroke and after
        /// each Signature assignment.
        /// </summary>
        protected virtual void UpdatePath()
        {
        }

        protected virtual Color GetBackgroundColor()
        {
            return Color.LightGray;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (!Enabled)
            {
                // Only the touch-up of a tap raises Click2. Returning true still consumes the
                // event, so nothing is drawn.
                if (e.Action == MotionEventActions.Up && Click2 != null)
                    Click2(this, EventArgs.Empty);
                return true;
            }
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    stroke = new PolyLine(e.GetX(), e.GetY());
                    signature.Add(stroke);
                    break;
                case MotionEventActions.Move:
                    if (stroke != null)
                        stroke.Add(e.GetX(), e.GetY());
                    break;
                case MotionEventActions.Up:
                    stroke = null;
                    UpdatePath();
                    break;
            }
            Invalidate();
            return true;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (fixedSize && width > 0 && height > 0)
                SetMeasuredDimension(width, height);
            else
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnDraw(Canvas canvas)
        {
            canvas.DrawColor(GetBackgroundColor());
            foreach (var line in signature)
            {
                // Starts at index 1 to pair each point with its predecessor. Three points give two
                // segments; a stroke with a single point draws nothing.
                for (int i = 1; i < line.Count; i++)
                    canvas.DrawLine(line[i - 1].X, line[i - 1].Y, line[i].X, line[i].Y, paint);
            }
        }
    }
}
