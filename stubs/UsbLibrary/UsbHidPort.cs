/*
 * Stand-in for the third-party USB HID library (namespace UsbLibrary) that the program's USB
 * manager uses; only the members the manager calls. There is no USB here: the one device this
 * port finds is the panel stand-in (PanelStandIn), present when the setting PELRENOR_PANEL names
 * its data file. Reports sent to it are answered on a worker thread, as a HID read thread would,
 * one report interval (Interval ms) after they were sent.
 */
using System;
using System.Threading;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public readonly byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class UsbHidPort
    {
        public int VendorId { get; set; }

        public int ProductId { get; set; }

        public SpecifiedDevice SpecifiedDevice { get; private set; }

        public event EventHandler OnSpecifiedDeviceArrived;

        public event DataRecievedEventHandler OnDataRecieved;

        public void CheckDevicePresent()
        {
            PanelStandIn panel = PanelStandIn.Open();
            if (panel == null)
                return;
            SpecifiedDevice = new SpecifiedDevice(this, panel);
            OnSpecifiedDeviceArrived?.Invoke(this, EventArgs.Empty);
        }

        internal void Recieved(byte[] data)
        {
            OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(data));
        }
    }

    public class SpecifiedDevice
    {
        public const int Interval = 10;

        private readonly UsbHidPort port;
        private readonly PanelStandIn panel;

        internal SpecifiedDevice(UsbHidPort port, PanelStandIn panel)
        {
            this.port = port;
            this.panel = panel;
        }

        public void SendData(byte[] data)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(Interval);
                byte[] answer = panel.Answer(data);
                if (answer != null)
                    port.Recieved(answer);
            });
        }
    }
}
