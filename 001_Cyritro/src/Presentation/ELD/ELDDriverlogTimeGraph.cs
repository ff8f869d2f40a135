/*
 * Draws one day of a driver's duty-status log on an Android canvas: an hour header, a status key
 * column, a subtotal column, a 24-hour totals column and a grid on which the status line is
 * plotted as steps. OnSizeChanged runs calculateBounds, which sets every section rectangle, the
 * row height and the y position of each plotted status. OnDraw then takes the driver's time zone,
 * works out the hour count and hour width for LogDate, and paints each section whose rectangle
 * meets the clip. drawGraph walks Data in list order, keeping the running row in the shared
 * currentStatus field. It builds separate paths for the accepted line, committed edits and adds,
 * suggested edits and adds, and the one suggestion being highlighted, whose items it collects and
 * hands to the log table view. The subtotal and totals columns read only DriverLogObj's minute
 * counters, shown as hours.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Content;
using Android.Graphics;
using Cyritro.Service.ELD;
using Android.Widget;
using static Cyritro.Service.ELD.DateTimeHelper;
using Cyritro.Presentation.ELDDriver;

#endregion

namespace Cyritro.Presentation.ELD
{
    public class ELDDriverlogTimeGraph : View
    {
        #region Private variables for Driver Status
        private const int STATUS_KEY_OFF_DUTY = 0;
        private const int STATUS_KEY_SB = 1;
        private const int STATUS_KEY_DRIVING = 2;
        private const int STATUS_KEY_ON_DUTY = 3;
        #endregion

        private ELDDriverInfo driverInfo = null;
        private ELDDriverLog driverLogObj = null;
        /// <summary>
        /// The subtotal and totals columns read its minute counters directly, so it must be
        /// assigned before the first draw that reaches those columns.
        /// </summary>
        public Cyritro.Service.ELD.ELDDriverLog DriverLogObj
        {
            get { return driverLogObj; }
            set
            {
                if (driverLogObj != value)
                {
                    driverLogObj = value;
                    RefreshDrawableState();
                }
            }
        }

        /// <summary>
        /// drawGraph fills this with the first suggested edit or add it meets, plus the item
        /// findLinkedItem pairs with a suggested Driving edit. Every add here is guarded by a
        /// Contains check, so an item appears at most once. This class only adds to the list, so
        /// entries from earlier draws remain until a caller replaces it.
        /// </summary>
        public List<ELDDriverLogItem> CurrentSuggestedEditItems { get; set; }

        /// <summary>
        /// Items are read in list order and each is drawn as a step from the previous item's point,
        /// so the list must be in StatusTime order for the line to run left to right. A null or
        /// empty list draws one flat OffDuty line.
        /// </summary>
        public List<ELDDriverLogItem> Data { get; set; }

        /// <summary>
        /// Running row status. updateCurrentStatus only ever stores one of the six statusY keys
        /// here, and getDutyStatus falls back to it for codes it does not map. Suggested items
        /// leave it unchanged.
        /// </summary>
        private StatusCode currentStatus;

        /// <summary>
        /// Origin of the time axis. timeToX measures hours from it, the header labels hours counted
        /// from it, and the log counts as today when it equals DateTimeHelper.GetLocalMidnightUTC
        /// for the current clock time in the driver's zone.
        /// </summary>
        private DateTime logDate;
        public DateTime LogDate
        {
            get { return logDate; }
            set
            {
                if (logDate != value)
                {
                    logDate = value;
                    RefreshDrawableState();
                }
            }
        }
        private bool isUnauthorised;
        private bool isSuggestedEdits;

        #region Local color resources
        /// <summary>
        /// Android color resource IDs. Each one is resolved through Resources.GetColor every time a
        /// Paint is built, so a changed ID shows on the next draw. A zero gridBackgroundColorID
        /// makes drawGrid skip the grid fill.
        /// </summary>
        private int headerBackgroundColorID = 2131230805;
        private int keyBackgroundColorID = 2131230804;
        private int totalsBackgroundColorID = Resource.Color.gray_xLight;
        private int gridLinesColorID = Resource.Color.grey;
        private int gridBackgroundColorID = 2131230803;
        private int graphColorID = Resource.Color.green;
        private int currentSuggestedColorID = Resource.Color.soft_red;
        private int graphEditColorID = Resource.Color.orange;
        private int graphSuggestedEditColorID = Resource.Color.red;
        private int graphAddColorID = 2131230811;
        private int graphSuggestedAddColorID = Resource.Color.purple;
        private int fontColorID = 2131230816;
        private int currentTimeLineColorID = 2131230817;
        #endregion

        #region Setters for local resources
        public int HeaderBackgroundColorID
        {
            get
            { return headerBackgroundColorID; }
            set
            {
                if (headerBackgroundColorID != value)
                {
                    headerBackgroundColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int KeyBackgroundColorID
        {
            get
            { return keyBackgroundColorID; }
            set
            {
                if (keyBackgroundColorID != value)
                {
                    keyBackgroundColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int TotalsBackgroundColorID
        {
            get
            { return totalsBackgroundColorID; }
            set
            {
                if (totalsBackgroundColorID != value)
                {
                    totalsBackgroundColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int GridLinesColorID
        {
            get
            { return gridLinesColorID; }
            set
            {
                if (gridLinesColorID != value)
                {
                    gridLinesColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int GridBackgroundColorID
        {
            get
            { return gridBackgroundColorID; }
            set
            {
                if (gridBackgroundColorID != value)
                {
                    gridBackgroundColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int GraphColorID
        {
            get
            { return graphColorID; }
            set
            {
                if (graphColorID != value)
                {
                    graphColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int CurrentSuggestedColorID
        {
            get
            { return currentSuggestedColorID; }
            set
            {
                if (currentSuggestedColorID != value)
                {
                    currentSuggestedColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int GraphEditColorID
        {
            get
            { return graphEditColorID; }
            set
            {
                if (graphEditColorID != value)
                {
                    graphEditColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int GraphSuggestedEditColorID
        {
            get
            { return graphSuggestedEditColorID; }
            set
            {
                if (graphSuggestedEditColorID != value)
                {
                    graphSuggestedEditColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int GraphAddColorID
        {
            get
            { return graphAddColorID; }
            set
            {
                if (graphAddColorID != value)
                {
                    graphAddColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int GraphSuggestedAddColorID
        {
            get
            { return graphSuggestedAddColorID; }
            set
            {
                if (graphSuggestedAddColorID != value)
                {
                    graphSuggestedAddColorID = value;
                    RefreshDrawableState();
                }
            }
        }

        public int FontColorID
        {
            get
            { return fontColorID; }
            set
            {
                if (fontColorID != value)
                {
                    fontColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        public int CurrentTimeLineColorID
        {
            get
            { return currentTimeLineColorID; }
            set
            {
                if (currentTimeLineColorID != value)
                {
                    currentTimeLineColorID = value;
                    RefreshDrawableState();
                }
            }
        }
        #endregion

        /// <summary>
        /// drawGrid draws the current-time line only when this is true and the log is today.
        /// getStatusEndPoint ignores this flag and still stops today's line at the current time.
        /// </summary>
        private bool showCurrentTime = true;
        public bool ShowCurrentTime
        {
            get
            { return showCurrentTime; }
            set
            {
                if (showCurrentTime != value)
                {
                    showCurrentTime = value;
                    RefreshDrawableState();
                }
            }
        }

        #region Bounds for graph sections
        /// <summary>
        /// Section rectangles in view pixels. They are set only by calculateBounds and stay null
        /// until the first size change, and OnDraw reads all of them, so drawing depends on layout
        /// having run.
        /// </summary>
        protected Rect drawBounds { get; private set; }
        protected Rect headerBounds { get; private set; }
        protected Rect keyBounds { get; private set; }
        protected Rect subTotalBounds { get; private set; }
        protected Rect totalBounds { get; private set; }
        protected Rect gridBounds { get; private set; }
        #endregion

        #region Grid and size variables
        /// <summary>
        /// Maps each of the six plotted statuses to the y of its line. statusToY reads it through
        /// the indexer, so getDutyStatus has to return one of these keys or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        protected Dictionary<StatusCode, float> statusY = new Dictionary<StatusCode, float>();
        /// <summary>
        /// Starting minimum for the key column. calculateKeyWidth widens it to the widest label,
        /// capped at a fifth of the view width. Because it starts from the stored value, a width
        /// from an earlier layout is kept while it is still under the cap.
        /// </summary>
        private int keyWidth = 80;
        private int subTotalWidth = 40;
        private int totalsWidth = 50;
        private int headerHeight = 40;

        /// <summary>
        /// Pixels per hour, set in OnDraw as the grid width divided by hoursInToday. Header labels,
        /// grid lines and timeToX all scale by it.
        /// </summary>
        protected float hourWidth { get; private set; }
        /// <summary>
        /// Height of each of the four status rows, set in calculateBounds from the space below the
        /// header.
        /// </summary>
        protected float keyHeight { get; private set; }
        /// <summary>
        /// Hour count for LogDate's day. It is recomputed in each OnDraw and is 24 until the first
        /// draw.
        /// </summary>
        private int hoursInToday = 24;
        /// <summary>
        /// The device zone set here only stands until the first OnDraw replaces it with the
        /// driver's zone.
        /// </summary>
        private TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;
        #endregion

        private Button acceptButton = null;
        private Button rejectButton = null;

        #region Constructors and Layout
        /// <summary>
        /// The log table view receives the IDs of highlighted suggestions from
        /// HighlightCurrentSuggestedItem. driverInfo is read on every OnDraw for its TimeZone, so
        /// it must not be null.
        /// </summary>
        public ELDDriverlogTimeGraph(Context context, bool isUnauthorised, bool isSuggestedEdits, ELDDriverInfo driverInfo, ELDLogTableView logTableView) : base(context)
        {
            _logTableView = logTableView;
            this.isUnauthorised = isUnauthorised;
            this.isSuggestedEdits = isSuggestedEdits;

            CurrentSuggestedEditItems = new List<ELDDriverLogItem>();
            this.driverInfo = driverInfo;
        }

        /// <summary>
        /// Android reports the new size here before the view is drawn at that size. That makes this
        /// the point where calculateBounds rebuilds every section rectangle and row position.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            calculateBounds();
        }

        /// <summary>
        /// The order matters. The zone must be set before hoursInToday and hourWidth are derived,
        /// and those must be set before the header, grid and graph use them. The graph is drawn
        /// after the grid inside the same clip check, so the status line sits over the grid lines.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            //Using driver time zone because driver logs are in driver's location
            timeZoneInfo = ELDService.GetTimezoneInfo(driverInfo.TimeZone);

            base.OnDraw(canvas);

            // Draw border around us
            if (canvas.ClipBounds.Intersect(drawBounds))
                canvas.DrawRect(drawBounds, getShapePaint(Resource.Color.border, 1, Paint.Style.Stroke, 255));

            // Example: with LogDate at the day's start and GetEndOfDayUtc 24 hours later the
            // result is 24, and an end 23 hours later gives 23. Rounding turns a span such as
            // 23.99 hours into 24.
            hoursInToday = (int)Math.Round((DateTimeHelper.GetEndOfDayUtc(LogDate, timeZoneInfo).Subtract(LogDate)).TotalHours, 0);
            // The span from the subtotal column's right edge to the totals column's left edge is
            // exactly the grid width. For example, 720 px over 24 hours gives 30 px per hour, and
            // over 23 hours about 31.3 px.
            hourWidth = (float)(totalBounds.Left - subTotalBounds.Right) / hoursInToday;

            // Draw header
            if (canvas.ClipBounds.Intersect(headerBounds))
                drawHeader(canvas);

            // Draw KEY
            if (canvas.ClipBounds.Intersect(keyBounds))
                drawKey(canvas);

            // Draw Subtotals
            if (canvas.ClipBounds.Intersect(subTotalBounds))
                drawSubTotals(canvas);

            // Draw Total
            if (canvas.ClipBounds.Intersect(totalBounds))
                drawTotals(canvas);

            // Draw grid
            if (canvas.ClipBounds.Intersect(gridBounds))
            {
                drawGrid(canvas);
                drawGraph(canvas);
            }
        }

        /// <summary>
        /// Lays out the sections. The header runs across the top except over the totals column, the
        /// key and subtotal columns sit at the left below it, the totals column takes the full
        /// height on the right, and the grid fills what remains. calculateKeyWidth must run before
        /// the key, subtotal and grid rectangles are built, because all three use keyWidth.
        /// </summary>
        protected void calculateBounds()
        {
            drawBounds = new Rect(0, 0, base.Width, base.Height);
            headerBounds = new Rect(0, 0, base.Width - totalsWidth, headerHeight);
            calculateKeyWidth();
            keyBounds = new Rect(0, headerHeight, keyWidth, base.Height);
            subTotalBounds = new Rect(keyWidth, headerHeight, keyWidth + subTotalWidth, base.Height);
            totalBounds = new Rect(base.Width - totalsWidth, 0, base.Width, base.Height);
            gridBounds = new Rect(keyWidth + subTotalWidth, headerHeight, base.Width - totalsWidth, base.Bottom);

            // Integer division splits the height below the header into four rows. For Height 443
            // and a 40 px header, 403 / 4 gives 100 and the last 3 px are left over.
            keyHeight = (int)(base.Height - headerBounds.Bottom) / (int)4;

            // Rows 1 and 2 plot one status each at their centre, while rows 0 and 3 carry two
            // statuses at a quarter and three quarters of the row. With a 40 px header and 100 px
            // rows: OffDuty 65, PersonalUseOn 115, SleeperBerth 190, Driving 290, OnDuty 365,
            // YardMoveOn 415.
            statusY[StatusCode.Driving] = headerHeight + (keyHeight * 2) + (keyHeight / 2f);
            statusY[StatusCode.SleeperBerth] = headerHeight + (keyHeight * 1) + (keyHeight / 2f);
            statusY[StatusCode.OnDuty] = headerHeight + (keyHeight * 3) + (keyHeight / 4f);
            statusY[StatusCode.YardMoveOn] = headerHeight + (keyHeight * 3) + ((keyHeight / 4f) * 3f);
            statusY[StatusCode.OffDuty] = headerHeight + (keyHeight * 0) + (keyHeight / 4f);
            statusY[StatusCode.PersonalUseOn] = headerHeight + (keyHeight * 0) + ((keyHeight / 4f) * 3f);
        }

        /// <summary>
        /// Measures the six key labels at text size 14, the size drawKey draws them at. It keeps
        /// the widest, never less than the current keyWidth, and caps the result at Width / 5 in
        /// whole pixels. Example: on a 1000 px view the cap is 200, so a widest label of 120 px
        /// gives 120 and one of 250 px gives 200.
        /// </summary>
        private void calculateKeyWidth()
        {
            var maxWidth = Width / 5;
            var labels = new[]
            {
                Context.GetString(Resource.String.grid_label_offDuty),
                Context.GetString(Resource.String.grid_label_SB),
                Context.GetString(Resource.String.grid_label_onDutyNoDriving),
                Context.GetString(Resource.String.grid_label_driving),
                Context.GetString(Resource.String.grid_label_yardMoves),
                Context.GetString(Resource.String.grid_label_PC)
            };
            var width = (float)keyWidth;
            var p = getTextPaint(14);
            foreach (var label in labels)
            {
                var textWidth = p.MeasureText(label);
                width = Math.Max(textWidth, width);
            }
            keyWidth = (int)Math.Min(width, maxWidth);
        }
        #endregion

        private ELDLogTableView _logTableView;

        #region Drawing methods

        #region drawHeader
        /// <summary>
        /// Midnight is labelled over the grid's left edge and noon at hour 12, both in small text
        /// near the top. Every other hour from 1 to hoursInToday - 1 gets a larger label near the
        /// header's bottom edge. The final boundary gets no label.
        /// </summary>
        protected void drawHeader(Canvas canvas)
        {
            //Background
            canvas.DrawRect(headerBounds, getBackgroundPaint(headerBackgroundColorID));
            // Darken grid to make it visible on black background
            canvas.DrawRect(headerBounds, getShapePaint(gridLinesColorID, 1, Paint.Style.Stroke, 255));
            // Midnight header
            drawCentredText(canvas, Context.GetString(Resource.String.midnight), gridBounds.Left, 12, 12);

            // Hours
            for (var h = 1; h < hoursInToday; h++)
            {
                var x = gridBounds.Left + hourWidth * h;
                if (h == 12)
                {
                    // Noon header
                    drawCentredText(canvas, Context.GetString(Resource.String.noon), x, 12, 12);
                }
                else
                {
                    // Example: with LogDate at local midnight and h = 3 the label is 3. h counts
                    // elapsed hours, so where the local clock skips or repeats an hour the label
                    // shows the clock value rather than h.
                    var hour = DateTimeHelper.GetLocalTime(LogDate.AddHours(h), timeZoneInfo).Hour;
                    drawCentredText(canvas, hour.ToString(), x, headerBounds.Bottom - 5, 14);
                }
            }
        }
        #endregion

        #region drawKey
        /// <summary>
        /// The four rows match the rows in statusY. Rows 0 and 3 get a top-left and a bottom-right
        /// label for their two plotted statuses, and rows 1 and 2 get one middle label. Each text
        /// rectangle starts at x = 10 to inset the labels, while its border is drawn from x = 0 so
        /// row borders meet the column edge.
        /// </summary>
        protected void drawKey(Canvas canvas)
        {
            // Background
            canvas.DrawRect(keyBounds, getBackgroundPaint(keyBackgroundColorID));
            // Darken grid to make it visible on black background
            var borderPaint = getShapePaint(gridLinesColorID, 1, Paint.Style.Stroke);
            canvas.DrawRect(keyBounds, borderPaint);

            // OFF STATUS
            var rect = new RectF(10, headerHeight + (keyHeight * 0), keyWidth, headerHeight + (keyHeight * 0) + keyHeight);
            canvas.DrawRect(0, rect.Top, rect.Right, rect.Bottom, borderPaint);
            drawLeftAlignedTopText(canvas, Context.GetString(Resource.String.grid_label_offDuty), rect, 14);
            drawRightAlignedBottomText(canvas, Context.GetString(Resource.String.grid_label_SB), rect, 14);

            // ON SHIFT AND NOT DRIVING
            rect = new RectF(10, headerHeight + (keyHeight * 1), keyWidth, headerHeight + (keyHeight * 1) + keyHeight);
            canvas.DrawRect(0, rect.Top, rect.Right, rect.Bottom, borderPaint);
            drawLeftAlignedMiddleText(canvas, Context.GetString(Resource.String.grid_label_onDutyNoDriving), rect, 14);

            // DRIVING
            rect = new RectF(10, headerHeight + (keyHeight * 2), keyWidth, headerHeight + (keyHeight * 2) + keyHeight);
            canvas.DrawRect(0, rect.Top, rect.Right, rect.Bottom, borderPaint);
            drawLeftAlignedMiddleText(canvas, Context.GetString(Resource.String.grid_label_driving), rect, 14);

            // ON WITHOUT DRIVING (yard moves)
            rect = new RectF(10, headerHeight + (keyHeight * 3), keyWidth, headerHeight + (keyHeight * 3) + keyHeight);
            canvas.DrawRect(0, rect.Top, rect.Right, rect.Bottom, borderPaint);
            drawLeftAlignedTopText(canvas, Context.GetString(Resource.String.grid_label_yardMoves), rect, 14);
            drawRightAlignedBottomText(canvas, Context.GetString(Resource.String.grid_label_PC), rect, 14);
        }
        #endregion

        #region drawSubTotals
        /// <summary>
        /// Shows hours to one decimal, as minutes / 60.0 formatted F1, in the same row layout as
        /// the key. In rows 0 and 3 the top figure subtracts the part shown below it, so
        /// OffDutyTimeMinutes 600 with PersonalConveyanceTimeMinutes 90 shows 8.5 over 1.5.
        /// </summary>
        protected void drawSubTotals(Canvas canvas)
        {
            // Background
            canvas.DrawRect(subTotalBounds, getBackgroundPaint(headerBackgroundColorID));

            // Darken grid to make it visible on black background
            var borderPaint = getShapePaint(gridLinesColorID, 1, Paint.Style.Stroke);
            canvas.DrawRect(subTotalBounds, borderPaint);

            // OFF
            var rect = new RectF(subTotalBounds.Left, headerHeight + (keyHeight * 0), subTotalBounds.Right, headerHeight + keyHeight + (keyHeight * 0));
            canvas.DrawRect(rect, borderPaint);
            drawRightAlignedTopText(canvas, $"{(driverLogObj.OffDutyTimeMinutes - driverLogObj.PersonalConveyanceTimeMinutes) / 60.0:F1}", rect, 14);
            drawRightAlignedBottomText(canvas, $"{(driverLogObj.PersonalConveyanceTimeMinutes) / 60.0:F1}", rect, 14);

            // ON SHIFT AND NOT DRIVING
            rect = new RectF(subTotalBounds.Left, headerHeight + (keyHeight * 1), subTotalBounds.Right, headerHeight + keyHeight + (keyHeight * 1));
            canvas.DrawRect(rect, borderPaint);
            drawRightAlignedMiddleText(canvas, $"{(driverLogObj.BreakTimeMinutes / 60.0):F1}", rect, 14);

            // DRIVING
            rect = new RectF(subTotalBounds.Left, headerHeight + (keyHeight * 2), subTotalBounds.Right, headerHeight + keyHeight + (keyHeight * 2));
            canvas.DrawRect(rect, borderPaint);
            drawRightAlignedMiddleText(canvas, $"{(driverLogObj.DrivingTimeMinutes / 60.0):F1}", rect, 14);

            // ON WITHOUT DRIVING (incl. yard moves)
            rect = new RectF(subTotalBounds.Left, headerHeight + (keyHeight * 3), subTotalBounds.Right, headerHeight + keyHeight + (keyHeight * 3));
            canvas.DrawRect(rect, borderPaint);
            drawRightAlignedTopText(canvas, $"{(driverLogObj.OnDutyNotDrivingOrRestingTimeMinutes - driverLogObj.YardMovesTimeMinutes) / 60.0:F1}", rect, 14);
            drawRightAlignedBottomText(canvas, $"{driverLogObj.YardMovesTimeMinutes / 60.0:F1}", rect, 14);
        }
        #endregion

        #region drawTotals
        /// <summary>
        /// The top cell sums the four counters; for example, 180 + 540 + 600 + 120 minutes gives
        /// 1440 and shows 24.0. Unlike the subtotal column, rows 0 and 3 here show the whole
        /// off-duty and on-duty counters, including the personal conveyance and yard move minutes.
        /// </summary>
        protected void drawTotals(Canvas canvas)
        {
            // Background
            canvas.DrawRect(totalBounds, getBackgroundPaint(totalsBackgroundColorID));

            // Darken grid to make it visible on black background
            var lines = getShapePaint(gridLinesColorID, 1, Paint.Style.Stroke);
            canvas.DrawRect(totalBounds, lines);

            // 24 HR PERIOD STARTING AT
            var rect = new RectF(base.Width - totalsWidth, 0, base.Width, headerHeight);
            canvas.DrawRect(rect, lines);
            drawCentredText(canvas, Context.GetString(Resource.String.grid_total24Hrs), rect.CenterX(), rect.Top + 12, 12);
            var total = $"{(driverLogObj.BreakTimeMinutes + driverLogObj.DrivingTimeMinutes + driverLogObj.OffDutyTimeMinutes + driverLogObj.OnDutyNotDrivingOrRestingTimeMinutes) / 60.0:F1}";
            drawCentredText(canvas, total, rect.CenterX(), rect.Bottom - 5, 16);

            // OFF
            rect = new RectF(base.Width - totalsWidth, headerHeight + (keyHeight * 0), base.Width, headerHeight + keyHeight + (keyHeight * 0));
            canvas.DrawRect(rect, lines);
            drawCentredText(canvas, $"{(driverLogObj.OffDutyTimeMinutes / 60.0):F1}", rect, 16);

            // ON SHIFT AND NOT DRIVING
            rect = new RectF(base.Width - totalsWidth, headerHeight + (keyHeight * 1), base.Width, headerHeight + keyHeight + (keyHeight * 1));
            canvas.DrawRect(rect, lines);
            drawCentredText(canvas, $"{(driverLogObj.BreakTimeMinutes / 60.0):F1}", rect, 16);

            // DRIVING
            rect = new RectF(base.Width - totalsWidth, headerHeight + (keyHeight * 2), base.Width, headerHeight + keyHeight + (keyHeight * 2));
            canvas.DrawRect(rect, lines);
            drawCentredText(canvas, $"{(driverLogObj.DrivingTimeMinutes / 60.0):F1}", rect, 16);

            // ON WITHOUT DRIVING (incl. yard moves)
            rect = new RectF(base.Width - totalsWidth, headerHeight + (keyHeight * 3), base.Width, headerHeight + keyHeight + (keyHeight * 3));
            canvas.DrawRect(rect, lines);
            drawCentredText(canvas, $"{driverLogObj.OnDutyNotDrivingOrRestingTimeMinutes / 60.0:F1}", rect, 16);
        }
        #endregion

        #region drawGrid
        /// <summary>
        /// Paints the grid background, the hour lines with a shaded half-hour panel, the four row
        /// separators and, for today's log, a line at the current time.
        /// </summary>
        protected void drawGrid(Canvas canvas)
        {
            // Background
            if (gridBackgroundColorID != 0)
                canvas.DrawRect(gridBounds, getBackgroundPaint(gridBackgroundColorID));

            // Lines
            var gridLines = getShapePaint(gridLinesColorID, 1, Paint.Style.Stroke);
            var gridFillPanel = getBackgroundPaint(Resource.Color.white_almost);

            float x;
            for (var m = 0; m <= 24; m++)
            {
                x = gridBounds.Left + hourWidth * m;
                // For every boundary after the first, the half hour before it is filled with the
                // panel paint, so the second half of each hour is shaded. With hourWidth 30, the
                // first panel spans grid left + 15 to grid left + 30.
                if (m > 0) canvas.DrawRect(x - (hourWidth / 2), gridBounds.Top, x, gridBounds.Bottom, gridFillPanel);

                if (m == 12 || m == 0)
                {
                    // The midnight and noon lines start 10 px above the header's bottom edge, so
                    // they reach up into the header beside those labels.
                    canvas.DrawLine(x, headerHeight - 10, x, gridBounds.Bottom, gridLines);
                }
                else
                    canvas.DrawLine(x, headerHeight, x, gridBounds.Bottom, gridLines);
            }
            // Horizontal lines mark the top of each of the four rows. They run from the key
            // column's right edge, across the subtotal column, to the totals column.
            for (int i = 0; i < 4; i++)
            {
                var y = headerHeight + (i * keyHeight);
                canvas.DrawLine(keyWidth, y, totalBounds.Left, y, gridLines);
            }

            var now = Clock.UtcNow;
            // Only today's log shows the current-time line: logDate is compared with the
            // local-midnight instant for now in the driver's zone.
            if (logDate == DateTimeHelper.GetLocalMidnightUTC(now, timeZoneInfo) && showCurrentTime)
            {
                var x1 = timeToX(now);
                drawLine(canvas, new PointF(x1, gridBounds.Top), new PointF(x1, gridBounds.Bottom), getShapePaint(currentTimeLineColorID, 1, Paint.Style.Stroke));
            }
        }
        #endregion

        #region drawGraph
        /// <summary>
        /// Builds six paths in one pass over Data. mainLinePath is the accepted status line,
        /// editPath shows the original state of committed edits and suggested violations, and
        /// originalViolationPath overlays committed adds and edits of unauthorised statuses.
        /// violationPath and altPath show suggested edits and adds, and currentViolationPath is a
        /// thick, translucent highlight of the first suggestion. Each side path is opened at one
        /// item and closed when a later item supplies the point it steps to.
        /// </summary>
        private void drawGraph(Canvas canvas)
        {
            var paintForMainLine = getShapePaint(graphColorID, 2, Paint.Style.Stroke, 255);
            var paintForEditLine = getDashedLinePaint(graphEditColorID, 2, Paint.Style.Stroke);
            var paintForSuggestedEditLine = getDashedLinePaint(graphSuggestedEditColorID, 2, Paint.Style.Stroke);
            var paintForNewLine = getDashedLinePaint(graphAddColorID, 2, Paint.Style.Stroke);
            var paintForSuggestedNewLine = getDashedLinePaint(graphSuggestedAddColorID, 2, Paint.Style.Stroke);
            var paintForCurrentSuggestedLine = getShapePaint(CurrentSuggestedColorID, 6, Paint.Style.Stroke, 200);

            PointF lastPoint;
            // Start points that the open side paths resume from when a later item closes them.
            // Each stays null until the branch that opens its path sets it.
            PointF originalViolationLastPoint = null, editLastPoint = null, violationLastPoint = null, altViolationLastPoint = null, altLastPoint = null;
            var mainLinePath = new Path();
            var editPath = new Path();
            var violationPath = new Path();
            var originalViolationPath = new Path();
            var altPath = new Path();
            var currentViolationPath = new Path();

            var isSuggestedViolationPath = false;
            var isSuggestedPath = false;
            var isOriginalViolationPath = false;
            var isSuggestedAddPath = false;
            // Each of these holds the index of the item that opened a side path, or -1 when none
            // is open. The checks at the top of the loop compare it with i to decide when to close
            // the segment.
            var highlightPathStartIndex = -1;
            var altHighlightPathStartIndex = -1;
            var currentViolationIndex = -1;
            var startIndex = -1;
            var editIndex = -1;
            // Row of the item before the current one, copied from currentStatus at the end of each
            // pass. When a committed add is the last item, its overlay runs to the day's end in
            // this row.
            var originalStatus = StatusCode.OffDuty;

            #region Build Path
            if (Data != null && Data.Count >= 1)
            {
                var firstItemIndex = 1;
                // An item before LogDate is the status carried over from the previous day. It sets
                // the starting row, OFF_DUTY when its status has no row, and is then skipped.
                // Otherwise the day starts in OFF_DUTY and every item is plotted.
                if (Data[0].StatusTime < LogDate)
                {
                    // Resetting to OffDuty first means a carried status that updateCurrentStatus
                    // does not map starts the day in OffDuty, not in a row left over from an
                    // earlier draw.
                    currentStatus = StatusCode.OffDuty;
                    updateCurrentStatus(Data[0].Status);
                    originalStatus = currentStatus;
                }
                else
                {
                    firstItemIndex = 0;
                    currentStatus = StatusCode.OffDuty;
                }
                // The line starts at LogDate, which timeToX places on the grid's left edge.
                lastPoint = getStatusPoint(currentStatus, currentStatus, logDate);
                mainLinePath.MoveTo(lastPoint.X, lastPoint.Y);

                PointF originalStatusEndPoint;
                for (var i = firstItemIndex; i < Data.Count; i++)
                {
                    // Suggested items leave the running row alone, so later items keep plotting
                    // against the accepted log.
                    if (!Data[i].IsSuggestedEditItem && !Data[i].IsSuggestedAddItem)
                        updateCurrentStatus(Data[i].Status);
                    // Point where this item begins: its StatusTime on x, and on y its status row,
                    // or the running row when getDutyStatus does not map the status.
                    originalStatusEndPoint = getStatusPoint(Data[i].Status, currentStatus, Data[i].StatusTime);

                    // If the previous item opened the original-violation overlay, the overlay now
                    // steps from its saved start to this item's point and the marker is cleared.
                    if (isOriginalViolationPath && (startIndex + 1) == i)
                    {
                        addPathPoint(originalViolationPath, originalViolationLastPoint, originalStatusEndPoint);
                        startIndex = -1;
                    }

                    // Same closing step for editPath, starting from the original-status point
                    // saved when the previous item opened it.
                    if (isSuggestedViolationPath && (editIndex + 1) == i)
                    {
                        addPathPoint(editPath, editLastPoint, originalStatusEndPoint);
                        editIndex = -1;
                    }

                    // violationPath and altPath close at any later item, not only the next one,
                    // because their markers are compared with <=.
                    if (isSuggestedPath && highlightPathStartIndex > -1 && (highlightPathStartIndex + 1) <= i)
                    {
                        addPathPoint(violationPath, violationLastPoint, originalStatusEndPoint);
                        highlightPathStartIndex = -1;
                    }

                    if (isSuggestedAddPath && altHighlightPathStartIndex > -1 && (altHighlightPathStartIndex + 1) <= i)
                    {
                        addPathPoint(altPath, altViolationLastPoint, originalStatusEndPoint);
                        altHighlightPathStartIndex = -1;
                    }

                    // The highlight gets only its horizontal run, along the current suggestion's
                    // row up to this item's x, with no drop into the next row. The equality test
                    // makes this fire only at the item right after the current suggestion.
                    if ((isSuggestedAddPath || isSuggestedPath) && (currentViolationIndex + 1) == i)
                    {
                        addCurrentEditPathPoint(currentViolationPath, altLastPoint, originalStatusEndPoint);
                    }


                    // Unedited items, and committed edits whose original status was not
                    // unauthorised, are drawn as plain steps on the main line.
                    if (Data[i].EditType == DriverLogEditType.NONE || 
                        (Data[i].EditType == DriverLogEditType.EDIT && !Data[i].IsSuggestedEditItem && Data[i].OriginalStatus !=
                        StatusCode.UnauthorizedDriving && Data[i].OriginalStatus != StatusCode.UnauthorizedOnDuty))
                    {
                        addPathPoint(mainLinePath, lastPoint, originalStatusEndPoint);
                    }
                    else if(Data[i].EditType == DriverLogEditType.ADD && !Data[i].IsSuggestedAddItem ||
                            (Data[i].EditType == DriverLogEditType.EDIT && !Data[i].IsSuggestedEditItem && 
                            (Data[i].OriginalStatus == StatusCode.UnauthorizedDriving || Data[i].OriginalStatus == StatusCode.UnauthorizedOnDuty)))
                    {
                        //Is Original Violation
                        isOriginalViolationPath = true;

                        // A new start point is taken whenever no overlay is open or the open one
                        // ended before the previous item.
                        if (startIndex + 1 < i || startIndex == -1)
                            originalViolationLastPoint = lastPoint;

                        startIndex = i;
                        
                        addPathPoint(mainLinePath, lastPoint, originalStatusEndPoint);

                        // When the last item opens the overlay, no later item will close it, so it
                        // is extended here to the day's end, or to the current time when the log
                        // is today.
                        if (i == Data.Count - 1)
                        {
                            var lastViolationPoint = getStatusEndPoint(originalStatus, currentStatus);
                            addPathPoint(originalViolationPath, originalViolationLastPoint, lastViolationPoint);
                        }
                    }
                    else
                    {
                        // Only the first suggestion met, while neither suggestion flag is set,
                        // becomes the current one that is highlighted and reported to the table
                        // view.
                        if (Data[i].IsSuggestedAddItem)
                        {
                            if (!isSuggestedPath && !isSuggestedAddPath)
                            {
                                if (CurrentSuggestedEditItems != null && !CurrentSuggestedEditItems.Contains(Data[i]))
                                    CurrentSuggestedEditItems.Add(Data[i]);

                                isSuggestedAddPath = true;

                                altLastPoint = getStatusPoint(Data[i].Status, currentStatus, Data[i].StatusTime);
                                // A vertical tick at the suggestion's time, from the previous row
                                // to its own row, starts the highlight. Example: previous point
                                // (100, 65) and suggestion point (160, 290) give a line from (160,
                                // 65) to (160, 290).
                                addAltEditPathPoint(currentViolationPath, lastPoint, altLastPoint);
                                currentViolationIndex = i;
                            }

                            // Records this item's point as where altPath resumes when a later item
                            // closes it.
                            if ((altHighlightPathStartIndex + 1 <= i) || altHighlightPathStartIndex == -1)
                                altViolationLastPoint = originalStatusEndPoint;

                            altHighlightPathStartIndex = i;

                            originalStatusEndPoint = getStatusPoint(Data[i].Status, currentStatus, Data[i].StatusTime);
                            addAltEditPathPoint(altPath, lastPoint, originalStatusEndPoint);

                            // The last item has no successor to close its paths. altPath, and the
                            // highlight when this item is the current suggestion, run on to the
                            // day's end or the current time.
                            if (i == Data.Count - 1)
                            {
                                var statusEnd = getStatusEndPoint(Data[i].Status, currentStatus);
                                addPathPoint(altPath, originalStatusEndPoint, statusEnd);

                                if (currentViolationIndex == i)
                                    addPathPoint(currentViolationPath, altLastPoint, statusEnd);
                            }

                            // Suggested adds skip the main line, the committed-edit overlay and
                            // the lastPoint update. The next accepted step therefore still starts
                            // from the point before the suggestion.
                            continue;
                        }
                        else if (Data[i].IsSuggestedEditItem)
                        {
                            // The first suggested edit becomes the current suggestion, as the
                            // first suggested add does above, and opens the highlight with a
                            // vertical tick.
                            if (!isSuggestedPath && !isSuggestedAddPath)
                            {
                                if (!CurrentSuggestedEditItems.Contains(Data[i]))
                                    CurrentSuggestedEditItems.Add(Data[i]);

                                //Is Suggested Violation
                                isSuggestedPath = true;

                                altLastPoint = getStatusPoint(Data[i].Status, currentStatus, Data[i].StatusTime);
                                addAltEditPathPoint(currentViolationPath, lastPoint, altLastPoint);
                                currentViolationIndex = i;

                                if ((highlightPathStartIndex + 1 < i) || highlightPathStartIndex == -1)
                                    violationLastPoint = originalStatusEndPoint;

                                highlightPathStartIndex = i;

                                // findLinkedItem pairs a suggested Driving edit that replaces
                                // unauthorised driving with the next suggested non-driving edit of
                                // unauthorised on-duty. The violation path and highlight then run
                                // on to that item's point, and both markers move to its index, so
                                // they close at the item after it.
                                if (Data[i].Status == StatusCode.Driving && Data[i].OriginalStatus == StatusCode.UnauthorizedDriving)
                                {
                                    addAltEditPathPoint(violationPath, lastPoint, originalStatusEndPoint);

                                    var driving = findLinkedItem(Data[i]);

                                    if (driving != null)
                                    {
                                        if (!CurrentSuggestedEditItems.Contains(driving))
                                            CurrentSuggestedEditItems.Add(driving);

                                        var tempPoint = originalStatusEndPoint;
                                        originalStatusEndPoint = getStatusPoint(driving.Status, currentStatus, driving.StatusTime);

                                        addPathPoint(violationPath, tempPoint, originalStatusEndPoint);

                                        violationLastPoint = altLastPoint = originalStatusEndPoint;

                                        addPathPoint(currentViolationPath, tempPoint, altLastPoint);

                                        highlightPathStartIndex = currentViolationIndex = Data.IndexOf(driving);
                                    }
                                }
                                else if (Data[i].OriginalStatus != StatusCode.UnauthorizedOnDuty)
                                {
                                    addAltEditPathPoint(violationPath, lastPoint, originalStatusEndPoint);
                                }
                            }
                            else
                            {
                                if (Data[i].Status == StatusCode.Driving && Data[i].OriginalStatus == StatusCode.UnauthorizedDriving)
                                {
                                    addAltEditPathPoint(violationPath, lastPoint, originalStatusEndPoint);

                                    var driving = findLinkedItem(Data[i]);
                                    if (driving != null)
                                    {
                                        var tempPoint = originalStatusEndPoint;
                                        originalStatusEndPoint = getStatusPoint(driving.Status, currentStatus, driving.StatusTime);
                                        addPathPoint(violationPath, tempPoint, originalStatusEndPoint);
                                    }
                                }
                                else if (Data[i].OriginalStatus != StatusCode.UnauthorizedOnDuty)
                                {
                                    addPathPoint(violationPath, lastPoint, originalStatusEndPoint);
                                }

                                if ((highlightPathStartIndex + 1 <= i) || highlightPathStartIndex == -1)
                                    violationLastPoint = originalStatusEndPoint;
                                
                                highlightPathStartIndex = i;
                            }

                            // A suggested edit that is the last item extends violationPath, and
                            // the highlight when it is the current suggestion, to the day's end or
                            // the current time.
                            if (i == Data.Count - 1)
                            {
                                var endPoint = getStatusEndPoint(Data[i].Status, currentStatus);
                                addPathPoint(violationPath, originalStatusEndPoint, endPoint);
                                if (currentViolationIndex == i)
                                    addPathPoint(currentViolationPath, altLastPoint, endPoint);
                            }

                            // For a suggested edit, the main line keeps the item's original status
                            // at OriginalStatusTime, so the accepted line shows the state before
                            // the suggestion. Edits of unauthorised originals skip the main line
                            // and the lastPoint update through continue.
                            if (Data[i].OriginalStatus != StatusCode.UnauthorizedDriving && Data[i].OriginalStatus != StatusCode.UnauthorizedOnDuty)
                            {
                                originalStatusEndPoint = getStatusPoint(Data[i].OriginalStatus, currentStatus, Data[i].OriginalStatusTime);
                                addPathPoint(mainLinePath, lastPoint, originalStatusEndPoint);
                            }
                            else
                                continue;
                        }
                        else if (Data[i].EditType == DriverLogEditType.SuggestedViolation)
                        {
                            //Is Suggested Violation (Original Unidentified Driver Violations)
                            isSuggestedViolationPath = true;

                            editIndex = i;

                            addPathPoint(editPath, lastPoint, originalStatusEndPoint);
                        }
                    }

                    // A committed edit adds to editPath a vertical tick at OriginalStatusTime into
                    // the original status row, and keeps that point so the next item closes the
                    // segment. As the last item, it runs on to the day's end.
                    if (Data[i].EditType == DriverLogEditType.EDIT && !Data[i].IsSuggestedEditItem)
                    {
                        isSuggestedViolationPath = true;
                        editIndex = i;
                        
                        editLastPoint = getStatusPoint(Data[i].OriginalStatus, currentStatus, Data[i].OriginalStatusTime);
                        
                        addAltEditPathPoint(editPath, lastPoint, editLastPoint);

                        if (i == Data.Count - 1)
                        {
                            var endPoint = getStatusEndPoint(Data[i].OriginalStatus, currentStatus);
                            addPathPoint(editPath, editLastPoint, endPoint);
                        }
                    }

                    // Advancing lastPoint here is what joins consecutive steps of the main line.
                    lastPoint = originalStatusEndPoint;

                    originalStatus = currentStatus;
                }

                // The final segment's row comes from the last item that is unedited, or edited and
                // still Active. When no item qualifies, the last item is used.
                var lastItem = Data.LastOrDefault(x => (int)x.EditType > (int)DriverLogEditType.NONE && x.EventState == EventRecordStatus.Active ||
                        x.EditType == DriverLogEditType.NONE);

                if (lastItem == null)//Get an end point for current status
                    lastItem = Data[Data.Count - 1];

                var statusEndPoint =  getStatusEndPoint(lastItem.Status, currentStatus);

                addPathPoint(mainLinePath, lastPoint, statusEndPoint);

                // Drawing order sets the layering: the highlight goes beneath everything, then the
                // suggestion paths and the committed overlays, and the main line goes on top. When
                // suggestions are shown, the main line's alpha drops to 80 so the dashed
                // suggestions show through, and the collected items are sent to the table view.
                if (isSuggestedAddPath || isSuggestedPath)
                {
                    //Draw suggested paths
                    canvas.DrawPath(currentViolationPath, paintForCurrentSuggestedLine);

                    if (isSuggestedPath)
                    {
                        canvas.DrawPath(violationPath, paintForSuggestedEditLine);
                        paintForMainLine.Alpha = 80;

                        HighlightCurrentSuggestedItem();
                    }

                    if (isSuggestedAddPath)
                    {
                        canvas.DrawPath(altPath, paintForSuggestedNewLine);
                        paintForMainLine.Alpha = 80;

                        HighlightCurrentSuggestedItem();
                    }
                }

                if (isSuggestedViolationPath)
                {
                    canvas.DrawPath(editPath, paintForEditLine);
                }

                if (isOriginalViolationPath)
                {
                    canvas.DrawPath(originalViolationPath, paintForNewLine);
                }

                canvas.DrawPath(mainLinePath, paintForMainLine);
            }
            else
            {
                if (Data != null && Data.Count > 0)
                    updateCurrentStatus(Data[0].Status);
                else
                    updateCurrentStatus(StatusCode.OffDuty);
                
                // When Data is null or empty, the status is OffDuty and a single flat line runs in
                // that row from LogDate to getStatusEndPoint.
                lastPoint = getStatusPoint(currentStatus, StatusCode.OffDuty, logDate);

                var statusEndPoint = getStatusEndPoint(currentStatus, StatusCode.OffDuty);

                drawLine(canvas, lastPoint, statusEndPoint, paintForMainLine);
            }
            #endregion
        }

        /// <summary>
        /// Draws one step: a horizontal run along the old row to the new x, then a vertical run to
        /// the new row. Example: (100, 65) to (160, 290) gives (100, 65), (160, 65), (160, 290).
        /// When both rows match, only the horizontal run is drawn. MoveTo starts a new contour on
        /// each call, so segments need not join.
        /// </summary>
        private void addPathPoint(Path path, PointF lastPoint, PointF newPoint)
        {
            path.MoveTo(lastPoint.X, lastPoint.Y);

            if (lastPoint.Y != newPoint.Y)
                path.LineTo(newPoint.X, lastPoint.Y);

            path.LineTo(newPoint.X, newPoint.Y);
        }

        /// <summary>
        /// Draws only a vertical tick at the new point's x, from the old row to the new row, with
        /// no horizontal run.
        /// </summary>
        private void addAltEditPathPoint(Path path, PointF lastPoint, PointF newPoint)
        {
            path.MoveTo(newPoint.X, lastPoint.Y);
            path.LineTo(newPoint.X, newPoint.Y);
        }

        /// <summary>
        /// Draws only the horizontal run along the old row to the new point's x, with no drop to
        /// the new row.
        /// </summary>
        private void addCurrentEditPathPoint(Path path, PointF lastPoint, PointF newPoint)
        {
            path.MoveTo(lastPoint.X, lastPoint.Y);
            path.LineTo(newPoint.X, lastPoint.Y);
        }

        /// <summary>
        /// Folds raw statuses into the six statusY keys for the running row; any other code leaves
        /// currentStatus unchanged. It differs from getDutyStatus for
        /// ACCOMPANIED_SLEEPER_BERTH_PALM and YARD_MOVES_PALM. Here they map to PersonalUseOn and
        /// YardMoveOn, while getDutyStatus maps them to OffDuty and OnDuty.
        /// </summary>
        private void updateCurrentStatus(StatusCode newStatus)
        {
            switch (newStatus)
            {
                case StatusCode.OffDuty:
                case StatusCode.SleeperBerth:
                case StatusCode.OnDuty:
                case StatusCode.Driving:
                    currentStatus = newStatus;
                    break;
                case StatusCode.PersonalUseOn:
                case StatusCode.ACCOMPANIED_SLEEPER_BERTH_PALM:
                    currentStatus = StatusCode.PersonalUseOn;
                    break;
                case StatusCode.PERSONAL_TIME:
                    currentStatus = StatusCode.OffDuty;
                    break;
                case StatusCode.YardMoveOn:
                case StatusCode.YARD_MOVES_PALM:
                    currentStatus = StatusCode.YardMoveOn;
                    break;
                case StatusCode.UnauthorizedOnDuty:
                case StatusCode.ON_DUTY_DRIVING_DEFERRAL:
                case StatusCode.ON_DUTY_NOT_DRIVING_PALM:
                case StatusCode.ON_DUTY_NOT_DRIVING_DEFERRAL_DEFERRAL:
                    currentStatus = StatusCode.OnDuty;
                    break;
                case StatusCode.UnauthorizedDriving:
                case StatusCode.DRIVING_PALM:
                case StatusCode.DRIVING_DEFERRAL_DEFERRAL:
                    currentStatus = StatusCode.Driving;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the table view the IDs, as strings, of every collected suggestion, or null when
        /// the list is null or empty.
        /// </summary>
        private void HighlightCurrentSuggestedItem()
        {
            if (CurrentSuggestedEditItems != null && CurrentSuggestedEditItems.Any())
            {
                foreach (var item in CurrentSuggestedEditItems)
                {
                    _logTableView.HighlightCurrentSuggestedItem(CurrentSuggestedEditItems.Select(i => i.ID.ToString()).ToList());
                }
            }
            else
                _logTableView.HighlightCurrentSuggestedItem(null);
        }

        #endregion

        #endregion

        #region Draw helpers
        private void drawLine(Canvas canvas, PointF from, PointF to, Paint paint)
        {
            canvas.DrawLine(from.X, from.Y, to.X, to.Y, paint);
        }
        #endregion

        #region Drawing helper methods

        #region Paint objects
        /// <summary>
        /// Each paint helper builds a new anti-aliased Paint on every call, with the color looked
        /// up from the resource ID.
        /// </summary>
        private Paint getBackgroundPaint(int colorId)
        {
            var p = new Paint(PaintFlags.AntiAlias) { Color = Resources.GetColor(colorId) };
            p.SetStyle(Paint.Style.Fill);
            return p;
        }

        /// <summary>
        /// Alpha is set after Color, so it replaces the resource color's own alpha; 255 is fully
        /// opaque.
        /// </summary>
        private Paint getShapePaint(int colorID, int lineWeight, 	Paint.Style style, int alpha = 255)
        {
            var p = new Paint(PaintFlags.AntiAlias) { Color = Resources.GetColor(colorID) };
            p.SetStyle(style);
            p.StrokeJoin = Paint.Join.Miter;
            p.StrokeWidth = lineWeight;
            p.Alpha = alpha;

            return p;
        }

        private Paint getDashedLinePaint(int colorID, int lineWeight, Paint.Style style)
        {
            var p = new Paint(PaintFlags.AntiAlias) { Color = Resources.GetColor(colorID) };
            p.SetStyle(style);
            p.StrokeWidth = lineWeight;

            p.StrokeJoin = Paint.Join.Miter;

            //On, off, on width
            p.SetPathEffect(new DashPathEffect(new[] { 3f, 3f, 5f }, 0));

            return p;
        }

        /// <summary>
        /// Text is filled in fontColorID; the size is in pixels and is 40 unless given.
        /// </summary>
        private Paint getTextPaint(int textSize = 40)
        {
            var p = new Paint(PaintFlags.AntiAlias) { Color = Resources.GetColor(fontColorID) };
            p.SetStyle(Paint.Style.Fill);
            p.TextSize = textSize;
            return p;
        }
        #endregion

        #region Draw text
        /// <summary>
        /// Centres the text horizontally in the rectangle and puts the baseline half a text size
        /// below its middle. A 100 px row at top 40 with size 16 gets its baseline at 98.
        /// </summary>
        private void drawCentredText(Canvas canvas, string text, RectF rect, int textSize)
        {
            drawCentredText(canvas, text, rect.Left + rect.Width() / 2.0f, (rect.Top + rect.Height() / 2.0f) + (textSize / 2), textSize);
        }

        /// <summary>
        /// x is the centre of the text and y its baseline; the measured width is halved to find the
        /// left edge.
        /// </summary>
        private void drawCentredText(Canvas canvas, string text, float x, float y, int textSize)
        {
            var p = getTextPaint(textSize);
            var w = p.MeasureText(text);
            canvas.DrawText(text, x - w / 2.0f, y, p);
        }

        /// <summary>
        /// Wraps only when the text is at least as wide as the bounds and has a space after its
        /// first character. The first line is lifted by (n - 1) / 2 whole lines in integer
        /// division, so two lines start on the middle baseline and three start one line above it.
        /// Lines after the first are indented 10 px.
        /// </summary>
        private void drawLeftAlignedMiddleText(Canvas canvas, string text, RectF bounds, int textSize)
        {
            var p = getTextPaint(textSize);
            var w = p.MeasureText(text);
            float y;

            y = bounds.Top + bounds.Height() / 2.0f;

            if (w >= bounds.Width() && text.IndexOf(' ') > 0)
            {
                var textArray = reverseSplit(text, bounds.Width(), p);
                var yPos = y - (textArray.Length - 1) / 2 * textSize;
                var x = bounds.Left;

                for (var i = 0; i < textArray.Length; i++)
                {
                    canvas.DrawText(textArray[i], x, yPos + i * textSize, p);
                    if (i == 0) x += 10.0f;
                }
            }
            else
                canvas.DrawText(text, bounds.Left, y + textSize / 2, p);
        }

        /// <summary>
        /// The baseline sits a quarter of the height plus half the text size below the top: top 40,
        /// height 100 and size 14 give 72. Wrapped lines continue downward from there, the later
        /// ones indented 10 px.
        /// </summary>
        private void drawLeftAlignedTopText(Canvas canvas, string text, RectF bounds, int textSize)
        {
            var p = getTextPaint(textSize);
            var w = p.MeasureText(text);
            if (w >= bounds.Width())
            {
                var textArray = reverseSplit(text, bounds.Width(), p);
                var y = bounds.Top + bounds.Height() / 4 + (textSize / 2);
                var x = bounds.Left;
                for (var i = 0; i < textArray.Length; i++)
                {
                    canvas.DrawText(textArray[i], x, y + i * textSize, p);
                    if (i == 0) x += 10.0f;
                }
            }
            else
                canvas.DrawText(text, bounds.Left, bounds.Top + bounds.Height() / 4 + (textSize / 2), p);
        }

        /// <summary>
        /// Text is right aligned 2 px inside the right edge, with its baseline three quarters down
        /// plus half the text size. Example: bottom 140, height 100 and size 14 give 122. A wrapped
        /// block is lifted by n - 1 lines so its last line lands on that baseline.
        /// </summary>
        private void drawRightAlignedBottomText(Canvas canvas, string text, RectF bounds, int textSize)
        {
            var p = getTextPaint(textSize);
            var w = p.MeasureText(text);
            float x;

            if (w >= bounds.Width())
            {
                var textArray = reverseSplit(text, bounds.Width(), p);
                var y = bounds.Bottom - bounds.Height() / 4 - (textArray.Length-1) * textSize + textSize / 2;
                x = bounds.Left;

                for (var i = 0; i < textArray.Length; i++)
                {
                    w = p.MeasureText(textArray[i]);
                    x = bounds.Right - (w + 2);
                    canvas.DrawText(textArray[i], x, y + i * textSize, p);
                    if (i == 0) x += 10.0f;
                }
            }
            else
            {
                x = bounds.Right - (w + 2);
                canvas.DrawText(text, x, bounds.Bottom - bounds.Height() / 4 + (textSize / 2), p);
            }
        }

        /// <summary>
        /// Same top baseline as drawLeftAlignedTopText; when wrapped, each line is measured and
        /// right aligned on its own, 2 px inside the right edge.
        /// </summary>
        private void drawRightAlignedTopText(Canvas canvas, string text, RectF bounds, int textSize)
        {
            var p = getTextPaint(textSize);
            var w = p.MeasureText(text);
            float x;

            if (w >= bounds.Width())
            {
                var textArray = reverseSplit(text, bounds.Width(), p);
                var y = bounds.Top + bounds.Height() / 4 + textSize / 2;
                x = bounds.Left;

                for (var i = 0; i < textArray.Length; i++)
                {
                    w = p.MeasureText(textArray[i]);
                    x = bounds.Right - (w + 2);
                    canvas.DrawText(textArray[i], x, y + i * textSize, p);
                    if (i == 0) x += 10.0f;
                }
            }
            else
            {
                x = bounds.Right - (w + 2);
                canvas.DrawText(text, x, bounds.Top + bounds.Height() / 4 + textSize / 2, p);
            }
        }

        /// <summary>
        /// Uses the same middle baseline and the same lift of (n - 1) / 2 lines as
        /// drawLeftAlignedMiddleText, but with each line right aligned 2 px inside the right edge.
        /// </summary>
        private void drawRightAlignedMiddleText(Canvas canvas, string text, RectF bounds, int textSize)
        {
            var p = getTextPaint(textSize);
            var w = p.MeasureText(text);
            var y = bounds.Top + bounds.Height() / 2.0f;

            if (w >= bounds.Width())
            {
                var textArray = reverseSplit(text, bounds.Width(), p);
                var yPos = y - (textArray.Length - 1) / 2 * textSize;
                var x = bounds.Left;
                for (var i = 0; i < textArray.Length; i++)
                {
                    w = p.MeasureText(textArray[i]);
                    x = bounds.Right - (w + 2);
                    canvas.DrawText(textArray[i], x, yPos + i * textSize, p);
                    if (i == 0) x += 10.0f;
                }
            }
            else
                canvas.DrawText(text, bounds.Right - (w + 2), y + textSize / 2, p);
        }

        /// <summary>
        /// Peels words off the end at each last space until the remaining prefix fits maxWidth,
        /// then returns the prefix followed by the peeled pieces in their original order, each
        /// keeping its leading space. Example: for "On Duty Not Driving" where only "On Duty" fits,
        /// the result is "On Duty", " Not", " Driving". Text without a space yields an empty first
        /// line followed by the whole text.
        /// </summary>
        private string[] reverseSplit(string text, float maxWidth, Paint paint)
        {
            var textArray = new List<string>();
            do
            {
                var lastIndex = text.LastIndexOf(' ');
                lastIndex = lastIndex > 0 ? lastIndex : 0;
                var result = text.Substring(lastIndex, text.Length - lastIndex);
                textArray.Add(result);
                text = text.Substring(0, lastIndex);
            } while (paint.MeasureText(text) > maxWidth);
            textArray.Add(text);
            textArray.Reverse();
            return textArray.ToArray();
        }
        #endregion

        #region Point helper methods
        /// <summary>
        /// The end point lies at the day's end in the status row. For today's log it stops at the
        /// current time instead, so the line does not run past now.
        /// </summary>
        private PointF getStatusEndPoint(StatusCode status, StatusCode currentStatus)
        {
            var point = getStatusPoint(status, currentStatus, DateTimeHelper.GetEndOfDayUtc(logDate, timeZoneInfo));

            //Extend pen out to current time
            if (logDate == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo))
                point = getStatusPoint(status, currentStatus, Clock.UtcNow);

            return point;
        }

        private PointF getStatusPoint(StatusCode status, StatusCode currentStatus, DateTime timestampUtc)
        {
            return new PointF(timeToX(timestampUtc), statusToY(status, currentStatus));
        }
        /// <summary>
        /// Hours from LogDate times hourWidth, offset to the grid's left edge. Example: 6.5 hours,
        /// 30 px per hour and a grid left of 120 give 315. Times before LogDate fall left of the
        /// grid.
        /// </summary>
        private float timeToX(DateTime timestampUtc)
        {
            var hoursFromStartTime = timestampUtc.Subtract(LogDate).TotalHours;

            return (float)(hoursFromStartTime * hourWidth) + gridBounds.Left;
        }
        /// <summary>
        /// Resolves the row through getDutyStatus, then reads its y from statusY.
        /// </summary>
        private float statusToY(StatusCode status, StatusCode currentStatus)
        {
            var result = 0f;
            result = statusY[getDutyStatus(status, currentStatus)];
            return result;
        }
        #endregion
        #region Key Status codes
        /// <summary>
        /// Maps a status code to its plotted row. Codes that are not listed return previousStatus,
        /// which drawGraph passes as the running row.
        /// </summary>
        private StatusCode getDutyStatus(StatusCode newStatus, StatusCode previousStatus)
        {
            //Return previous status if something unexpected is inserted
            var result = previousStatus;

            switch (newStatus)
            {
                case StatusCode.NOT_DEFINED:
                case StatusCode.OffDuty:
                case StatusCode.SleeperBerth:
                case StatusCode.OnDuty:
                case StatusCode.Driving:
                case StatusCode.YardMoveOn:
                case StatusCode.PersonalUseOn:
                    {
                        result = newStatus;
                        break;
                    }
                case StatusCode.PERSONAL_TIME:
                    {
                        result = StatusCode.OffDuty;
                        break;
                    }
                case StatusCode.UnauthorizedDriving:
                    {
                        result = StatusCode.Driving;
                        break;
                    }
                case StatusCode.UnauthorizedOnDuty:
                    {
                        result = StatusCode.OnDuty;
                        break;
                    }
                case StatusCode.ON_DUTY_DRIVING_DEFERRAL:
                case StatusCode.YARD_MOVES_PALM:
                    {
                        result = StatusCode.OnDuty;
                        break;
                    }
                case StatusCode.ACCOMPANIED_SLEEPER_BERTH_PALM:
                    {
                        result = StatusCode.OffDuty;
                        break;
                    }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Returns the earliest suggested edit timed strictly after the given item whose original
        /// status is UnauthorizedOnDuty and whose new status is not Driving, or null when there is
        /// none.
        /// </summary>
        private ELDDriverLogItem findLinkedItem(ELDDriverLogItem item)
        {
            var linkedItem = Data.Where(f => (f.OriginalStatus == StatusCode.UnauthorizedOnDuty) && f.Status != StatusCode.Driving 
            && f.StatusTime > item.StatusTime && f.IsSuggestedEditItem).OrderBy(f => f.StatusTime).FirstOrDefault();

            return linkedItem;
        }
        #endregion
    }
}
