/*
 * While over speed is reported, a hook on the view manager sends requests for certain views to a
 * menu view and shows a message from the subclass. When over speed is cancelled, the hook is
 * cleared.
 */
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Views;

namespace Cyritro.Presentation.VIM
{
  public abstract class VimBaseEventAction
  {
    protected abstract void ShowMessage();
		bool overSpeed;
    protected VimBaseEventAction()
    {
      overSpeed = false;
    }

    public virtual void UpdateOverSpeed(bool state)
    {
      overSpeed = state;

      Logger.Debug(this, "EventAction: " + (this.overSpeed ? "Over speed" : "Over speed canceled"));

      var vm = ServiceContainer.GetService<IViewManager>();
      if(state)
      {
        vm.PreShowViewAction = TrySwitchingToMenu;
				return;
      }
      vm.PreShowViewAction = null;
    }

    public int TrySwitchingToMenu(int tryViewId)
    {
      var viewId = RevertToMenu(tryViewId);
      if (viewId > -1)
      {
        ShowMessage();
        return viewId;
      }
      return tryViewId;
		}

    protected int RevertToMenu(int tryViewId)
    {
      if (!this.overSpeed)
      {
        return -1;
      }

	    // Views 2 to 8 and 100 fall back to view 0, and views 31 to 34 fall back to view 30. For
	    // example, 32 becomes 30 and the message shows, while 9 gives -1, so TrySwitchingToMenu
	    // keeps 9 and shows nothing.
	    switch (tryViewId)
	    {
		    case 2:
		    case 3:
		    case 4:
		    case 5:
		    case 6:
		    case 7:
		    case 8:
		    case 100:
				return 0;
			 
		    case 31:
		    case 32:
		    case 33:
		    case 34:
				return 30;
      }

      return -1;
    }
  }
}
