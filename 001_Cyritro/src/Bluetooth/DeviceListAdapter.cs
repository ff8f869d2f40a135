/*
 * A list adapter behind the setting view's device list, holding the BluetoothDevice entries that
 * scans and bonded-device seeding add through AddDevice. AddDevice drops duplicates by address and
 * devices without a name, scrolls the fragment's list to the new last row, and refreshes the view.
 * GetView reuses rows through a ViewHolder stored in the row tag and colours the address of LE
 * devices differently on Android 4.3 and later.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Bluetooth;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cyritro.Theme;
using Evteza;

using Evteza.Diagnostics;
using System;
using Android.OS;

namespace Cyritro.Bluetooth
{
	class DeviceListAdapter : BaseAdapter, 
	IBluetoothDeviceListAdapter<BluetoothDevice>
	{
		private readonly List<BluetoothDevice> devices;

		private readonly LayoutInflater inflator;
		private readonly Context context;

		private readonly BluetoothSettingView fragment;

		/// <summary>
		/// A given list is stored directly, so the caller and the adapter share the same instance.
		/// </summary>
		public DeviceListAdapter (BluetoothSettingView fragment, List<BluetoothDevice> pariedDevices = null)
		{
			this.fragment = fragment;
			context = fragment.Activity;
			if (pariedDevices != null)
				devices = pariedDevices;
			else
				devices = new List<BluetoothDevice> ();
	
			inflator = LayoutInflater.From (context);
		}

		public void AddDevice (BluetoothDevice device)
		{
			var cnt = (from d in devices where d.Address.Equals (device.Address) select d).Count ();
			// Example: a second scan hit with the same address, or a device whose Name is empty,
			// leaves the list unchanged.
			if (cnt > 0 || string.IsNullOrEmpty (device.Name)) {
				return;
			}

			devices.Add (device);

			// scroll to bottom
			if (Count > 0)
				fragment.ScrollToBottom (Count - 1);
			
			NotifyDataSetChanged ();
		}

		public BluetoothDevice GetDevice (int position)
		{
			return devices [position];
		}

		public void Clear ()
		{
			// Does not notify; callers call NotifyDataSetChanged themselves, as ScanDevice does.
			devices.Clear ();
		}

		public override int Count {
			get { return devices.Count; }
		}

		/// <summary>
		/// Returns the live list, so a caller that removes entries must then call
		/// NotifyDataSetChanged, as UpdatePairedDeviceList does.
		/// </summary>
		public List<BluetoothDevice> Devices {
			get {
				return devices;
			}
		}

		private class ViewHolder : Java.Lang.Object
		{
			public TextView DeviceName { get; set; }

			public TextView DeviceAddress { get; set; }
		}

		public override Java.Lang.Object GetItem (int position)
		{
			return devices [position];
		}

		/// <summary>
		/// Ids are positions, so they shift when entries are removed.
		/// </summary>
		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder viewHolder;

			if (convertView == null) {
				convertView = inflator.Inflate (Resource.Layout.bt_device_list_item, null);
				viewHolder = new ViewHolder ();
				viewHolder.DeviceAddress = convertView.FindViewById<TextView> (Resource.Id.text_device_address);
				viewHolder.DeviceName = convertView.FindViewById<TextView> (Resource.Id.text_device_name);
				convertView.Tag = viewHolder;
			} else {
				viewHolder = (ViewHolder)convertView.Tag;
			}

			// An out-of-range position returns the row unchanged, with whatever text it already
			// had.
			if (devices.Count == 0 || !(position < devices.Count)) {
				return convertView;
			}

			BluetoothDevice device = devices [position];
			var name = device.Name;

			if (string.IsNullOrEmpty (name))
				viewHolder.DeviceName.SetText (Resource.String.unknown_device);
			else
				viewHolder.DeviceName.Text = name;

			viewHolder.DeviceAddress.Text = device.Address;
	
			// Device.Type needs API 18, so older versions treat every device as Unknown and use
			// the normal text colour.
			var deviceType = Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2 ? device.Type : BluetoothDeviceType.Unknown;
			switch (deviceType) {
				// mark BLE devices
				case BluetoothDeviceType.Le:
					viewHolder.DeviceAddress.SetTextColor (ThemeUtils.This.ColorTable.PriorityMessageColor);
					break;
				default :
					viewHolder.DeviceAddress.SetTextColor (ThemeUtils.This.ColorTable.TextColor);
					break;
			}

			return convertView;
		}

		#region IBluetoothDeviceListAdapter impl

		public void UpdateScanState (BluetoothNotify notify, bool state)
		{
		}

		#endregion
	}
}
