using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyritro.ELD;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using Evteza.RunTime;
using DialogResult = Cyritro.Views.DialogResult;
using Logger = Evteza.Diagnostics.Logger;

namespace Cyritro.Presentation.ELD
{
    /// <summary>
    /// ELD Floating status view.
    /// This call AddView to windowsManager to allow and ELD Status icons and driver's information
    /// to display on other views.
    /// </summary>

    [Android.App.Service]
    public class ELDFloatingStatusView : Android.App.Service, View.IOnTouchListener, View.IOnGenericMotionListener
    {
        /// <summary>
        /// The overlay is registered with this manager in OnCreate and every drag step is applied
        /// through it with UpdateViewLayout.
        /// </summary>
        private IWindowManager windowManager;
        private RelativeLayout statusWindow;
        private WindowManagerLayoutParams layoutParams;
        private ELDPlugin eldPlugin;
        private IELDService eldSerivce;
        private ImageButton driverName;
        private ImageButton driverStatus;
        private ImageButton eldIndicator;

        // Touch state variables
        private int initialX = 0;
        private int initialY = 0;
        private float initialTouchX = 0;
        private float initialTouchY = 0;
        private bool didMove = false;

        // Properties
        ELDPlugin EldPlugin
        {
            get
            {
                if(eldPlugin == null)
                {
                    try { eldPlugin = EngineContext.Engine.FindPlugin<ELDPlugin>("ELD"); } catch { }
                    if(eldPlugin != null) eldPlugin.Register_FloatingStatusView(this);
                }

                return eldPlugin;
            }
        }

        IELDService EldService 
        {
            get
            {
                if (eldSerivce == null)
                {
                    eldSerivce = ServiceContainer.GetService<IELDService>();
                }

                return eldSerivce;
            }
        }

        /// <summary>
        /// Reading this has a side effect: when the plugin or service cannot be found, the overlay
        /// is hidden and false is returned.
        /// </summary>
        bool IsEldEnabled
        {
            get
            {
                var isEldEnabled = false;

                if (EldPlugin != null && EldService != null)
                {
                    isEldEnabled = EldService.IsEldEnabled;
                }
                else
                {
                    Hide();
                }

                return isEldEnabled;
            }
        }

        /// <summary>
        /// Drag handling: Down records the window and finger start positions, and each Move places
        /// the window at start position plus finger offset in raw screen pixels.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    initialX = layoutParams.X;
                    initialY = layoutParams.Y;
                    initialTouchX = e.RawX;
                    initialTouchY = e.RawY;

                    didMove = false;

                    // DO return true so that we take all events sent here
                    // until a Up event occurs. This page found that just not
                    // returning true meant we didn't receive Up. It is possible
                    // there are other ways around this
                    // http://stackoverflow.com/questions/29014725/implementing-ontouchlistener-in-a-service-for-a-floating-window

                    return true;
                case MotionEventActions.Up:
                    // The window has already been moved by the Move events, so Up is simply consumed.
                    return true;
                case MotionEventActions.Move:
                    // to move floating window, we get new x and y and calculate new layout params regarding the
                    // left and most top of the floating to define where to move. We need to call UpdateViewLayout
                    // to getting this new layout param moving.
                    layoutParams.X = initialX + (int)(e.RawX - initialTouchX);
                    layoutParams.Y = initialY + (int)(e.RawY - initialTouchY);
                    windowManager.UpdateViewLayout(statusWindow, layoutParams);

                    // We told passed didMove value to false initially to tell android to don't capture the event
                    // from the beginning. Since we started moving the floating window, we updated didMove to true to
                    // tell android to capture event.

                    didMove = didMove || Math.Abs(e.RawX - initialTouchX) >= 10f || Math.Abs(e.RawY - initialTouchY) >= 10f;

