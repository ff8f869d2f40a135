/*
 * Base class for the app's plugins. The constructor passes the name on to Evteza.Plugin and takes
 * the device info, the "main.menu" menu and the popup service from ServiceContainer, so all three
 * must be registered before any plugin is constructed.
 */
using Cyritro.Views;
using Evteza;
using Evteza.Text;

namespace Cyritro.Presentation
{
	public abstract class CyritroPlugin : Evteza.Plugin
	{
		protected BaseMenu mainMenu;
    protected DeviceInfo deviceInfo;
		public readonly IPopupService PopupService;

		public CyritroPlugin(string pluginName)
			: base(pluginName)
		{
			deviceInfo = ServiceContainer.GetService<DeviceInfo>();
			mainMenu = ServiceContainer.GetService<BaseMenu>("main.menu");
			PopupService = ServiceContainer.GetService<IPopupService>();
		}
	}
}
