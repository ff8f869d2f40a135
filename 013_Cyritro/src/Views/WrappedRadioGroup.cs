/*
 * Radio group that wraps its children onto new rows (horizontal) or new columns (vertical) when
 * they run out of room. OnMeasure works out every child's rectangle and stores it in viewRects,
 * and OnLayout only places children at those stored rectangles. A measure pass with the same
 * children must therefore come before each layout. Only the wrapping direction is sized from the
 * content.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Util;
using Android.Widget;

namespace Cyritro.Views
{
    public class WrappedRadioGroup : RadioGroup
    {
        /// <summary>
        /// Map from child to rectangle, rebuilt on every measure pass; the rectangles are relative
        /// to this group and include padding.
        /// </summary>
        private Dictionary<View, Rect> viewRects;

        public WrappedRadioGroup(Context context) : base(context, null)
        {
            this.viewRects = new Dictionary<View, Rect>();
        }

        public WrappedRadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.viewRects = new Dictionary<View, Rect>();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = MeasureSpec.GetSize(widthMeasureSpec);
            var height = MeasureSpec.GetSize(heightMeasureSpec);

            // Only the cross dimension is computed here. The other dimension comes straight from
            // the spec size, even in Unspecified mode.
            switch (this.Orientation)
            {
                case Android.Widget.Orientation.Horizontal:
                    height = this.FindHorizontalHeight(widthMeasureSpec, heightMeasureSpec);
                    break;

                case Android.Widget.Orientation.Vertical:
                    width = this.FindVerticalWidth(widthMeasureSpec, heightMeasureSpec);
                    break;
            }

            SetMeasuredDimension(width, height);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var childCount = this.ChildCount;

            for (var i = 0; i < childCount; i++)
            {
                var child = GetChildAt(i);
                // Uses the rectangle from the last measure; a child added without a new measure
                // pass is missing from the map, and the lookup throws.
                var rect = viewRects[child];

                child.Layout(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }
        }

        private int FindVerticalWidth(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = MeasureSpec.GetSize(widthMeasureSpec);
            var height = MeasureSpec.GetSize(heightMeasureSpec) - this.PaddingBottom;

            var childWidthMeasureSpec = MeasureSpec.MakeMeasureSpec(width - this.PaddingLeft - this.PaddingRight, MeasureSpec.GetMode(widthMeasureSpec));
            var childHeightMeasureSpec = MeasureSpec.MakeMeasureSpec(height - this.PaddingTop, MeasureSpec.GetMode(heightMeasureSpec));

            var top = this.PaddingTop;
            var left = this.PaddingLeft;
            var maxWidth = 0;

            viewRects.Clear();

            var childCount = this.ChildCount;

            for (var i = 0; i < childCount; i++)
            {
                var child = this.GetChildAt(i);

                MeasureChild(child, childWidthMeasureSpec, childHeightMeasureSpec);

                var bottom = top + child.MeasuredHeight;

                // A child whose bottom would pass the height limit starts a new column to the
                // right of the widest child in the current column. For example, with height 100,
                // no padding and children 40 tall and 30 wide, the third child would end at 120,
                // so it moves to top 0 and left 30.
                if (bottom > height)
                {
                    top = this.PaddingTop;
                    left += maxWidth;
                    bottom = top + child.MeasuredHeight;
                    maxWidth = child.MeasuredWidth;
                }
                maxWidth = Math.Max(maxWidth, child.MeasuredWidth);

                var right = left + child.MeasuredWidth;
                viewRects.Add(child, new Rect(left, top, right, bottom));
                top = bottom;
            }

            // The content width is the last column's left edge plus its widest child plus right
            // padding; in the example above, 30 + 30 = 60.
            var computedWidth = left + maxWidth + this.PaddingRight;

            // AtMost caps the content width at the offered size, Exactly uses the offered size,
            // and Unspecified uses the content width.
            switch (MeasureSpec.GetMode(widthMeasureSpec))
            {
                case MeasureSpecMode.AtMost:
                    return Math.Min(computedWidth, width);

                case MeasureSpecMode.Exactly:
                    return width;

                case MeasureSpecMode.Unspecified:
                    return computedWidth;
            }

            return width;
        }

        private int FindHorizontalHeight(int widthMeasureSpec, int heightMeasureSpec)
        {
            var height = MeasureSpec.GetSize(heightMeasureSpec);
            // Mirrors FindVerticalWidth for rows. A child moves to a new row below the tallest
            // child of the current row when its right edge would pass the spec width minus right
            // padding.
            var width = MeasureSpec.GetSize(widthMeasureSpec) - this.PaddingRight;

            var childWidthMeasureSpec = MeasureSpec.MakeMeasureSpec(width - this.PaddingLeft, MeasureSpec.GetMode(widthMeasureSpec));
            var childHeightMeasureSpec = MeasureSpec.MakeMeasureSpec(height - this.PaddingTop - this.PaddingBottom, MeasureSpec.GetMode(heightMeasureSpec));

            var left = this.PaddingLeft;
            var top = this.PaddingTop;
            var maxHeight = 0;

            viewRects.Clear();

            var childCount = this.ChildCount;

            for (var i = 0; i < childCount; i++)
            {
                var child = this.GetChildAt(i);

                MeasureChild(child, childWidthMeasureSpec, childHeightMeasureSpec);

                var right = left + child.MeasuredWidth;

                if (right > width)
                {
                    left = this.PaddingLeft;
                    top = top + maxHeight;
                    right = left + child.MeasuredWidth;
                    maxHeight = child.MeasuredHeight;
                }
                maxHeight = Math.Max(maxHeight, child.MeasuredHeight);

                var bottom = top + child.MeasuredHeight;
                viewRects.Add(child, new Rect(left, top, right, bottom));
                left = right;
            }

            // For example, with width 120, no padding and five children 50 wide and 20 tall, the
            // rows hold two children each, so the last row starts at 40 and the height is 60.
            var computedHeight = top + maxHeight + this.PaddingBottom;

            switch (MeasureSpec.GetMode(heightMeasureSpec))
            {
                case MeasureSpecMode.AtMost:
                    return Math.Min(computedHeight, height);

                case MeasureSpecMode.Exactly:
                    return height;

                case MeasureSpecMode.Unspecified:
                    return computedHeight;
            }

            return height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && viewRects != null)
            {
                viewRects.Clear();
                viewRects = null;
            }

            base.Dispose(disposing);
        }
    }
}
