/*
 * Base for a feature alert that subclasses show, with an Enabled flag kept in AppSettings under
 * "ShowVimFeatureAlert".
 */
using Evteza;
using Cyritro.VIM;
using Evteza.Xml;

namespace Cyritro.Presentation.VIM
{
  public abstract class VimBaseFeatureAlert
  {
    protected VimService vimService; 
    private const string VimPopupAlertName = "VimFeatureAlert";
    private const string SettingsShowVimFeatureAlert = "ShowVimFeatureAlert"; 
    public abstract void ShowAlert();
    public VimBaseFeatureAlert(VimService vim)
		{
			vimService = vim;
		}
		
    public bool Enabled
    {
      get
      {
        // This starts as true, so the alert counts as enabled unless GetBool writes a stored
        // value.
        var query = true;
		    AppSettings.This.GetBool(SettingsShowVimFeatureAlert, ref query);
        return query;
      }
      set
      {
        // The value is written as "1" or "0" and saved only when it actually changes.
        if (value == Enabled) return;

		    AppSettings.This.SetValue(SettingsShowVimFeatureAlert, value?"1":"0");
		    AppSettings.This.Save();
      }
    }

  }
}
