/*
 * Asks the driver to confirm an automatic logoff with a two-button dialog built from string
 * resources. A yes answer returns to the home view and sends an auto-logoff message through the
 * fragment's driver service. The open dialog is kept in notifyWindow so Close can dismiss it
 * early; the answer callback clears that field, so Close after an answer does nothing.
 */
namespace Cyritro.Presentation.Driver {
  using Evteza;

  using Cyritro.Views;
  using Cyritro.Service.Driver;

  public class AutoLogoffDialog {
    private readonly DriverFragment fragment;
    private CommonDialog notifyWindow;

    public AutoLogoffDialog(DriverFragment fragment) {
      this.fragment = fragment;
    }

    public void Confirm() {
      // Set before the dialog is built, so it holds whichever button the driver later presses.
      fragment.DriverService.StatusIsSelected = true;

      var c = Android.App.Application.Context;
      string yes = Android.App.Application.Context.GetString(Resource.String.pop_yes);
      string no = Android.App.Application.Context.GetString(Resource.String.pop_no);
      // Buttons are listed as no, then yes; the answer is matched by its text, not by position.
      var response = new System.Collections.Generic.List<string>{ no, yes };
      string title = Android.App.Application.Context.GetString(Resource.String.pop_logoff_title);
      string content = Android.App.Application.Context.GetString(Resource.String.pop_logoff_content);

      notifyWindow = new CommonDialog(title, response).AddContent(content, 0.54f).SetTextSize(16); 
      notifyWindow.ShowDialog(r => {
        notifyWindow = null;
        // The pressed button's text is compared with the localized yes string; any other result,
        // including an empty one, does nothing.
        if (yes.Equals(r.ButtonResult)) {
          ServiceContainer.GetService<IViewManager>().ShowHome();
          fragment.DriverService.SendLogoffMessage(LogonType.AutoLogoff);
        }
      });
    }

    public void Close() {
      if (notifyWindow != null) {
        notifyWindow.CloseDialog(string.Empty);
        // Clearing the field makes a second Close call a no-op.
        notifyWindow = null;
      }
    }
  }
}
