/*
 * Listens for two post-speed popup events in its constructor. A warning event goes to one of two
 * abstract handlers, chosen by the payload's IsOverSpeed flag. An enabled event goes to a virtual
 * handler that controls the alert's visibility.
 */
using Cyritro.Service.PostSpeed;
using Evteza;

namespace Cyritro.Presentation.PostSpeed {

	public abstract class PostSpeedBaseService {

		public PostSpeedBaseService ()
		{
			var popupService = ServiceContainer.GetService<IPopupService> ();
			var monitor = PostSpeedMonitor.This;
			popupService.Add<PostSpeedOverPlace> ("post.speed.warning", p => {
				if (p.IsOverSpeed) {
					ShowOverSpeedWarning (p);
				} else {
					BackToNormalSpeed (p);
				}
			});
			popupService.Add<bool> ("post.speed.enabled", UpdatePostSpeedConfiguration);
		}

		protected abstract void BackToNormalSpeed (PostSpeedOverPlace p);

		protected abstract void ShowOverSpeedWarning (PostSpeedOverPlace speedInfo);

		/// <summary>
		/// Only true makes the alert visible; false leaves its current visibility unchanged.
		/// </summary>
		protected virtual void UpdatePostSpeedConfiguration (bool enabled)
		{
			var postSpeedAlert = Singleton<IPostSpeedAlert>.This;
			if (enabled) {
				postSpeedAlert.Visible = true;
			}
		}
	}
}
