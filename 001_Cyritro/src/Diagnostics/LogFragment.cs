/*
 * Shows the shared LogList in a list view and refreshes it while the fragment is resumed. A
 * UITimer calls UpdateTime, which on the UI thread merges new lines; when there are any, it
 * notifies the adapter and scrolls to the last row. The options menu clears or saves the log,
 * sends a test message, or throws an exception on purpose. LogListAdapter renders each LogLine
 * into a recycled row through a ViewHolder that caches its TextViews, and colors each tag by its
 * hash.
 */
using System.Collections.Generic;

using Android.OS;
using Android.Views;
using Android.Widget;

using Cyritro.Views;
using Evteza.Diagnostics;
using System;
using Evteza;
using Evteza.Text;
using Evteza.RunTime;
using Cyritro.Misc;

namespace Cyritro.Diagnostics
{
	public class LogFragment : BaseFragment
	{
		const string TAG = "LogActivity";

		LogListAdapter adapter;
		View backgroundLayout;
        private Evteza.Diagnostics.LogList logList;
		UITimer timer;

        public LogFragment() : base(60, "Logs")
        {
            IsTopLevel = false;
        }

        public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// A fragment's OnCreateOptionsMenu is called only when HasOptionsMenu is true.
			HasOptionsMenu = true;

			SetTitle("Logs");
		}

        private ListView listView;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View rootView = inflater.Inflate(Resource.Layout.log_activity, container, false);

			listView = rootView.FindViewById<ListView>(Android.Resource.Id.List);
            logList = LogList.This;
			backgroundLayout = rootView.FindViewById<View>(Resource.Id.backgroundLayout);
			SetupAdapter();
			updateBackgroundColor();
			// The timer is created here but is only started in OnResume and stopped in OnPause.
			timer = new UITimer(1, UpdateTime);

