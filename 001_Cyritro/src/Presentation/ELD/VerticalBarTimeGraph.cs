/*
 * Draws a horizontal progress bar with a row of text labels under it, using the fields and paint
 * helpers inherited from TimeGraphBase. OnDraw works out the padded area and fills a track strip
 * of height graphWeight along its top. It overlays a filled strip whose width comes from
 * GetvaluePercentage. Below the strip it right-aligns the kpi label and places the value text and
 * the measurement label left to right, all on one baseline.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Runtime;
using Android.Views;

namespace Cyritro.Presentation.ELD
{
	public class VerticalBarTimeGraph : TimeGraphBase
	{
		public VerticalBarTimeGraph (Context context) : base (context)
		{
			// The bar starts empty on a 0 to 100 scale.
			value = 0.0f;
			maxValue = 100.0f;
		}

		protected override void OnVisibilityChanged (View changedView, [GeneratedEnum] ViewStates visibility)
		{
			base.OnVisibilityChanged (changedView, visibility);
		}

		protected override void OnDraw (Canvas canvas)
		{
			base.OnDraw (canvas);
			firstDrawn = true;
			this.canvas = canvas;
			Rect view = new Rect ();
			canvas.GetClipBounds (view);
			bounds = new Rect (0, 0, Width, Height);
			var top = bounds.Top + PaddingTop;
			var left = bounds.Left + PaddingLeft;
			var bottom = bounds.Bottom - PaddingBottom;
			var right = bounds.Right - PaddingRight;		
			if (autoSizeLabelFonts) {
				// Fits all three fonts into the space left under the strip, for example height 100
				// and graphWeight 20 give (100 - 20) / 2 * 0.8 = 32.
				valueLabelFontSize = kpiLabelFontSize = measurementLabelFontSize = (float) ((bounds.Height () - graphWeight) / 2 * .8);
			}
			var track = new ShapeDrawable (new RectShape ());
			track.Paint.Set (getPaint (Enabled ? trackColor : disabledColor, 1.0f, Paint.Style.FillAndStroke));
			track.SetBounds (left, top, right, top + graphWeight);
			var valueWidth = GetvaluePercentage (right - left);
			var progress = new ShapeDrawable (new RectShape ());
			progress.Paint.Set (getPaint (graphColor, 1.0f, Paint.Style.FillAndStroke));
			progress.SetBounds (left, top, (int) (left + valueWidth), top + graphWeight);
			int gap = 0;
			int hPadding = 10;
			var maxFontSize = Math.Max (Math.Max (kpiLabelFontSize, measurementLabelFontSize), valueLabelFontSize);
			var kpiPaint = getFontPaint (kpiColor, 0, kpiLabelFontSize, false);
			var kpiWidth = kpiPaint.MeasureText (kpiLabel);
			// Every label rect ends at the same bottom, so all three texts share a baseline. Each
			// top is pushed down by how much smaller its font is than the largest one.
			RectF kpiRect = new RectF (right - (kpiWidth + hPadding), top + graphWeight + gap + (maxFontSize - kpiLabelFontSize), right, top + graphWeight + gap + maxFontSize);
							
			//draw valueLabel
			var valuePaint = getFontPaint (Enabled ? valueColor : disabledColor, 0, valueLabelFontSize, false);
			var valueText = getValueText ();
			var valueWidthTest = valuePaint.MeasureText (valueText);
			RectF valueRect = new RectF (left, top + graphWeight + gap + (maxFontSize - valueLabelFontSize), left + hPadding + valueWidthTest, top + graphWeight + gap + maxFontSize);
							
			//draw label
			var labelPaint = getFontPaint (Enabled ? valueColor : disabledColor, 0, measurementLabelFontSize, false);
			var labelWidth = labelPaint.MeasureText (measurementLabel);
			RectF rect2 = new RectF (valueRect.Right + hPadding, top + graphWeight + gap + (maxFontSize - measurementLabelFontSize), valueRect.Right + hPadding + labelWidth, top + graphWeight + gap + maxFontSize);

			track.Draw (canvas);
			// When disabled, or at zero width, only the track is drawn.
			if (valueWidth > 0.0 && Enabled) {
				progress.Draw (canvas);
			}
			canvas.DrawText (kpiLabel, kpiRect.Left, kpiRect.Bottom, kpiPaint);
			// DrawText treats the y value as the baseline, so descenders fall below the rect.
			canvas.DrawText (valueText, valueRect.Left, valueRect.Bottom, valuePaint);
			canvas.DrawText (measurementLabel, rect2.Left, rect2.Bottom, labelPaint);

			// Outlines the view, the padded area and each label rect for layout checks.
			if (showBoundsInRed) {
				var testPaint = getPaint (Color.Red, 1, Paint.Style.Stroke);
				canvas.DrawRect (bounds, testPaint);
				canvas.DrawRect (kpiRect, testPaint);
				canvas.DrawRect (rect2, testPaint);
				canvas.DrawRect (valueRect, testPaint);
				canvas.DrawRect (new Rect (left, top, right, bottom), testPaint);
			}
		}

		protected override float GetvaluePercentage (float width)
		{
			// Scales the value into pixels, for example value 25 of 100 over a 400 px track gives
			// 100. Values above maxValue extend the strip past the track.
			float pct = value / maxValue;
			return pct * width;
		}
	}
}
