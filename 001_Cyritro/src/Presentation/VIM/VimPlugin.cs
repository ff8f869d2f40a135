/*
 * Plugs this layer's event action and feature alert into the base plugin; the alert is created
 * during Build from vimService.
 */
using Android.Content;

using Cyritro;
using Cyritro.Defines;
using Cyritro.VIM;

namespace Cyritro.Presentation.VIM
{
    class VimPlugin : VimBasePlugin
    {
        public VimPlugin() : base()
        {
            vimEvent = new VimEventAction();
        }

        public override void Build()
        {
            base.Build();
            vimFeatureAlert = new VimFeatureAlert(vimService);
        }
    }
}
