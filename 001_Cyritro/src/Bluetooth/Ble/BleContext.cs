/*
 * Connection context for BleService, built with the Services_Ble instance and the "Ble" name;
 * Start runs the base start only when the phone reports the Bluetooth LE system feature.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

using Cyritro.Service;

namespace Cyritro.Bluetooth.Ble
{
	public class BleContext : BluetoothConnectionContext<BleService> {
		public const string ServiceConst = "Ble"; 

		internal BleContext() : base (UsbInstanceEnum.Services_Ble, ServiceConst)
		{
		}

		public override void Start ()
		{
			var supportBle = Application.Context.PackageManager.HasSystemFeature(Android.Content.PM.PackageManager.FeatureBluetoothLe);
			if (!supportBle)
				return;
			base.Start ();
		}
	}
}
