/*
 * Draws a round badge with a driver's initials: an oval filled with a colour derived from the
 * driver's name or ID, a white outline, and the initials centred in a band across the middle. Each
 * Draw reads Text, which looks the driver up in IELDService and also sets the background colour id
 * and text colour used for that draw, so the badge follows the service's data at every redraw.
 */
using System;
using System.Linq;

/* Android API */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Cyritro.Service.ELD;
using Cyritro.Service;
using Cyritro.Presentation.ELD;
using Cyritro.Misc;

namespace Cyritro.Presentation.ELDDriver
{
    /// <summary>
    /// A Marker Icon for the provided driver
    /// </summary>
    public class ELDDriverInitialsIcon : Drawable
    {
        private IELDService eldService;
        private ELDPlugin plugin;

        #region Drawing Properties
        private int alpha = 0;
        /// <summary>
        /// The padding of the icon, should be positive. In pixel
        /// </summary>
        public int Padding
        {
            get
            {
                return padding;
            }
            set
            {
                padding = value;
            }
        }
        /// <summary>
        /// Application-wide context, used to resolve colour resources and, in Draw, the aspect
        /// ratio.
        /// </summary>
        protected Context Context { get { return Android.App.Application.Context; } }
        /// <summary>
        /// Draw subtracts this once from the clip width and once from its height, so it is the
        /// total shrink per axis, not a margin per side: a 100 x 100 clip with the default 12 gives
        /// an 88-pixel box.
        /// </summary>
        private int padding = 12;


        /// <summary>
        /// Marked as Override as interface ImageView.SetAlpha()
        /// and ImageView.ImageAlpha are confilct, but internally they are backed
        /// by same field ImageView.imageAlpha
        /// </summary>
        public override int Opacity
        {
            get { return 255; }
        }

        /// <summary>
        /// Marked as Override as interface ImageView.SetAlpha()
        /// and ImageView.ImageAlpha are confilct, but internally they are backed
        /// by same field ImageView.imageAlpha
        /// </summary>
        public override void SetAlpha(int alpha)
        {
            this.alpha = alpha;
        }

        private ColorFilter colorfilter;

        /// <summary>
        /// Marked as Override as interface ImageView.SetColorFilter()
        /// and ImageView.ColorFilter are confilct, but internally
        /// they are backed by same field ImageView.colorFilter
        /// </summary>
        public override void SetColorFilter(ColorFilter cf)
        {
            this.colorfilter = cf;
        }

        /// <summary>
        /// Returns up to two characters and resets bgColorId and TextColor on every read. A driver
        /// whose first and last names are both non-empty gets the uppercased initials, a colour
        /// from getColorID and black text. Otherwise the frame colour and white text stay, and the
        /// first two characters of DriverID are shown uppercased, or a shorter ID as it is ("ab12"
        /// gives "AB", "x" stays "x"). With no driver found the result is "??".
        /// </summary>
        protected string Text
        {
            get
            {
                string retVal = "??";
                bgColorId = Resource.Color.eldbg_frame;
                TextColor = Color.White;

                // A null DriverId selects the driver returned by the parameterless GetDriver
                // instead of a lookup by ID.
                var driver = DriverId == null ? eldService.GetDriver() : eldService.GetDriver(DriverId);

                if (driver != null)
                    if (driver.DriverInfo != null && !string.IsNullOrEmpty(driver.DriverInfo.Firstname) && !string.IsNullOrEmpty(driver.DriverInfo.Lastname))
                    {
                        retVal = String.Format("{0}{1}", driver.DriverInfo.Firstname[0], driver.DriverInfo.Lastname[0]).ToUpper();
                        bgColorId = getColorID(driver);
                        TextColor = Color.Black;
                    }
                    else
                    {

                        if (driver.DriverID.Length > 2)
                            retVal = driver.DriverID.Substring(0, 2).ToUpper();
                        else
                            retVal = driver.DriverID;
                    }

                return retVal;
            }

        }

        /// <summary>
        /// Text dialog color
        /// </summary>
        protected Color TextColor
        {
            get;
            set;
        }
        /// <summary>
        /// This colors resource should be loaded outside rendering loop
        /// circle image be generated upon changes or at ContentDesginer
        /// time to improve performance.
        /// </summary>
        public int BackgroundColorId
        {
            get
            {
                return bgColorId;
            }
            set
            {
                if (bgColorId != value)
                {
                    bgColorId = value;
                }
            }
        }
        /// <summary>
        /// Holds a colour resource id, not a colour; Draw resolves it through Resources.GetColor.
        /// Because Text overwrites this field on each read, a value set through BackgroundColorId
        /// is replaced at the next draw.
        /// </summary>
        private int bgColorId = Resource.Color.eldbg_frame;
        #endregion
        public string DriverId { get; set; }

        public ELDDriverInitialsIcon() : this(null) { }
        public ELDDriverInitialsIcon(string driverId)
        {
            DriverId = driverId;
            eldService = Evteza.ServiceContainer.GetService<IELDService>();
            TextColor = Context.Resources.GetColor(Resource.Color.eldbg_black);
        }

