/*
 * Abstract base view for the time gauges that holds their drawing state. This covers the colors,
 * the stroke weight, the value and maximum in minutes, the label texts and font sizes, a
 * debug-outline flag and the last drawn bounds. Each public setter stores a new value only when it
 * differs. Once a subclass's OnDraw has set firstDrawn, the setter also posts an invalidate for
 * the bounds rectangle. Subclasses supply the arc sweep through GetvaluePercentage and use
 * getPaint, getFontPaint and getValueText while drawing.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Util;

namespace Cyritro.Presentation.ELD
{
    public abstract class TimeGraphBase : View
    {

        public TimeGraphBase(Context context) : base(context)
        {
            value = 0;
            maxValue = 100;
        }

        /// <summary>
        /// Returns the arc sweep in degrees for the current value; HalfRoundTimeGraph maps
        /// value/maxValue onto 180 degrees.
        /// </summary>
        protected abstract float GetvaluePercentage(float width);

        /// <summary>
        /// False until the first draw, so setters called before then only store values and request
        /// no invalidate.
        /// </summary>
        protected bool firstDrawn = false;

        // draw on the graph --------------
        protected Canvas canvas;

        /// <summary>
        /// Builds a new anti-aliased paint on each call, with square caps and miter joins; the
        /// style argument chooses between outline and fill.
        /// </summary>
        protected Paint getPaint(Color color, float strokewidth, Paint.Style style)
        {
            Paint p = new Paint(PaintFlags.AntiAlias | PaintFlags.Dither);
            p.AntiAlias = true;
            p.Color = color;
            p.StrokeCap = Paint.Cap.Square;
            p.StrokeJoin = Paint.Join.Miter;
            p.StrokeWidth = strokewidth;
            p.SetStyle(style);
            return p;
        }

        /// <summary>
        /// Text paint of the given size, filled and stroked. Unless centerAllign is false, the text
        /// is centered horizontally on the x passed to DrawText.
        /// </summary>
        protected Paint getFontPaint(Color color, float strokewidth,float textSize, bool centerAllign = true)
        {
            Paint p = new Paint(PaintFlags.AntiAlias | PaintFlags.Dither | PaintFlags.LinearText);
            p.AntiAlias = true;
            p.Color = color;
            p.StrokeCap = Paint.Cap.Square;
            p.StrokeJoin = Paint.Join.Miter;
            p.StrokeWidth = strokewidth;
            p.TextSize = textSize;
            if(centerAllign) p.TextAlign = Paint.Align.Center;

            p.SetStyle(Paint.Style.FillAndStroke);
            return p;

        }

        // Color -------------------------
        protected Color graphColor = new Color(200, 255, 0, 255);
        public Color GraphColor { 
            get 
            {
            	return this.graphColor;
            }
            set 
            {
				if (this.graphColor != value)
				{
					this.graphColor = value;
					// Invalidates only the last drawn bounds; before the first draw nothing is
					// posted. The other setters below follow the same pattern.
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
				}
            }
        }

        protected Color trackColor = Color.Black;
        public Color TrackColor
        {
            get
            {
				return this.trackColor;
            }
            set
            {
				if (this.trackColor != value)
				{
					this.trackColor = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
				}
            }
        }

        protected Color disabledColor = Color.DarkGray;
        public Color DisabledColor
        {
            get
            {
            	return this.disabledColor;
            }
            set
            {
				if (this.disabledColor != value)
				{
					this.disabledColor = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
				}
            }
        }

        // Kpi --------------------
		protected Color kpiColor = Color.LightGray;
		public Color KPIFontColor
        {
            get
            {
				return this.kpiColor;
            }
            set
            {
				if (this.kpiColor != value)
				{
					this.kpiColor = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
				}
            }
        }


        protected Color valueColor = Color.White;
        public Color ValueFontColor
        {
            get
            {
				return this.valueColor;
            }
            set
            {
				if (this.valueColor != value)
				{
					this.valueColor = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
				}
            }
        }

        protected int graphWeight = 20;
        public int GraphWeight
        {
            get
            {
            	return this.graphWeight;
            }
            set
            {
                if (this.graphWeight != value)
                {
                    this.graphWeight = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }
        }
        
        /// <summary>
        /// Stored in minutes; getValueText converts it to hours and minutes.
        /// </summary>
        protected float value = 0;
        public float ValueMinutes
        {
            get
            {
            	return this.value;
            }
            set
            {
                // Clamps into the range 0 to maxValue before comparing. Example: setting 150 with
                // a maximum of 100 stores 100, and a clamped value equal to the current one posts
                // no redraw.
                if (value > maxValue) value = maxValue;
                if (value < 0) value = 0;
                if (value != this.value)
                {
                	this.value = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }
        }
        protected float maxValue = 100;
        public float MaxvalueMinutes
        {
            get
            {
            	return this.maxValue;
            }
            set
            {
                // Changing the maximum leaves the current value as it is; only the ValueMinutes
                // setter clamps.
                if (value != this.maxValue)
                {
                    this.maxValue = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }            
            }
        }

        /// <summary>
        /// Default texts are drawn until the labels are set.
        /// </summary>
        protected string kpiLabel = "KPI label";
        public string KPILabel
        {
            get
            {
            	return this.kpiLabel;
            }
            set
            {
                if (value != this.kpiLabel)
                {
                    this.kpiLabel = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }
        }
        protected string measurementLabel = "Left This Week";
        public string MeasurementLabel
        {
            get
            {
            	return this.measurementLabel;
            }
            set
            {
                if (value != this.measurementLabel)
                {
                    this.measurementLabel = value;
					if (firstDrawn) this.PostInvalidate (bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
				
            }
        }

        /// <summary>
        /// Turns on the red debug outlines drawn by the subclass.
        /// </summary>
        protected bool showBoundsInRed = false;
        public bool ShowBoundsInRed
        {
            get
            {
            	return this.showBoundsInRed;
            }
            set
            {
                if (value != this.showBoundsInRed)
                {
                	this.showBoundsInRed = value;
                    if (firstDrawn) this.PostInvalidate(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }
        }

        /// <summary>
        /// When true, OnDraw overwrites the three font sizes from the view height, and the font
        /// size setters below ignore new values.
        /// </summary>
        protected bool autoSizeLabelFonts = true;
        public bool AutoSizeLabelFonts
        {
            get
            {
            	return this.autoSizeLabelFonts;
            }
            set
            {
                if (autoSizeLabelFonts != value)
                {
                    autoSizeLabelFonts = value;
                    if (firstDrawn) this.PostInvalidate(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
            }
        }
        protected float kpiLabelFontSize = 30;
        protected float valueLabelFontSize = 30;
        protected float measurementLabelFontSize = 30;
        public float KPILabelFontSize
        {
        	get
        	{
        		return this.kpiLabelFontSize;
        	}
        	set
        	{
                // Ignored while autoSizeLabelFonts is on; turn that off first, or the new value is
                // dropped.
                if (value != kpiLabelFontSize && !autoSizeLabelFonts)
                {
                    kpiLabelFontSize = value;
                    if (firstDrawn) this.PostInvalidate(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
           	}
        }

        public float ValueLabelFontSize
        {
        	get
        	{
        		return this.valueLabelFontSize;
        	}
        	set
        	{
                if (value != valueLabelFontSize && !autoSizeLabelFonts)
                {
                    valueLabelFontSize = value;
                    if (firstDrawn) this.PostInvalidate(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
          	}
        }
        public float MeasurementLabelFontSize
        {
        	get
        	{
        		return this.measurementLabelFontSize;
        	}
        	set
        	{
                if (value != measurementLabelFontSize && !autoSizeLabelFonts)
                {
                    measurementLabelFontSize = value;
                    if (firstDrawn) this.PostInvalidate(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                }
          	}
        }

        /// <summary>
        /// A 300x300 placeholder until OnDraw sets it to the view's width and height; the setters
        /// invalidate this rectangle.
        /// </summary>
        protected Rect bounds = new Rect(0,0,300,300);

        /// <summary>
        /// Formats minutes as hours:minutes, with two-digit minutes and unpadded hours; fractions
        /// are cut off. Example: 125 gives "2:05", 59.9 gives "0:59", and exactly 0 gives "00:00".
        /// </summary>
        protected string getValueText()
        {
            if (value == 0) return "00:00";
            
            int hours = (int)(value / 60.0);
            int minutes = (int)value - hours * 60;
            return string.Format("{0}:{1:d2}", hours, minutes);
        } 

    }
}
