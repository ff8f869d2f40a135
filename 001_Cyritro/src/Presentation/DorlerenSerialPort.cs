/*
 * Drives the Dorleren serial port named in the constructor as a line-oriented channel.
 * Availability events from the comm library schedule an open; an open configures the port and
 * starts a background reader, and the reader delivers each newline-terminated chunk to the
 * IDataAcceptor. Open and closed state is set only by the library's status callbacks, not by this
 * class's own calls, so Open sleeps briefly before checking IsOpened. Availability is also
 * mirrored into the shared state "dorleren.port.availability". Outgoing data is written and
 * flushed synchronously on the caller's thread.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Text;
using System.Threading;
using Android.Content;
using Android.OS;
using Com.Dorleren.Android.Comm;
using Cyritro.Presentation;
using PortAvailability = Evteza.BoolState;
using Evteza;
using Evteza.Text;
using Thread = System.Threading.Thread;
using SerialPort = Com.Dorleren.Android.Comm.SerialPort;
using Evteza.Diagnostics;

namespace Cyritro.Presentation
{
    /// <summary>
    /// Wraps the Dorleren serial port: it reopens when the port becomes available, reads
    /// newline-framed lines on a background thread and writes raw bytes.
    /// </summary>
    public class DorlerenSerialPort : Java.Lang.Object, 
                ISerialPort, ISerialPortStatusListener, ISerialPortReleaseCallback
    {
        private const bool Debug = false;
        /// <summary>
        /// Lines longer than BufferSize bytes are delivered in BufferSize-byte chunks.
        /// </summary>
        private const int BufferSize = 4096;
        private const int DelayTimeout = 3000;
        /// <summary>
        /// Byte value of '\n', which ends a line.
        /// </summary>
        private const int NewLine = 10;

        private Thread readingThread;
        private bool isOpened;
        private bool portAvailable;
        private string portName = "ComPort";
        /// <summary>
        /// Count of bytes collected for the current line; it is written only by Add and
        /// ReadInputStream and reset after each delivery.
        /// </summary>
        private int index = 0;
        private SerialPort.BaudRate baudRate = SerialPort.BaudRate.BaudRate57600;
        private readonly SerialPort serialPort;
        private readonly IDataAcceptor<object> acceptor;
        private readonly byte[] buffer;
        private readonly PortAvailability portAvailability;
        /// <summary>
        /// Cleared by Close and when IsOpened turns false; the reader loop checks it before each
        /// byte.
        /// </summary>
        private bool isRunning = true;
        /// <summary>
        /// Set while Open runs, so a second Open arriving meanwhile returns at once.
        /// </summary>
        private bool opening;

        public DorlerenSerialPort(IDataAcceptor<object> acceptor)
        {
            this.acceptor = acceptor;
            buffer = new byte[BufferSize + 1];
            var context = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
            Name = "tty0_raw";
            // Name is assigned first because it selects which library port is fetched.
            serialPort = SerialPort.GetSerialPort(context, Name);
            // This listener drives everything else: Open is only attempted after the library
            // reports the port available.
            serialPort.AddStatusListener(this);
            portAvailability = StateService.This.Find<PortAvailability>("dorleren.port.availability");
        }

        private void OnPortAvailabilityChanged(bool state)
        {
            // Open runs from a scheduled task rather than inside this callback; losing
            // availability only updates the shared state.
            if(state)
                ServiceContainer.GetService<IScheduleTaskService>().AddTask(1, t => Open());
            portAvailability.Value = state;
        }

        private bool SetConfig()
        {
            var isConfigSet = false;
            try
            {                
                // Fixed framing of 8 data bits, no parity and 1 stop bit at the current BaudRate;
                // a failure is logged and reported as false.
                serialPort.SetConfiguration(baudRate, SerialPort.DataBits.DataBits8, SerialPort.Parity.ParityNone, SerialPort.StopBits.StopBits1);
                isConfigSet = true;
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
                isConfigSet = false;
            }

            return isConfigSet;
        }

        public void Open()
        {
            // Does nothing until the library has reported the port available.
            if (!portAvailable) return;
            if (opening) return;
            opening = true;
            try
            {
                try
                {
                    // An already open port is closed and given a short pause before reopening,
                    // which also ends the old reader loop.
                    if (IsOpened)
                    {
                        Close();
                        Thread.Sleep(20);
                    }
                    try
                    {
                        // This object is passed as the release callback, so a request to release
                        // the port reaches SerialPortReleaseRequested.
                        serialPort.Open(Android.App.Application.Context.ToString(), DelayTimeout, this, 1);
                    }
                    catch (PortInUseException)
                    {
                        Logger.Warn(this, "Port in use exception");
                    }
                    catch (PortNotAvailableException)
                    {
                        //serial port is not available, will keep opening the port until it is available again
                        PortAvailable = false;
                    }
                    catch (Exception e)
                    {
                        Logger.Error(this, "Can't open serial port - " + e.Message + " " + portAvailable, Thread.CurrentThread.ManagedThreadId);
                    }

                    // IsOpened is set by the SerialPortOpened callback, not by Open itself. The
                    // 150 ms pause gives that callback time to arrive before deciding whether to
                    // configure the port and start reading.
                    Thread.Sleep(150);
                    if (IsOpened)
                    {
                        SetConfig();
                        Start();
                    }
                }
                catch
                {
                }
            }
            finally
            {
                // Reset in finally so an exception cannot leave Open permanently blocked.
                opening = false;
            }
        }

        public void Close()
        {
            try
            {
                if (IsOpened)
                {
                    Logger.Debug(this, "Closing port", Thread.CurrentThread.ManagedThreadId);
                    // The flag is cleared before closing so the reader loop ends rather than
                    // continuing after its read fails. IsOpened itself only changes when
                    // SerialPortClosed arrives.
                    isRunning = false;
                    serialPort.Close();
                }
            }
            catch (Exception e)
            {
                Logger.Warn(this, "Closing port failed", e.Message, e.InnerException?.Message);
            }
        }

        /// <summary>
        /// True when the line buffer holds BufferSize bytes; ReadInputStream then delivers it even
        /// without a newline.
        /// </summary>
        public bool IsFull => index == BufferSize;

        private void Add(int c)
        {
            // Bytes beyond BufferSize are dropped, but the reader delivers and resets as soon as
            // the limit is reached.
            if (index < BufferSize)
                buffer[index++] = (byte) c;
        }

        private void ReadInputStream()
        {
            isRunning = true;
            while (isRunning)
            {
                try
                {
                    // ReadByte blocks until a byte arrives; each byte, the newline included, is
                    // appended before the end-of-line check.
                    var c = serialPort.InputStream.ReadByte();
                    Add(c);                    
                    if (c == NewLine || IsFull)
                    {
                        // index is reset before Receive, and the same array collects the next
                        // line, so the acceptor must use or copy the data during the call. For
                        // example, bytes 'O', 'K', '\n' arrive as one call with length 3.
                        var length = index;
                        index = 0;
                        try
                        {
                            acceptor.Receive(this, buffer, length);
                        }
                        catch (Exception exception)
                        {
                            Logger.Error(this, exception);
                        }
                    }
                }
                catch (Exception e)
                {
                    // A closed port surfaces as an exception with this message and ends the
                    // thread; any other read error is logged at debug level and reading continues.
                    if(e.Message.Contains("Serial Port is not open"))
                    {
                        //port was closed - break, not error
                        break;
                    }
                    else
                        Logger.Debug(this, e);
                }
            }
            // Cleared on exit so a later Start sees no running reader and creates a new thread.
            isRunning = false;
            Logger.Info(this, "Read thread stopped", Thread.CurrentThread.ManagedThreadId);
        }

        public void Send(string message)
        {
            if (string.IsNullOrEmpty(message))
                return;
            // Text is sent as UTF-8; the result of the byte overload is not passed back to the
            // caller.
            var buffer = Encoding.UTF8.GetBytes(message);
            Send(buffer, buffer.Length);
        }

        public bool Send(byte[] data, int count)
        {
            // Returns false without writing when the port is not open, and also when the write or
            // flush throws.
            if (!IsOpened)
                return false;
            try
            {
                serialPort.OutputStream.Write(data, 0, count);
                // Flushing after every write pushes each message out immediately.
                serialPort.OutputStream.Flush();
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
            return false;
        }

        private void Start()
        {
            // A reader that is still alive and running is kept, so repeated Open calls do not
            // start a second thread.
            if (readingThread != null && readingThread.IsAlive && isRunning)
                return;

            if (!IsOpened)
                return;

            try
            {
                readingThread = new Thread(ReadInputStream);
                readingThread.Start();
                readingThread.Name = Name;
            }
            catch (Exception e)
            {
                Logger.Debug(this, e);
            }            
        }

        public override string ToString()
        {
            return portName;
        }

        public bool IsOpened
        {
            get { return isOpened; }
            private set
            {
                // Only real changes are applied and logged; a change to false also stops the
                // reader loop at its next pass.
                if (isOpened == value)
                    return;
                isOpened = value;
                if (!isOpened)
                    isRunning = false;
                Logger.Info(this, $"{Name} was {(value ? "opened" : "closed")}", Thread.CurrentThread.ManagedThreadId);
            }
        }

        public bool PortAvailable
        {
            get { return portAvailable; }
            private set
            {
                // Repeated events with the same value are ignored, so a duplicate "available" does
                // not schedule a second Open.
                if (portAvailable == value)
                    return;
                portAvailable = value;
                Logger.Info(this, $"{Name} was {((value ? "" : "not") + " available")}", Thread.CurrentThread.ManagedThreadId);
                OnPortAvailabilityChanged(portAvailable);
            }
        }

        #region IFT3000SerialPort

        /// <summary>
        /// The name selects the port in the constructor and labels the reader thread and log lines;
        /// changing it later does not switch the port object.
        /// </summary>
        public string Name
        {
            get { return portName; }
            set { portName = value; }
        }

        public SerialPort.BaudRate BaudRate
        {
            get { return baudRate; }
            // A new rate is only stored; it takes effect when SetConfig runs during the next
            // successful Open.
            set
            {
                if (baudRate == value)
                    return;
                baudRate = value;
            }
        }

        #endregion

        #region ISerialPortReleaseCallback

        /// <summary>
        /// Closing here leads to the SerialPortClosed callback, which is what clears IsOpened.
        /// </summary>
        public void SerialPortReleaseRequested(SerialPort port, string p1)
        {
            Logger.Debug(this, "SerialPortReleaseRequested()", "port", port, p1, "IsOpened", IsOpened, Thread.CurrentThread.ManagedThreadId);
            Close();
        }

        #endregion

        #region ISerialPortStatusListener

        public void SerialPortAvailable(Com.Dorleren.Android.Comm.SerialPort p0)
        {
            // Starts the open cycle through the PortAvailable setter.
            PortAvailable = true;
        }

        public void SerialPortClosed(Com.Dorleren.Android.Comm.SerialPort p0, string p1)
        {
            // IsOpened follows only this callback and SerialPortOpened; Open and Close never set
            // it directly.
            IsOpened = false;
        }

        public void SerialPortNotAvailable(Com.Dorleren.Android.Comm.SerialPort p0)
        {
            PortAvailable = false;
        }

        public void SerialPortOpened(Com.Dorleren.Android.Comm.SerialPort p0, string p1)
        {
            IsOpened = true;
        }

        #endregion
    }
}
