/*
 * Base class for the training-video plugin. The constructor gets its menu button from the
 * subclass. Build creates and registers the video service and sets the button's visibility from
 * it. Start subscribes to setting changes that refresh that visibility. ScanVideoFiles lists the
 * video files on a background task, at most once per minute, and passes each file to the subclass.
 */
using System;
using System.Threading.Tasks;
using Cyritro.TVP;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Presentation.TVP {

	public abstract class TvpBasePlugin : CyritroPlugin {

		protected TvpService tvpService;

		protected abstract IFileSystemHelper fileSystemHelper { get; }

		protected MenuItem tvpButton;

		protected int lastFileScanCount;

		protected abstract MenuItem CreateTrainingVideosButton ();

		/// <summary>
		/// CreateTrainingVideosButton runs inside this base constructor, before the derived
		/// constructor body.
		/// </summary>
		public TvpBasePlugin () : base ("TVP")
		{
			tvpButton = CreateTrainingVideosButton ();
			tvpButton.Click = OnClick;
		}

		public bool Enabled { get { return tvpButton.Visible; } }

		public override void Start ()
		{
			PopupService.Add<bool> ("tvp.setting.changed", configurationChanged);
		}

		/// <summary>
		/// Reads tvpService, which Build creates, so setting events must not arrive before Build.
		/// </summary>
		protected virtual void configurationChanged (bool modified)
		{
			tvpButton.Visible = tvpService.Enabled;
		}

		public override void Build ()
		{
			base.Build ();
			tvpService = new TvpService2 (PopupService, fileSystemHelper);
			ServiceContainer.AddService<ITvpService> (tvpService);
			tvpButton.Visible = tvpService.Enabled;
		}

		void OnClick (int key, object context)
		{
			if (key == 30) {
				ShowVideoListPlayer ();
			}
		}

		public abstract void ShowVideoListPlayer ();

		protected DateTime lastFileScanUTC = DateTime.MinValue;

		protected void ScanVideoFiles ()
		{
			try {
				// lastFileScanUTC starts at DateTime.MinValue, so the first call always scans.
				// After that, a scan at 10:00:00 blocks every call up to and including 10:01:00.
				if (tvpService.EnabledOption != TvpEnableOption.Disabled && tvpService.Enabled
					&& lastFileScanUTC.AddMinutes (1) < Clock.UtcNow) {
					lastFileScanUTC = Clock.UtcNow;
					new Task (() => {
						var videoFiles = tvpService.GetVideoFiles ();
						// Files are reprocessed only when the count changes. A scan that finds a
						// different set of files of the same size processes nothing.
						if (videoFiles.Length != lastFileScanCount) {
							lastFileScanCount = videoFiles.Length;
							foreach (var item in videoFiles) {
								ProcessScannedVideoFile (item);
							}
						}
					}).Start ();
				}
			} catch (Exception ex) {
				Logger.Error (this, ex);
			}
		}

		protected abstract void ProcessScannedVideoFile (string filePath);
	}
}