            return rootView;
		}

        /// <summary>
        /// When true, each refresh that brings new lines moves the selection to the last row.
        /// </summary>
        bool autoscrollToBottom = true;

		
		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate(Resource.Menu.log_menu, menu);
			base.OnCreateOptionsMenu(menu, inflater);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.action_clear:
                    // Merge and then Reset run on the shared list, and the adapter is then
                    // notified so the rows are redrawn from the new count.
                    logList.Merge();
                    logList.Reset();
                    adapter.NotifyDataSetChanged();
					return true;
				case Resource.Id.action_save:
                    logList.SavingLogAction();
                    return true;
				case Resource.Id.action_send:
                    return true;
                case Resource.Id.action_test:
                    test();
                    return true;
                case Resource.Id.action_dump_tx_queue:
                    dumpTransmittingQueue();
                    return true;
                case Resource.Id.action_error:
                    // The exception is not caught here and leaves the menu callback.
                    throw new Exception("Log exception thrown on purpose");
                default:
					return base.OnOptionsItemSelected(item);
			}
		}

        void dumpTransmittingQueue()
        {
        }
		
		void test()
		{
            // Sends one fixed NMEA text message through the message gateway taken from
            // ServiceContainer.
            var messageEvent = new Evteza.Text.NmeaDataMessage("T,bl0,15");
		    var gateway = ServiceContainer.GetService<IMessageGateway>();
            gateway.SendMessage(messageEvent);
        }

        public override void OnResume()
        {
            base.OnResume();

            // The change callback is attached only while resumed and detached again in OnPause.
            // The list therefore never calls into a paused fragment.
            logList.TraceChangedAction = SetChangedNotification;
            timer.Start = true;
        }

        public override void OnPause()
        {
            // The timer is stopped before the callback is cleared, so no refresh runs during or
            // after pausing.
            timer.Start = false;
            logList.TraceChangedAction = null;
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            // The timer and adapter are disposed with the view, and OnCreateView creates new ones
            // if the view is rebuilt.
            timer.Dispose();
            adapter.Dispose();
            base.OnDestroyView();
        }

        private void SetListAdapter(IListAdapter adapter)
        {
            // The lock on the fragment serializes adapter assignment with any other code that
            // locks the same object.
            lock (this)
            {
                listView.Adapter = adapter;
            }
        }

        private void SetupAdapter()
        {
            adapter = new LogListAdapter(Activity, Resource.Layout.log_item, LogList.This);
            SetListAdapter(adapter);
        }

        private void SetChangedNotification()
        {
        }
        
        private void UpdateTime()
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                // The adapter is notified and the list scrolled only when Merge returns true. For
                // example, with 120 rows the selection moves to row 119.
                if (logList.Merge())
                {
                    adapter.NotifyDataSetChanged();
                    if (autoscrollToBottom) listView.SetSelection(listView.Count - 1);
                }
            });
        }

        private void updateBackgroundColor()
        {
        }
    }

    public class LogListAdapter : BaseAdapter<LogLine>
    {
        readonly LayoutInflater inflater;
        readonly int layoutResourceId;
        readonly LogList listContainer;
        readonly Android.Content.Context context;

        public LogListAdapter(Android.Content.Context context, int layoutResourceId, LogList listContainer)
        {
            this.context = context;
            this.listContainer = listContainer;
            // The inflater comes from the application context, not from the context passed in.
            this.inflater = Android.App.Application.Context.GetSystemService("layout_inflater") as Android.Views.LayoutInflater;
            this.layoutResourceId = layoutResourceId;
        }

        public override long GetItemId(int position)
        {
            // A row's position doubles as its id, so ids are not stable when lines are removed.
            return position;
        }

        /// <summary>
        /// This count must equal the number of entries in tagColors (15) for the modulo in
        /// GetTagColor to stay in range.
        /// </summary>
        const int NumColors = 15;
        static readonly Dictionary<LogKind, Android.Graphics.Color> levelBackgounds = new Dictionary<LogKind, Android.Graphics.Color>();
        static readonly List<Android.Graphics.Color> tagColors = new List<Android.Graphics.Color>();
        /// <summary>
        /// The static constructor fills both color tables once per process, before the adapter is
        /// first used.
        /// </summary>
        static LogListAdapter()
        {
            levelBackgounds.Add(LogKind.Trace, Android.Graphics.Color.DarkBlue);
            levelBackgounds.Add(LogKind.Debug, Android.Graphics.Color.DarkGreen);
            levelBackgounds.Add(LogKind.Error, Android.Graphics.Color.DarkMagenta);
            levelBackgounds.Add(LogKind.Fatal, Android.Graphics.Color.Firebrick);
            levelBackgounds.Add(LogKind.Warning, Android.Graphics.Color.DarkGoldenrod);
            levelBackgounds.Add(LogKind.Info, Android.Graphics.Color.OliveDrab);

            tagColors.Add(Android.Graphics.Color.DarkBlue);
            tagColors.Add(Android.Graphics.Color.DarkGreen);
            tagColors.Add(Android.Graphics.Color.DarkKhaki);
            tagColors.Add(Android.Graphics.Color.DarkGoldenrod);
            tagColors.Add(Android.Graphics.Color.DarkMagenta);
            tagColors.Add(Android.Graphics.Color.DarkOliveGreen);
            tagColors.Add(Android.Graphics.Color.DarkOrange);
            tagColors.Add(Android.Graphics.Color.DarkOrchid);
            tagColors.Add(Android.Graphics.Color.DarkRed);
            tagColors.Add(Android.Graphics.Color.DarkSalmon);
            tagColors.Add(Android.Graphics.Color.DarkSeaGreen);
            tagColors.Add(Android.Graphics.Color.DarkSlateBlue);
            tagColors.Add(Android.Graphics.Color.DarkSlateGray);
            tagColors.Add(Android.Graphics.Color.DarkTurquoise);
            tagColors.Add(Android.Graphics.Color.DarkViolet);
        }
        public override int Count
        {
            // Count and the indexer read the live shared list, so they reflect whatever the last
            // Merge or Reset left.
            get { return listContainer.Count; }
        }
        
        public override LogLine this[int position]
        {
            get { return listContainer[position]; }
        }

        /// <summary>
        /// ViewHolder derives from Java.Lang.Object so that it can be stored in View.Tag. Each
        /// TextView is looked up on first access and then cached for the row's lifetime.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            private Android.Views.View view;

            public ViewHolder(Android.Views.View view)
            {
                this.view = view;
            }

            private Android.Widget.TextView timestampTextView;
            public Android.Widget.TextView TimestampTextView
            {
                get
                {
                    if (timestampTextView == null)
                    {
                        timestampTextView = view.FindViewById<TextView>(Resource.Id.logItemTimestamp);
                    }
                    return timestampTextView;
                }
            }

            private Android.Widget.TextView tagTextView;
            public Android.Widget.TextView TagTextView
            {
                get
                {
                    if (tagTextView == null)
                    {
                        tagTextView = view.FindViewById<TextView>(Resource.Id.logItemTag);
                    }
                    return tagTextView;
                }
            }

            private Android.Widget.TextView levelTextView;
            public Android.Widget.TextView LevelTextView
            {
                get
                {
                    if (levelTextView == null)
                    {
                        levelTextView = view.FindViewById<TextView>(Resource.Id.logItemLevel);
                    }
                    return levelTextView;
                }
            }

            private Android.Widget.TextView outputTextView;
            public Android.Widget.TextView OutputTextView
            {
                get
                {
                    if (outputTextView == null)
                    {
                        outputTextView = view.FindViewById<TextView>(Resource.Id.logItemOutput);
                    }
                    return outputTextView;
                }
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View rootView = convertView;

            ViewHolder viewHolder;
            // A new row is inflated and tagged with its holder only when nothing is recycled; a
            // recycled row reuses the holder stored in its Tag.
            if (rootView == null)
            {
                rootView = inflater.Inflate(layoutResourceId, parent, false);
                viewHolder = new ViewHolder(rootView);
                rootView.Tag = viewHolder;
            }
            else
            {
                viewHolder = (ViewHolder)rootView.Tag;
            }

            TextView levelTextView = viewHolder.LevelTextView;
            TextView outputTextView = viewHolder.OutputTextView;
            TextView tagTextView = viewHolder.TagTextView;
            TextView timestampTextView = viewHolder.TimestampTextView;

            LogLine logLine = null;
            try
            {
                // If the indexer throws, for example because the list shrank after Count was read,
                // the row is returned with its previous contents.
                logLine = this[position];
            }
            catch (Exception) {}

            if (logLine == null) return rootView;

            levelTextView.Text = logLine.LogLevelChar;
            outputTextView.Text = logLine.Content;
            tagTextView.Text = logLine.Tag;
            tagTextView.SetTextColor(GetTagColor(logLine.Tag));
            timestampTextView.Text = logLine.Timestamp;

            return rootView;
        }

        private Android.Graphics.Color GetTagColor(string tag)
        {
            // A null tag hashes to 0 and maps to DarkBlue. A hash of -37 becomes 37, and 37 % 15 =
            // 7 selects DarkOrchid.
            int hash = (tag == null ? 0 : tag.GetHashCode());
            int index = Math.Abs(hash) % NumColors;
            return tagColors[index];
        }
    }
}
