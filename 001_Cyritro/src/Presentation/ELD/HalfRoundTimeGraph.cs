/*
 * Custom view that draws a semicircular gauge for a value in minutes. It draws a track arc over
 * the upper half of a circle and a filled arc sweeping value/maxValue of 180 degrees. Three
 * centered text lines sit inside the arc: the measurement label, the value as hours:minutes, and
 * the KPI label. All sizes are recomputed on every OnDraw from the view's Width, Height and
 * padding; with AutoSizeLabelFonts on, the font sizes follow the height as well. A KPI label at
 * least as wide as the view is wrapped into several lines by splitText.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Runtime;

namespace Cyritro.Presentation.ELD
{
    public class HalfRoundTimeGraph : TimeGraphBase
    {
        public HalfRoundTimeGraph(Context context) : base(context)
        {
            // Same start values as the TimeGraphBase constructor: an empty gauge out of 100.
            value = 0;
            maxValue = 100;
        }
        
		/// <summary>
		/// Called when the visibility of a view or an ancestor of a view has changed.
		/// </summary>
		/// <param name="changedView">Changed view.</param>
		/// <param name="visibility">Visibility.</param>
		protected override void OnVisibilityChanged(View changedView, [GeneratedEnum] ViewStates visibility)
		{
			base.OnVisibilityChanged(changedView, visibility);

		}

        protected override void OnDraw(Canvas canvas)
        {   
			base.OnDraw (canvas);
            // Setting this turns on the redraw requests in the TimeGraphBase property setters.
            firstDrawn = true;
            // very important. This is the way we will update the graphics. 
            this.canvas = canvas;

            Rect size = new Rect();
            canvas.GetClipBounds(size);
            // Replaces the default 300x300 bounds with the real view size, which the setters'
            // PostInvalidate calls then use.
            bounds = new Rect(0, 0, Width, Height);
            if (autoSizeLabelFonts)
            {
                // Example: a height of 200 gives KPI and measurement fonts of 25 and a value font
                // of 50.
                kpiLabelFontSize = bounds.Height() / 8;
                measurementLabelFontSize = bounds.Height() / 8;
                valueLabelFontSize = bounds.Height() / 4;
            }

            int fontGap = 5;

            int totalDialTop = bounds.Top + PaddingTop;
            int totalDialLeft = bounds.Left + PaddingLeft;
            // The diameter is the smaller of two lengths: twice the height left after the KPI
            // line, the gap and the padding, and the padded width; only the upper half is drawn.
            // Example: 300x200 with no padding and KPI font 25 gives (200-30)*2 = 340 against 300,
            // so 300.
            int totalDiameter = System.Math.Min((bounds.Bottom - (int)(kpiLabelFontSize + fontGap) - PaddingBottom - totalDialTop) * 2,bounds.Right - PaddingRight-totalDialLeft);
            // The center line sits half a diameter down, plus one and a half KPI lines and the
            // gap; the text bands are stacked upward from it.
            int totalCenterY = totalDialTop + (totalDiameter / 2) + (int)(kpiLabelFontSize * 1.5 + fontGap);
            int totalBottom = totalDialTop + (totalDiameter);
            int totalRight = totalDialLeft + totalDiameter;

            float centerX = totalDialLeft + (totalRight - totalDialLeft) / 2;

            float valuePercentage = this.GetvaluePercentage();
            RectF fullCircle = new RectF();
            // Inset by half the stroke at the top, left and right so the thick arc stays inside
            // the dial area.
            fullCircle.Set(totalDialLeft + graphWeight / 2,
			               totalDialTop + graphWeight / 2,
			               totalRight - graphWeight / 2,
			               totalDialTop + totalDiameter);

            float kpiFontSizeMultiplierRange = 1;
            Paint kpiPaint = this.getFontPaint(kpiColor, 0, kpiLabelFontSize);
            float kpiWidth = kpiPaint.MeasureText(kpiLabel);
            // Compared with the whole view width, not the dial width. When the label overflows, it
            // is split into lines instead of drawn on one line.
            if (kpiWidth >= Width)
            {
                kpiFontSizeMultiplierRange = 2;
            }

            // The KPI band is one font height plus the gap, directly above the center line and
            // spanning the dial width. The value band sits above it and the measurement band above
            // that, each centered on centerX using its measured text width.
            RectF kpiRange = new RectF(totalDialLeft, totalCenterY - kpiLabelFontSize - fontGap, totalRight, totalCenterY);

            Paint valuePaint = getFontPaint(this.Enabled ? valueColor : disabledColor, 0, valueLabelFontSize);
            string valueText = this.getValueText();
            float valueWidth = valuePaint.MeasureText(valueText);
            RectF valueRange = new RectF(centerX - (valueWidth / 2), kpiRange.Top - valueLabelFontSize - fontGap, (centerX - (valueWidth / 2)) + valueWidth, kpiRange.Top);

            Paint measurementPaint = getFontPaint(this.Enabled ? valueColor : disabledColor, 0, measurementLabelFontSize);
            float measurementWidth = measurementPaint.MeasureText(measurementLabel);
            RectF meumentRange = new RectF(centerX - (measurementWidth / 2), valueRange.Top - measurementLabelFontSize, (centerX - (measurementWidth / 2)) + measurementWidth, valueRange.Top);

            // Drawing
            canvas.DrawArc(fullCircle, (float)180.0, (float)180.0, false, this.getPaint(Enabled ? trackColor : disabledColor, graphWeight, Paint.Style.Stroke));
            // Android angles run clockwise from 3 o'clock, so starting at 180 and sweeping
            // clockwise covers the upper half from left to right. Example: a value of 30 out of
            // 120 gives 45 degrees. The filled arc is skipped when the value is empty or the view
            // is disabled.
            if (valuePercentage > 0 && this.Enabled) canvas.DrawArc(fullCircle, (float)180.0, valuePercentage, false, this.getPaint(Enabled ? graphColor : disabledColor, graphWeight, Paint.Style.Stroke));

            if (kpiFontSizeMultiplierRange == 1)
                canvas.DrawText(kpiLabel, kpiRange.CenterX(), kpiRange.Bottom, kpiPaint);
            else
            {
                string[] lines = this.splitText(kpiLabel, kpiPaint, kpiRange.Width());
                // The first line is placed one font height below the KPI band's top, and each
                // later line one font height further down; every line is centered on the band.
                float yOffset = kpiRange.Top + kpiLabelFontSize;
                foreach (string line in lines)
                {
                    canvas.DrawText(line, kpiRange.CenterX(), yOffset, kpiPaint);
                    yOffset += kpiLabelFontSize;
                }
            }
            canvas.DrawText(valueText, valueRange.CenterX(), valueRange.Bottom, valuePaint);
            canvas.DrawText(measurementLabel, meumentRange.CenterX(), meumentRange.Bottom, measurementPaint);

            // Debug outlines of the view, each text band and the unpadded dial square.
            if (showBoundsInRed)
            {
                Paint p = getPaint(Color.Red, 1, Paint.Style.Stroke);
                canvas.DrawRect(bounds, p);
                canvas.DrawRect(kpiRange, p);
                canvas.DrawRect(meumentRange, p);
                canvas.DrawRect(valueRange, p);
                Rect orginalSizedGaugeArea = new Rect(totalDialLeft, totalDialTop, totalRight, totalBottom);
                canvas.DrawRect(orginalSizedGaugeArea, p);
            }
        }

        /// <summary>
        /// Greedy word wrap. Each step takes text up to and including the next separator, or the
        /// rest of the string when no separator is left. It appends that piece to the current line
        /// if the result is narrower than width; otherwise it emits the current line and starts a
        /// new one with the piece. Example: for "Drive Time Left", where only "Drive Time " fits,
        /// the result is "Drive Time " and "Left".
        /// </summary>
        private string[] splitText(string labelText, Paint paint,float width)
        {
            List<string> output = new List<string>();
            char[] separators = new char[] { ' ', '.', '-', '/', ':' };
            int stringLength = labelText.Length;
            int index = -1;
            int startIndex = 0;
            string lineText = "";
            while(startIndex < stringLength)
            {
                index = labelText.IndexOfAny(separators, startIndex);

                if (index < startIndex) index = stringLength - 1;
                string testText = labelText.Substring(startIndex, index-startIndex+1);

                if (paint.MeasureText(lineText + testText) < width)
                {
                    lineText += testText;
                    startIndex = index+1;
                    index = -1;
                    continue;
                }

                if (!String.IsNullOrEmpty(lineText))
                {
                    output.Add(lineText);
                    startIndex = index+1;
                    index = -1;
                    lineText = testText;
                    continue;
                }

                // Reached only when a single piece is too wide for an empty line. The piece is cut
                // back two characters at a time with a hyphen added, until it fits or only one
                // character remains; the rest is then processed from the cut.
                bool tooBig;
                do
                {
                    index = System.Math.Max(index - 2, startIndex);
                    testText = labelText.Substring(startIndex, index - startIndex + 1)+"-";
                    tooBig = (paint.MeasureText(testText) > width && index > startIndex);
                } while (tooBig);

                output.Add(testText);
                startIndex = index + 1;
                index = -1;
                lineText = "";
            }
            if (!String.IsNullOrEmpty(lineText))
                output.Add(lineText);
            return output.ToArray();
        }
        /// <summary>
        /// Ignores the width argument and turns value/maxValue into degrees of the 180-degree arc.
        /// </summary>
        protected override float GetvaluePercentage(float width = 0)
        {
            float percentage = value / maxValue;

            return percentage * (float)180.0;
        }
    }
}
