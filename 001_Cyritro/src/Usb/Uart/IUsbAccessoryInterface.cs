/*
 * Contract for a disposable USB accessory channel: it reads and writes byte buffers, sets serial
 * line parameters, and reports changes through a settable callback that receives
 * UsbAccessoryChannelState values.
 */
using System;
using Android.Content;
using Android.Hardware.Usb;
using Android.OS;
using static Android.Provider.Settings;

namespace Cyritro.Usb.Uart
{
    public interface IUsbAccessoryInterface : IDisposable
    {
        bool Alive { get; }
        bool IsEmbeddedUart { get; }
        Action<UsbAccessoryChannelState> StatusChanged { get; set; }
        void Write(byte[] packet,int totalSize = -1);
        void DestroyAccessory(bool bConfiged = true);
        int ResumeAccessory();
        void SetConfig(int baudRate, byte dataBit, byte stopBit, byte parity, byte flowControl);
        int Read(byte[] buffer);
    }

    /// <summary>
    /// These are the values passed to the StatusChanged callback.
    /// </summary>
    public enum UsbAccessoryChannelState { None, Resume, Opened, Closed, Destory }
}
