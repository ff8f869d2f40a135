/*
 * Models the app menu and declares the integer keys and view ids used with it. BaseMenu owns
 * MenuItem objects, and adding an item links it back to its menu. After that, a change to the
 * item's Visible property calls the menu's Update, which keeps a separate visible list in step
 * with the full list. Adds and updates mark the menu Modified, and Refresh re-sorts the visible
 * list by key only when that flag is set. PopupManager is one shared boolean state for whether
 * popups may show.
 */
using Evteza;
using Evteza.IO;
using Evteza.Client;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Views
{
	using E = Resource.String;
	using I = Resource.Drawable;
	using V = ViewConst;
    using S = RuntimeEnvironment;
    using M = MenuKey;
    using ST = Resource.String;

	/// <summary>
	/// Every added item goes into menuSet, and only visible ones go into visibleSet. Menu and Count
	/// expose the visible list, which is in key order only after Refresh.
	/// </summary>
	public class BaseMenu
	{
        public List<MenuItem> Menu
        {
            get { return visibleSet; }
        }

        public int Count
        {
            get { return visibleSet.Count; }
        }

        /// <summary>
        /// Set by adds of visible items and by every Update, and cleared by Refresh. A caller can
        /// also set it so the next Refresh sorts.
        /// </summary>
        public bool Modified { get; set; }

		/// <summary>
		/// Linking item.Menu first lets later Visible changes reach Update. A hidden item goes only
		/// into menuSet. A visible one is appended unsorted and marks the menu modified. Adding the
		/// same item twice lists it twice.
		/// </summary>
		public void AddItem(MenuItem item)
		{
            item.Menu = this;
            menuSet.Add(item);
            if (item.Visible)
            {
                visibleSet.Add(item);
                Modified = true;
            }
        }

		public MenuItem AddItem(int key, int nameId, int imageId, IBadgesCount badgesCount = null)
        {
            var item = new MenuItem(key, nameId, imageId, badgesCount);
            AddItem(item);
            return item;
        }

        public MenuItem AddItem(int key, string text, int imageId)
        {
            var item = new MenuItem(key, text, imageId);
            AddItem(item);
            return item;
        }

        public MenuItem this[int key]
        {
            get
            {
                // First throws InvalidOperationException when no item has the key, and with
                // duplicate keys the earliest added item is returned. Hidden items are found too,
                // because menuSet holds every item.
                return menuSet.First(m => m.Key == key);
            }
        }

        protected List<MenuItem> menuSet = new List<MenuItem> ();
        protected List<MenuItem> visibleSet = new List<MenuItem>();

        public BaseMenu()
        {
        }

        public void Update(MenuItem item)
        {
            // The flag is true when IndexOf returns -1, meaning the item is not yet in the visible
            // list. A visible, absent item is added and a hidden, present item is removed. Every
            // other case leaves the list unchanged.
            bool isVisibleContains = visibleSet.IndexOf(item)==-1;
            if(item.Visible)
            {
                if(isVisibleContains)
                {
                    visibleSet.Add(item);
                }
            }
            else
            {
                if(!isVisibleContains)
                {
                    visibleSet.Remove(item);
                }
            }
            // Modified is set even when the list did not change, so any Update makes the next
            // Refresh re-sort.
            Modified = true;
        }

        public void Refresh()
        {
            if (Modified)
            {
                // Sorting by Key makes the MenuKey values the display order. For example, Settings
                // (8) comes before EMS (9), and ExitApp (100) comes after Tracking (13).
                visibleSet = visibleSet.OrderBy(m => m.Key).ToList();
                Modified = false;
            }
        }

        public void Click(object context, MenuItem item)
        {
            try
            {
                // Exceptions from the item's action are logged and not rethrown to the caller.
                item.OnClick(context);
            }
            catch(System.Exception ex)
            {
                Evteza.Diagnostics.Logger.Error(this, ex);
            }
        }
	}

    public class BadgeCount
    {
        public int NewCount { get; set; }

        public int TextResId { get; set; }
    }

    /// <summary>
    /// One menu entry, labelled either by a resource id in NameId or by Text. It starts visible and
    /// enabled.
    /// </summary>
    public class MenuItem
    {
        public int ImageId { get; set; }

        public int NameId { get; set; }

        public int Key { get; set; }

        public string Text { get; set; }

        private bool enabled = true;

        public bool Enabled 
        {
            get { return enabled; }
            set { enabled = value; }
        }

        private bool visible;

        public bool Visible 
        {
            get { return visible; }
            set 
            {
                // Only a real change notifies anyone. The OnVisibleChanged hook runs first, then
                // the owning menu updates its lists, if the item has been added to one.
                if (visible == value)
                { return; }
                visible = value;
                OnVisibleChanged(visible);
                if (this.Menu!=null)
                {
                    this.Menu.Update(this);                
                }
            }
        }

        public IBadgesCount BadgesCount { get; set; }

        /// <summary>
        /// Empty hook for subclasses. It runs before the owning menu's visible list is updated.
        /// </summary>
        protected virtual void OnVisibleChanged(bool state)
        { 
            
        }

        public Action<int, object> Click { get; set; }

        public MenuItem(int key, int nameId, int imageId, IBadgesCount badgesCount=null)
        {
            this.Key = key;
            this.NameId = nameId;
            this.ImageId = imageId;
            // The field is set directly, so construction does not run the Visible setter and its
            // menu notification.
            this.visible = true;            
            this.BadgesCount = badgesCount;
        }  

        public MenuItem(int key, string text, int imageId)
            :this(key, 0, imageId,null)
        {
            Text = text;
        }
        
        public void OnClick(object context)
        {
	        // A disabled item, or one with no Click action, ignores the click. The action receives
	        // the item's Key and the caller's context.
	        if (Click != null && Enabled)
		        Click(Key, context);
        }

        public BaseMenu Menu 
        {
            get;
            // Assigned by BaseMenu.AddItem; the setter is limited to this assembly.
            internal set;
        }
    }

	/// <summary>
	/// Process-wide singleton over a BoolState, where CanPopup reads and writes the base Value.
	/// </summary>
	public class PopupManager  : BoolState
	{
		public static readonly PopupManager This;

		static PopupManager()
		{
			This = new PopupManager();
		}

		public PopupManager()
		{
			// The starting state is set through the base SetValue(true, false).
			SetValue(true, false);
		}

		public bool CanPopup
		{
            get { return this.Value; }
            set { this.Value = value; }
		}
	}

	/// <summary>
	/// These values also decide the menu position, because BaseMenu.Refresh orders visible items by
	/// Key.
	/// </summary>
	public class MenuKey
	{
		public const int Home = 0;
		public const int Login = 1;
		public const int WorkingTime = 2;
		public const int Status = 3;
		public const int Messaging = 4;
		public const int WhereTo = 5;
		public const int Navigation = 6;
		public const int RPM = 7;
        public const int Settings = 8;
		public const int EMS = 9;
		public const int DFB = 10;
		public const int Logs = 11;
        public const int DVIR = 12;
        public const int Tracking = 13;
        public const int Update = 14;
        public const int Eld = 20; //NextGen ELD menu
        public const int EldLogin = 221; //NextGen ELD menu
        public const int TVP = 30;
		public const int Test = 220;
		public const int ExitApp = 100;
	}

    /// <summary>
    /// Pairs a view id with an optional factory that builds the view from an int, plus a display
    /// title.
    /// </summary>
    public class ViewItem<T> where T : class
    {
        public int ViewId { get; set; }
        public Func<int, T> Factory { get; set; }
        public string Title { get; set; }
       
        public ViewItem(int viewId, Func<int, T> factory=null)
        { 
            this.ViewId = viewId;
            this.Factory = factory;
        }
    }

    /// <summary>
    /// View ids are grouped in numeric blocks: 30 to 34 for EMS, 40 to 44 for DVIR, 300 to 322 for
    /// RPM, 330 to 349 for workflow and 401 to 443 for ELD.
    /// </summary>
    public class ViewConst
	{
		public const int None = -1;
		public const int Home = 0;
		public const int Navigation = 1;

		public const int Inbox = 2;
		public const int Outbox = 3;
		public const int Canned = 4;
		public const int Editor = 5;
		public const int Reading = 6;
		public const int Form = 7;
        public const int LinkForm = 8;

		public const int Login = 10;
		public const int WorkingTime = 11;
		public const int Status = 12;
        public const int TermsAndConditions=13;

        // Downloadable EMS
        public const int EMS = 30;
        public const int EMSTripReport = 31;
        public const int EMSSettings = 32;
        public const int EMSDashboardLayout = 33;
        public const int EMSDiagnostics = 34;

        //Downloadable DVIR plug-in
        public const int DVIRInspectionList = 40;
        public const int DVIRNewReport = 41;
        public const int DVIRAddComment = 42;
        public const int DVIRConfirmation = 43;
        public const int DVIROpenReport = 44;

		public const int DFB = 50;
		public const int Logs = 60;

        //Downloadable trackin plug-in
        public const int Tracking = 70;

		public const int Inspection = 80;

		public const int About = 99;
		public const int Settings = 100;
		public const int Registration = 101;

		public const int Permissions = 102;

		public const int Maps = 200;

		// RPM
		public const int RPMViewMin = 300;
		public const int RPMRequest = 300;
		public const int RPMRequestConfirmation = 301;
		public const int RPMSafetyDevice = 302;
		public const int RPMPayloadViewDynamic = 313;
		public const int RPMStopView = 314;
		public const int RPMPayloadView = 315;
		public const int RPMMultiTaskView = 316;
		public const int RPMRouteCompleteView = 317;
		public const int RPMManageRouteView = 318;
		public const int RPMRouteSummaryView = 320;
		public const int RPMPayloadViewGenEd = 321;
        public const int RPMStartViewGenEd = 322;
		/// <summary>
		/// Together with RPMViewMin (300), this bounds the RPM block. Both ends equal real view ids
		/// (RPMRequest and RPMStartViewGenEd), so a view added past 322 falls outside the pair.
		/// </summary>
		public const int RPMViewMax = 322;

		/// <summary>
		/// The workflow bounds run from 330 to 349, so ids above WorkflowActivateRoute (343) are
		/// still free inside the block.
		/// </summary>
		public const int WorkflowViewMin = 330;
		public const int WorkflowRouteAcceptedAssignedView = 331;
        public const int WorkflowRouteSearchResult = 332;
        public const int WorkflowRouteSearch = 333;
        public const int RouteSubscribeConfirmation = 334;
        public const int RouteRespondConfirmation = 335;
        public const int RouteDeclineConfirmation = 336;
        public const int RouteAbandonConfirmation = 337;
        public const int RouteFinish = 338;
        public const int WorkflowStartRoute = 339;
        public const int StopViewWorkflow = 340;
        public const int WFManualTasksMenuView = 341;
        public const int WFManualTaskView = 342;
        public const int WorkflowActivateRoute = 343;

		public const int WorkflowViewMax = 349;

		//ELD
		public const int ELDLogin                   = 401;
		public const int ELDTermsAndConditions      = 402;
		public const int ELD_Driver_Details   	    = 403;
        public const int ELD_Change_Status    	    = 404;
        public const int ELD_Trailer    			= 405;
        public const int ELD_Manifest				= 406;
        public const int ELD_Diagnostic             = 408;
        public const int ELD_Change_Pin				= 409;
        public const int ELD_Driver_Panel 			= 410;

		public const int ELDDriverLogs				= 420;
		public const int ELD_DriverLog_View			= 421;
		public const int ELD_DriverLog_Summary		= 422;
		public const int ELD_DriverLogsList_View	= 423;
        public const int ELD_UnauthorizedDriverLog_View = 424;
        public const int ELD_LogItemEdit            = 425;

        public const int ELD_Co_Driver_List          = 430;
        public const int ELD_Co_Driver_Panel         = 431;                
        public const int ELD_Co_Driver_Switch_Driver = 432;
        public const int ELD_Co_Driver_Login         = 433;
        public const int ELD_CO_DriverLog_View       = 434;
        public const int ELD_CO_DriverLog_Summary    = 435;
        public const int ELD_CO_DriverLogsList_View  = 436;
        public const int ELD_CO_Driver_LogItemEdit   = 437;

        public const int ELD_Dot_Inspection_Transfer_Logs = 442;
        public const int ELD_Manual_Location              = 443;

        public const int BluetoothDeviceView         = 999;
	}
}
