/*
 * Turns posted-speed events from the base service into on-screen alerts. Going over the limit
 * shows a speedometer alert with the limit in two units, and returning to normal replaces it with
 * an empty alert. When the configuration changes and the settings view is in front, its
 * posted-speed preference is rebuilt.
 */
using Android.App;
using Android.Preferences;
using Cyritro.Presentation.Common;
using Cyritro.Service.PostSpeed;
using Cyritro.Views;
using Evteza;
using Cyritro.Service;

namespace Cyritro.Presentation.PostSpeed
{
    class PostSpeedService : PostSpeedBaseService
    {
        public PostSpeedService()
        {

        }

        protected override void ShowOverSpeedWarning(PostSpeedOverPlace speedInfo)
        {
            var service = Singleton<IPostSpeedAlert>.This;
            // When Visible is off, the warning is skipped, but the return to normal still sends
            // its empty alert.
            if (!service.Visible)
                return;

            // The limit appears twice, once multiplied by 0.621371 to turn kilometres per hour
            // into miles per hour, so 100 becomes about 62.1.
            Application.Context.StartAlert(Resource.Drawable.speedometer_red,
                    string.Format(Application.Context.GetString(Resource.String.sl_posted_speed),
                                    speedInfo.PostSpeed * 0.621371f, speedInfo.PostSpeed),
                    2);
        }

        protected override void BackToNormalSpeed(PostSpeedOverPlace p)
        {
            Application.Context.StartAlert(0, "", 0);
        }

        protected override void UpdatePostSpeedConfiguration(bool enabled)
        {
            // The base update runs first, so any state it changes is in place before the
            // preference is rebuilt.
            base.UpdatePostSpeedConfiguration(enabled);
            var service = ServiceContainer.GetService<ViewManager>();
            if (service.ViewId != ViewIds.SETTING)
            {
                return;
            }
            var pFragment = service.FrontView as PreferenceFragment;
            if (pFragment == null)
                return;
            pFragment.BuildPostedSpeedPreference();
        }
    }
}
