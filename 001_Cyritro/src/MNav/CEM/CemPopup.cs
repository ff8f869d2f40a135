/*
 * Shows CEM messages as alert activities and closes them in two steps. CemPopupManager receives
 * Show and CanClose tasks from the popup service, starts one CemPopupActivity per key and tracks
 * running activities by key. Each activity registers itself on create and removes itself on
 * destroy. It finishes on OK, or on the second SetOkToClose call, since the first call only arms
 * it. The timer elapsing counts as one such call, and a repeated Show for an open key disarms it
 * again.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Cyritro.Language;
using Evteza;
 
namespace Cyritro.MNav.CEM
{
	class CemPopupTask
	{
		public const string CEM_INTENT_ID = "CEM_INTENT_ID";
		public const string CEM_INTENT_MSG = "CEM_INTENT_MSG";
		public const string Show = "Cem.Popup.Task.Show";
		public const string CanClose = "Cem.Popup.Task.Can.Close";

		public CemPopupTask(int key, string message)
		{
			this.Key = key;
			this.Message = message;
		}

		public int				Key { get; private set; }
		public string			Message { get; private set; }
	}

	[Activity(Theme="@style/Theme.Dialog.NoPopupWindow")]			
	class CemPopupActivity : Activity, ICemPopupMsg
	{
		const int FiveSecondDelay = 5;
		AlertDialog alertDialog;
		bool okToClose;
		Cyritro.Views.UITimer timer;
		public int Key { get; private set;}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Bundle extras = Intent.Extras;
			Key = extras.GetInt(CemPopupTask.CEM_INTENT_ID);
			string msg = extras.GetString(CemPopupTask.CEM_INTENT_MSG);
			ILangStorage lang = Evteza.ServiceContainer.GetService<ILangStorage>();
			AlertDialog.Builder	popupBuilder = new AlertDialog.Builder(this);
			popupBuilder.SetTitle(GetString(Resource.String.cem));
			popupBuilder.SetMessage(msg);
			popupBuilder.SetCancelable(false);
			// No handler is set here; the Click handler attached after Show finishes the activity
			// instead.
			popupBuilder.SetPositiveButton(GetString(Resource.String.ok), (EventHandler<DialogClickEventArgs>)null);
			popupBuilder.Create();

			// Registering before the dialog shows lets CanClose and repeated Show tasks reach this
			// activity by its key.
			CemPopupManager.This.AddPopup(this);
            Ringtone2.This.Play(0);
            alertDialog = popupBuilder.Show();

			SetTimer();

			alertDialog.GetButton((int)DialogButtonType.Positive).Click += (sender, e) => { Finish(); };
		}

		protected override void OnDestroy()
		{
		    if (alertDialog != null)
				alertDialog.Dismiss();
			EndTimer();
			CemPopupManager.This.RemovePopup(this);
			base.OnDestroy ();
		}

		void SetTimer()
		{
			timer = new Cyritro.Views.UITimer(FiveSecondDelay, OnTimeElapsed);
			timer.Start = true;
		}

		void OnTimeElapsed()
		{
			EndTimer();
			SetOkToClose();
		}

		void EndTimer()
		{
			if (timer != null)
			{
				timer.Start = false;
				timer.Dispose();
				timer = null;
			}
		}

		/// <summary>
		/// The first call only arms okToClose and a later call finishes. Example: the timer elapses
		/// (armed), then CanClose arrives and finishes. A repeated Show between them resets the
		/// flag, so one more call is needed.
		/// </summary>
		public
		void SetOkToClose()
		{
			if (!okToClose) Evteza.Diagnostics.Logger.Debug(GetType().Name, "Skipping. Not yet ok to close.");
			if (okToClose) Finish();
			okToClose = true;
		}

		public 
		void ResetOkToClose()
		{
			okToClose = false;
		}
	}

	class CemPopupManager
	{
		static readonly CemPopupManager singleton = new CemPopupManager();
		public static CemPopupManager This { get { return singleton;}}

		/// <summary>
		/// Running popups by key. Dictionary.Add throws on a duplicate key, so two activities must
		/// not register the same key at once.
		/// </summary>
		readonly Dictionary<int,ICemPopupMsg> popupMessages;
		readonly Cyritro.Views.ViewManager viewManager;

		CemPopupManager()
		{
			popupMessages = new Dictionary<int, ICemPopupMsg>();
			viewManager	= ServiceContainer.GetService<Cyritro.Views.ViewManager>();
			IPopupService popupService = ServiceContainer.GetService<IPopupService>();
			popupService.Add<CemPopupTask>(CemPopupTask.Show, OnShowPopup);
			popupService.Add<CemPopupTask>(CemPopupTask.CanClose, OnCanClosePopup);
		}

		void OnShowPopup(CemPopupTask task)
		{
			if (!popupMessages.ContainsKey(task.Key))
			{
				Context context = viewManager.MainActivity.ApplicationContext;
				var intent = new Intent(context, typeof(CemPopupActivity))
						.PutExtra(CemPopupTask.CEM_INTENT_ID, task.Key)
						.PutExtra(CemPopupTask.CEM_INTENT_MSG, task.Message)
						.AddFlags(ActivityFlags.NewTask);
				context.StartActivity(intent);
			}
			else
			{
				popupMessages[task.Key].ResetOkToClose();
			}
		}

		void OnCanClosePopup(CemPopupTask task)
		{
			if (popupMessages.ContainsKey(task.Key))
			{
				popupMessages[task.Key].SetOkToClose();
			}
		}

		public void AddPopup(ICemPopupMsg popup)
		{
			popupMessages.Add(popup.Key, popup);
		}

		public void RemovePopup(ICemPopupMsg popup)
		{
			if (popupMessages.ContainsKey(popup.Key))
				popupMessages.Remove(popup.Key);
		}
	}
}
