/*
 * Runs xUnit tests against Android widgets, a timer, a service binding, folder copying and a
 * view-tree walk, with the test thread doing the main looper's work. The constructor readies the
 * looper and application before each test. Tests whose work is posted call RunLooper to drain
 * pending messages for a fixed time before asserting. The "Android" collection keeps these tests
 * from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Misc;
using Cyritro.Services;
using Cyritro.Views;
using Xunit;

namespace Cyritro.Tests.Droid
{
	/// <summary>
	/// Part 013 on the Android stand-in: the test thread prepares and drives the main looper.
	/// </summary>
	[Collection("Android")]
	public class DroidPartTests
	{
		public DroidPartTests()
		{
			// The test thread drives the main looper; the test runner keeps its own synchronization context.
			var runner = System.Threading.SynchronizationContext.Current;
			Looper.PrepareMainLooper();
			System.Threading.SynchronizationContext.SetSynchronizationContext(runner);
			// The constructor runs for every test, so the application is created once and later
			// tests reuse it.
			if (ActivityThread.Application == null)
				ActivityThread.CreateApplication();
		}

		static void RunLooper(int ms)
		{
			// The do-while drains pending work at least once even when ms is zero, and the 5 ms
			// sleep lets delayed messages come due; RunLooper(20) makes about four passes.
			var end = DateTime.UtcNow.AddMilliseconds(ms);
			do
			{
				Looper.RunPending();
				System.Threading.Thread.Sleep(5);
			} while (DateTime.UtcNow < end);
		}

		[Fact]
		public void CannedMessage_KeepsEditsInsideTheSpan()
		{
			var box = new EditText(Application.Context);
			box.Text = "Arrive at ____ today";
			// Index 10 is the first underscore in "Arrive at ____ today", so the range covers
			// exactly the four blanks.
			box.AddTextChangedListener(new RangeTextWatcher(box, new Range { Start = 10, End = 14 }));

			box.SetSelection(10);
			box.Type("12");
			// The typed characters replace blanks instead of being inserted, so the text keeps its
			// length.
			Assert.Equal("Arrive at 12__ today", box.Text);

			box.SetSelection(2);
			// The caret at 2 is outside the range, so the keystroke is dropped and the text is
			// unchanged.
			box.Type("x");
			Assert.Equal("Arrive at 12__ today", box.Text);
		}

		[Fact]
		public void Timer_RepeatsOnTheLooperUntilStopped()
		{
			int runs = 0;
			using (var timer = new UITimer(1, () => runs++) { Mills = 20 })
			{
				timer.Start = true;
				RunLooper(200);
				timer.Start = false;
				int seen = runs;
				RunLooper(60);
				// With Mills at 20, a 200 ms pump fits roughly ten runs; the lower bound of 2
				// allows for scheduling slack.
				Assert.InRange(seen, 2, 10);
				// The extra 60 ms pump shows that no run happens after Start is set to false.
				Assert.Equal(seen, runs);
			}
		}

		[Fact]
		public void WrappedGroup_StartsANewColumnOrRowBesideTheWholePreviousOne()
		{
			foreach (var orientation in new[] { Orientation.Vertical, Orientation.Horizontal })
			{
				var group = new WrappedRadioGroup(Application.Context) { Orientation = orientation };
				var narrow = new View(Application.Context);
				var wide = new View(Application.Context);
				bool vertical = orientation == Orientation.Vertical;
				// In the vertical case the views are 40x60 and 100x60 within a height of 100, and
				// 60+60 overflows it.
				group.AddView(narrow, vertical ? 40 : 60, vertical ? 60 : 40);
				group.AddView(wide, vertical ? 100 : 60, vertical ? 60 : 100);

				var limit = View.MeasureSpec.MakeMeasureSpec(100, MeasureSpecMode.Exactly);
				var free = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
				group.Measure(vertical ? free : limit, vertical ? limit : free);
				group.Layout(0, 0, group.MeasuredWidth, group.MeasuredHeight);

				// The wide view starts beside the whole first column at 40, so the total is
				// 40+100=140; the horizontal case mirrors this.
				Assert.Equal(40, vertical ? wide.Left : wide.Top);
				Assert.Equal(140, vertical ? group.MeasuredWidth : group.MeasuredHeight);
			}
		}

		class EchoService : Android.App.Service
		{
			/// <summary>
			/// Returning the service inside the binder is what lets the connection expose it
			/// through Binder.Service.
			/// </summary>
			public override IBinder OnBind(Intent intent) => new ServiceBinder<EchoService>(this);
		}

		[Fact]
		public void Connection_BindsTheServiceAndTellsItsBinder()
		{
			var connection = new ServiceConnection<EchoService>();
			ServiceConnection<EchoService> told = null;
			connection.ServiceConnected = c => told = c;

			connection.BindService();
			// Pumping the looper gives the bind time to deliver its connected callback before the
			// asserts.
			RunLooper(20);

			Assert.Same(connection, told);
			Assert.True(connection.Binder.IsBound);
			Assert.IsType<EchoService>(connection.Binder.Service);
		}

		[Fact]
		public void CopyFolder_CopiesFilesAndSubfolders()
		{
			var root = Path.Combine(Path.GetTempPath(), "cyritro-droid-" + Guid.NewGuid().ToString("N"));
			var source = Path.Combine(root, "a");
			Directory.CreateDirectory(Path.Combine(source, "sub"));
			File.WriteAllText(Path.Combine(source, "one.txt"), "1");
			File.WriteAllText(Path.Combine(source, "sub", "two.txt"), "2");
			try
			{
				Assert.True(FileHelper.This.CopyFolder(source, Path.Combine(root, "b")));
				Assert.Equal("2", File.ReadAllText(Path.Combine(root, "b", "sub", "two.txt")));
				// A missing source folder makes CopyFolder return false.
				Assert.False(FileHelper.This.CopyFolder(Path.Combine(root, "none"), Path.Combine(root, "c")));
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}

		[Fact]
		public void Skin_ReachesEveryNestedViewOfTheType()
		{
			var context = Application.Context;
			var inner = new LinearLayout(context);
			var deep = new TextView(context);
			inner.AddView(deep);
			var outer = new LinearLayout(context);
			var top = new Button(context);
			outer.AddView(inner);
			outer.AddView(top);

			var skinned = new List<TextView>();
			outer.SetSkin<TextView>(v => skinned.Add(v));

			// The expected order shows a depth-first walk in child order. Button is matched
			// because it derives from TextView.
			Assert.Equal(new TextView[] { deep, top }, skinned);
		}
	}
}
