/*
 * Extends LoginService to mirror the driver login type into diagnostic integer states. The first
 * check uses the diag.config key and writes -1 if triggered by reading Enabled, or the login type
 * if triggered by a parse. Every later parse writes the type to the diag.setup key, and later
 * reads of Enabled write nothing.
 */
using Evteza.Text.Smdp;
using Evteza;

namespace Cyritro.Service.Driver
{
	public class LoginService2 : LoginService
	{
        private bool initialized = false;

        public LoginService2 (DriverService drvService) : base (drvService)
        {
        }

        public override void ParseMessage (string msgType, SmdpMessage smdp)
        {
            base.ParseMessage (msgType, smdp);
            CheckFeatureEnabled (true);
        }

        public override bool Enabled
        {
            get
            {
                CheckFeatureEnabled ();
                return base.Enabled;
            }
        }

        private void CheckFeatureEnabled (bool parsing = false)
        {
            if (parsing == false && this.initialized == true)
            {
                return;
            }

            string key = this.initialized ? "diag.setup.msg.eld.drv.id" : "diag.config.state.eld.drv.id";
            // For example, a first Enabled read writes -1 to diag.config.state.eld.drv.id, and a
            // later parse of type 1 writes 1 to diag.setup.msg.eld.drv.id. The state must exist,
            // since Value is set on the Find result.
            StateService.This.Find<IntState>(key).Value = parsing ? this.DriverLoginType : -1;

            this.initialized = true;
        }
	}
}
