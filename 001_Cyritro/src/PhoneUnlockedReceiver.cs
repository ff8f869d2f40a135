/*
 * Broadcast receiver that, on each broadcast, gets the keyguard manager from the given context and
 * checks whether the keyguard is secure.
 */
using Android.App;
using Android.Content;

namespace Cyritro
{
    public class PhoneUnlockedReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            KeyguardManager keyguardManager = (KeyguardManager) context.GetSystemService(Context.KeyguardService);
            if (keyguardManager.IsKeyguardSecure)
            {
            }
        }
    }
}