        /// <summary>
        /// Non-ELD drivers keep the frame colour. For the others it averages the code points of the
        /// first letters of first and last name, or of the first two ID characters (a space when
        /// the ID has only one). It then buckets the result by letter: up to E orange, F to J
        /// green, K to P dark orange, Q to T purple, above that blue. A first name starting with A
        /// (65) and a last name with S (83) average 74, which is J, so green; lowercase letters
        /// average above T and get blue.
        /// </summary>
        private int getColorID(ELDDriverUser driver)
        {
            int retColor = Resource.Color.eldbg_frame;
            if (!driver.IsELDDriver)
                return retColor;

            int firstChar = 0;
            int lastChar = 0;

            if (driver.DriverInfo != null && !string.IsNullOrEmpty(driver.DriverInfo.Firstname) && !string.IsNullOrEmpty(driver.DriverInfo.Lastname))
            {
                firstChar = Char.ConvertToUtf32(driver.DriverInfo.Firstname, 0);
                lastChar = Char.ConvertToUtf32(driver.DriverInfo.Lastname, 0);
            }
            else
            {
                firstChar = Char.ConvertToUtf32(driver.DriverID, 0);
                lastChar = Char.ConvertToUtf32(driver.DriverID.Length > 1 ? driver.DriverID[1].ToString() : " ", 0);
            }
            var index = (firstChar + lastChar) / 2;
            if (index <= Char.ConvertToUtf32("E", 0))
                retColor = Resource.Color.eldbg_orange;
            else if (index <= Char.ConvertToUtf32("J", 0))
                retColor = Resource.Color.eldbg_green;
            else if (index <= Char.ConvertToUtf32("P", 0))
                retColor = Resource.Color.eldbg_darkorange;
            else if (index <= Char.ConvertToUtf32("T", 0))
                retColor = Resource.Color.eldbg_purple;
            else
                retColor = Resource.Color.eldbg_blue;

            return retColor;
        }

        public override void Draw(Canvas canvas)
        {
            #region colo circle frame
            // The box is the smaller of the padded width and height. Its width is then that size
            // divided by the aspect-ratio helper, so the oval's width differs from its height
            // whenever that ratio is not 1.
            float diameter = canvas.ClipBounds.Width() - padding;
            float height = canvas.ClipBounds.Height() - padding;
            height = Math.Min(diameter, height);

            diameter = height / WindowManagerExtensions.GetApsectratio(Context);

            RectF frame = new RectF(
                canvas.ClipBounds.CenterX() - diameter / 2,
                canvas.ClipBounds.CenterY() - height / 2,
                canvas.ClipBounds.CenterX() + diameter / 2,
                canvas.ClipBounds.CenterY() + height / 2
            );
            // The text band is half the oval's height, centred vertically; an 88-pixel oval gives
            // a 44-pixel band.
            float wheader = frame.Height() / 2;

            RectF banner = new RectF(
                frame.Left,
                frame.CenterY() - wheader / 2,
                frame.Right,
                frame.CenterY() + wheader / 2
            );

            string text = Text;
            Paint colorFrame = getBGPaint(Context.Resources.GetColor(BackgroundColorId), true);
            Paint border = getBGPaint(Context.Resources.GetColor(Resource.Color.eldbg_white), false);
            canvas.DrawOval(frame, colorFrame);
            canvas.DrawOval(frame, border);

            // Text was read above, before the fill, so the colours used in this call come from
            // this call's read.
            Paint txtPaint = getTextPaint(text, banner, TextColor);
            float textX = banner.CenterX() - txtPaint.MeasureText(text) / 2;
            // Canvas.DrawText positions text by its baseline, so moving down by 1/2.5 of the text
            // size from the band's centre places the glyphs roughly in the middle of the band.
            float textY = banner.CenterY() + txtPaint.TextSize / 2.5f;
            canvas.DrawText(text, textX, textY, txtPaint);
            #endregion #colo circle frame
        }
        private Paint getBGPaint(Color color, bool fill)
        {
            Paint paint = new Paint(PaintFlags.AntiAlias)
            {
                Color = color,
                StrokeWidth = 0,
                StrokeCap = Paint.Cap.Butt
            };

            if (fill)
                paint.SetStyle(Paint.Style.Fill);
            else
            {
                paint.SetStyle(Paint.Style.Stroke);
                paint.StrokeWidth = 2.5f;
            };
            return paint;
        }
        /// <summary>
        /// Starts at the band's height and steps the size down by 2 until the measured width is
        /// smaller than the band's width, or the size is no longer positive. A 44-pixel band
        /// therefore tries 44, 42, 40 and so on.
        /// </summary>
        private Paint getTextPaint(string text, RectF limit, Color color)
        {
            Paint paint = new Paint(PaintFlags.AntiAlias | PaintFlags.SubpixelText)
            {
                Color = color,
                StrokeWidth = 0,
                StrokeCap = Paint.Cap.Butt,
                TextSize = limit.Height()
            };

            paint.SetStyle(Paint.Style.Fill);

            while (paint.MeasureText(text) >= limit.Width() && paint.TextSize > 0)
                paint.TextSize -= 2;

            return paint;
        }
    }
}