                    // We are returning true to pass the event
                    return true;
                    default:
                    return false;
            }
        }

        /// <summary>
        /// Child buttons forward their touches here so that dragging works over them too; marking
        /// the event handled only after a real drag keeps a short tap acting as a Click.
        /// </summary>
        protected void controlTouch(object sender, View.TouchEventArgs args)
        {
            // this is source of the little lag you see in the touch handling for the control
            // therefore if we find that the control did get the event we raise the OnTouch for the window
            // and mark the event as handled so it doesn't propagate further

            OnTouch((View)sender, args.Event);
            args.Handled = didMove;
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// Hiding and dropping the view makes Show, Hide and OnTouchListener-driven updates no-ops
        /// afterwards; the window is not removed from the window manager here.
        /// </summary>
        public override void OnTaskRemoved(Intent rootIntent)
        {
            Logger.Debug(this, "OnTaskRemoved");
            // Finish current task by hiding floating window
            if (statusWindow != null)
            {
                statusWindow.Visibility = ViewStates.Gone;
                statusWindow = null;
            }

            base.OnTaskRemoved(rootIntent);
        }

        /// <summary>
        /// Any failure while building the overlay is logged and leaves the service running with no
        /// window.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            try
            {
                // Get LayoutInflater and create floating status views layout
                var inflater = GetSystemService(LayoutInflaterService).JavaCast<Android.Views.LayoutInflater>();
                statusWindow = (RelativeLayout)inflater.Inflate(Resource.Layout.eld_header, null);
                windowManager = GetSystemService(WindowService).JavaCast<IWindowManager>(); // creating window layout.

                // Get layout control and attach events
                driverName = statusWindow.FindViewById<ImageButton>(Resource.Id.eldDriverName);
                driverName.Click += DriverName_Click;
                driverName.Touch += controlTouch;
                   
                driverStatus = statusWindow.FindViewById<ImageButton>(Resource.Id.eldDriverStatus);
                driverStatus.Click += DriverStatus_Click;
                driverStatus.Touch += controlTouch;

                eldIndicator = statusWindow.FindViewById<ImageButton>(Resource.Id.eldMode);
                eldIndicator.Click += EldIndicator_Click;
                eldIndicator.Touch += controlTouch;

                // We work with WindowManager object to create layout. Layout will be saved in
                // a variable called LayoutParams. We use layout parameter to set it width, height,
                // x and y coordination.
                // Width and height will be wrap content as the text is to be
                layoutParams = new WindowManagerLayoutParams(
                    ViewGroup.LayoutParams.WrapContent, 
                    ViewGroup.LayoutParams.WrapContent, 
                    WindowTypeByOSLevel.GetWindowType(WindowManagerTypes.SystemAlert),
                    WindowManagerFlags.NotTouchModal, 
                    Format.Translucent)
                {
                    // Top left is standard so we force it to be center left for now
                    // To allow menu to be seen
                    Gravity = GravityFlags.CenterVertical,
                    X = windowManager.DefaultDisplay.Width - statusWindow.Width // Far right
                };

                // Setting Touch Listener for floating window
                statusWindow.SetOnTouchListener(this);
                statusWindow.SetOnGenericMotionListener(this);

                // Add created view and layout to windowManger object
                windowManager.AddView(statusWindow, layoutParams);

                // Update driver details
                UpdateDriverDetailsUiAsync();
            }
            catch (System.Exception e)
            {
                Logger.Error(this, e);
            }
        }

        #region Private Methods
        void EldIndicator_Click(object sender, EventArgs e)
        {
            EldPlugin.ShowELDDiagnostic();
        }

        void DriverStatus_Click(object sender, EventArgs e)
        {
            EldPlugin.DriverStatusIcon_Click();
        }

        void DriverName_Click(object sender, EventArgs e)
        {
            EldPlugin.DriverInitialsIcon_Clicked();
        }

        #endregion
        #region Public Methods

        public void Show()
        {
            if (statusWindow != null)
            {
                statusWindow.Visibility = ViewStates.Visible;
                // Icons are refreshed on every Show so the overlay never reappears with stale
                // state.
                UpdateDriverDetails();
            }
        }

        public void Hide()
        {
            if (statusWindow != null)
                statusWindow.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Safe to call from any thread; the refresh itself is posted to the UI thread.
        /// </summary>
        public void UpdateDriverDetails()
        {
            UIThreadRunnable.RunOnUiThread(UpdateDriverDetailsUiAsync);
        }

        /// <summary>
        /// Each image is cleared before being set, so the button redraws even when the plugin hands
        /// back the same drawable instance.
        /// </summary>
        private void UpdateDriverDetailsUiAsync()
        {
            try
            {
                if (!IsEldEnabled)
                    return;

                var driver = EldService.GetDriver();

                driverName.SetImageDrawable(null);
                driverName.SetImageDrawable(EldPlugin.DriverInitialsIcon);

                eldIndicator.SetImageDrawable(null);
                eldIndicator.SetImageDrawable(EldPlugin.EldIndicatorIcon);
               
                driverStatus.SetImageDrawable(null);
                driverStatus.SetImageDrawable(EldPlugin.DriverStatusIcon);

                // With no driver, the status button is hidden and the name button is disabled, and
                // the no-driver text is used for accessibility.
                if (driver == null)
                {
                    driverStatus.Visibility = ViewStates.Invisible;
                    driverName.Enabled = false;
                    driverName.ContentDescription = GetString(Resource.String.eldNoDriverInfo);

                    return;
                }

                // The driver cannot be switched while the vehicle is moving.
                driverName.Enabled = !EldService.IsInMotion;

                driverName.ContentDescription = driver.IsExemptDriver || !driver.IsELDDriver
                    ? string.Format("{0} - {1}", driver.Realname, GetString(Resource.String.eldNonELD))
                    : driver.Realname;

                // The status button needs DriverInfo, and is disabled only for an ELD driver who
                // is exempt and not non-CDL exempt.
                driverStatus.Enabled =
                    (!driver.IsELDDriver || !driver.IsExemptDriver || driver.IsDriverNonCDLExempt)
                    && driver.DriverInfo != null;
                driverStatus.Visibility = ViewStates.Visible;

                driverStatus.CancelLongPress();
                driverName.CancelLongPress();
                eldIndicator.CancelLongPress();
            }
            catch (System.Exception ex) 
            {
                Evteza.Diagnostics.Logger.Warn(this, ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Any generic motion event, such as a hover, is used as a cue to refresh the icons and is
        /// always consumed.
        /// </summary>
        public bool OnGenericMotion(View v, MotionEvent e)
        {
            UpdateDriverDetails();
            return true;
        }
    }

    /// <summary>
    /// Draws a filled oval with a 2 px border and scales the wrapped icon inside it; the wrapped
    /// drawable must be a BitmapDrawable or the cast in Draw throws.
    /// </summary>
    public class eldHighContrastStatusIcon : Drawable
    {
        readonly Drawable statusIcon;
        Color background = Color.White;
        Color border = Color.DarkGray;

        float width;
        float height;
        int _alpha = 0;
        ColorFilter _colorFilter;

        /// <summary>
        /// 0 is PixelFormat.Unknown.
        /// </summary>
        public override int Opacity
        {
            get
            {
                return 0;
            }
        }

        public eldHighContrastStatusIcon(Drawable statusIcon)
        {
            this.statusIcon = statusIcon;
        }

        /// <summary>
        /// Both colours are resource ids resolved through the application's resources.
        /// </summary>
        public eldHighContrastStatusIcon(Drawable statusIcon, int bgColorID, int borderColorID) : this(statusIcon)
        {
            var app = ServiceContainer.GetService<Android.App.Application>();
            this.background = app.Resources.GetColor(bgColorID);
            this.border = app.Resources.GetColor(borderColorID);
        }

        public override void Draw(Canvas canvas)
        {

            // Sizes are taken from the current clip each time, so the oval fits whatever area the
            // canvas exposes; a 48 px clip gives an oval from 2 to 46.
            width = canvas.ClipBounds.Width() - 2;
            height = canvas.ClipBounds.Height() - 2;

            Paint p = new Paint();
            // The alpha starts at 0 and is only changed through SetAlpha, so the drawable paints
            // nothing visible until a caller sets it.
            p.Alpha = _alpha;
            p.AntiAlias = true;
            p.SetColorFilter(_colorFilter);

            // Draw Background
            p.Color = background;
            p.SetStyle(Paint.Style.Fill);
            canvas.DrawOval(new RectF(2,2,width,height), p);

            // Draw Border
            p.Color = border;
            p.SetStyle(Paint.Style.Stroke);
            p.StrokeWidth = 2;
            canvas.DrawOval(new RectF(2, 2, width, height), p);

            if (statusIcon != null)
            {
                
                // Draw Status Icon
                var drawableBitmap = ((BitmapDrawable)statusIcon).Bitmap;
                // The icon is inset 8 px at top-left but only 4 px from the oval's right and
                // bottom edges; a 48 px clip gives a destination of 8 to 42.
                canvas.DrawBitmap(drawableBitmap, new Rect(0, 0, drawableBitmap.Width, drawableBitmap.Height), new Rect(8, 8, (int)(width - 4), (int)(height - 4)), null);
            }
        }

        public override void SetAlpha(int alpha)
        {
            _alpha = alpha;
        }

        public override void SetColorFilter(ColorFilter cf)
        {
            _colorFilter = cf;
        }
    }
}
