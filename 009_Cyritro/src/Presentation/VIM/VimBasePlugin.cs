/*
 * Build creates the VimService and registers it. Start wires the "vim.ignition.on" popup to the
 * feature alert and "vim.speed.over" to the over-speed handler.
 */
using Cyritro.VIM;
using Evteza;

namespace Cyritro.Presentation.VIM
{
	public abstract class VimBasePlugin : CyritroPlugin
	{
		public VimService VimService 
		{ 
			get { return vimService; }
		}

    protected VimService vimService;
    protected VimBaseEventAction vimEvent;
    protected VimBaseFeatureAlert vimFeatureAlert;
		public VimBasePlugin() : base("VIM")
		{
		}

		public override void Start()
		{
			PopupService.Add<bool>("vim.ignition.on", (s) => vimFeatureAlert.ShowAlert());
			// vimEvent must already be set here because its method is bound now, while
			// vimFeatureAlert is only read when the popup fires.
			PopupService.Add<bool>("vim.speed.over", vimEvent.UpdateOverSpeed);
		}

		public override void Build()
		{
      vimService = new VimService(PopupService);
			ServiceContainer.AddService<VimService>(vimService);
		}

	}
}
