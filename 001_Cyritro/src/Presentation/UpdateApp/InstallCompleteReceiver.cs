/*
 * Handles the broadcast that reports a finished package install. On the UI thread it shows a long
 * toast, and if no CyritroEngine could be obtained from the service container it opens the home
 * screen instead.
 */
using Android.Content;
using Android.Widget;
using Cyritro.RunTime;
using Evteza;
using System;
using Android.App;
using Android.Views;
using Android.Support.V4.App;

namespace Cyritro.Presentation.UpdateApp
{
    [BroadcastReceiver(Enabled = true, Exported = true)]
    [IntentFilter(new string[] { "com.weldalix.hobbes.fleetapp.update.complete" })]
    public class InstallCompleteReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            CyritroEngine engine = null;
            // If the service lookup throws, the exception is swallowed and engine stays null,
            // which selects the home-screen branch below.
            try
            {
                engine = ServiceContainer.GetService<CyritroEngine>();
            }
            catch (Exception)
            {

            }
            UIThreadRunnable.RunOnUiThread(() =>
            {
                try
                {
                    var message = "Package Install Complete ";
                    Toast.MakeText(context, message, ToastLength.Long).Show();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("InstallCompleteReceiver|Error showing Toast:{0}", ex.Message);
                }

                if (engine == null)
                {
                    var homeIntent = new Intent(Intent.ActionMain);
                    homeIntent.AddCategory(Intent.CategoryHome);
                    // NewTask is required because a broadcast receiver's context is not an
                    // activity.
                    homeIntent.SetFlags(ActivityFlags.NewTask);
                    context.StartActivity(homeIntent);
                }
            });
        }
    }
}
