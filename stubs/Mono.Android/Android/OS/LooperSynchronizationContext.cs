// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// As in Xamarin.Android, the UI thread's synchronization context posts to the main looper, so an
// await on the UI thread continues there.
using System.Threading;

namespace Android.OS
{
	internal sealed class LooperSynchronizationContext : SynchronizationContext
	{
		readonly Handler handler;

		public LooperSynchronizationContext (Looper looper)
		{
			handler = new Handler (looper);
		}

		public override SynchronizationContext CreateCopy () => this;

		public override void Post (SendOrPostCallback d, object state) => handler.Post (() => d (state));

		public override void Send (SendOrPostCallback d, object state)
		{
			if (handler.Looper.IsCurrentThread) {
				d (state);
				return;
			}
			using (var done = new ManualResetEventSlim ()) {
				handler.Post (() => {
					try {
						d (state);
					} finally {
						done.Set ();
					}
				});
				done.Wait ();
			}
		}
	}
}
