/*
 * The program's USB layer: a queue of packets sent to the panel one at a time through the HID
 * port. A packet stays at the head of the queue until its reply comes; with no reply within the
 * resend timeout it is sent again. Each reply is handed to ReceivePacket with the packet it
 * answers, on the sending thread. SendStop holds the queue while a batch is being queued and
 * SendStart lets it go on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UsbLibrary;

namespace UsbHidSYRETIA
{
    public class UsbManager
    {
        public const int VendorId = 0x0483;
        public const int ProductId = 0x5750;

        public delegate void ReceivePacketD(UsbPacket request, UsbPacket reply);

        public event ReceivePacketD ReceivePacket;

        /// <summary>
        /// Raised when ClearQueue drops the queued packets.
        /// </summary>
        public event Action QueueCleared;

        /// <summary>
        /// When set, only a reply of the request's own type answers it.
        /// </summary>
        public bool TestPacket { get; set; } = true;

        public bool IsConnected { get { return port.SpecifiedDevice != null; } }

        /// <summary>
        /// Number of queued packets of one type.
        /// </summary>
        public int CountQueue(UsbPacket.EnTypePacket typePacket)
        {
            lock (queue) return queue.Count(x => x.TypePacket == typePacket);
        }

        private readonly UsbHidPort port = new UsbHidPort();
        private readonly List<UsbPacket> queue = new List<UsbPacket>();
        private readonly AutoResetEvent signal = new AutoResetEvent(false);
        private UsbPacket reply;
        private bool isSend = true;
        private int sleepResend = 1000;

        public UsbManager()
        {
            port.VendorId = VendorId;
            port.ProductId = ProductId;
            port.OnDataRecieved += Port_OnDataRecieved;
            port.CheckDevicePresent();
            new Thread(SendLoop) { IsBackground = true, Name = "UsbManager" }.Start();
        }

        public void AddPacket(UsbPacket.EnTypePacket typePacket, byte[] data, bool isFirst)
        {
            AddPacket(new UsbPacket(typePacket, data), isFirst);
        }

        public void AddPacket(UsbPacket packet, bool isFirst = false)
        {
            lock (queue)
            {
                if (isFirst)
                    queue.Insert(0, packet);
                else
                    queue.Add(packet);
            }
            signal.Set();
        }

        public void ClearQueue()
        {
            lock (queue) queue.Clear();
            QueueCleared?.Invoke();
        }

        public void SendStop()
        {
            isSend = false;
        }

        public void SendStart()
        {
            isSend = true;
            signal.Set();
        }

        public void SetSleepResend(int ms)
        {
            sleepResend = ms;
        }

        private void Port_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            reply = UsbPacket.FromReport(args.data);
            signal.Set();
        }

        private void SendLoop()
        {
            while (true)
            {
                UsbPacket packet = null;
                lock (queue)
                    if (isSend && queue.Count > 0 && IsConnected)
                        packet = queue[0];
                if (packet == null)
                {
                    signal.WaitOne(100);
                    continue;
                }
                reply = null;
                port.SpecifiedDevice.SendData(packet.ToReport());
                DateTime until = DateTime.Now.AddMilliseconds(sleepResend);
                while (DateTime.Now < until && !(reply != null && (!TestPacket || reply.TypePacket == packet.TypePacket)))
                    signal.WaitOne(until - DateTime.Now);
                UsbPacket answer = reply;
                if (answer == null || (TestPacket && answer.TypePacket != packet.TypePacket))
                    continue;
                lock (queue)
                    queue.Remove(packet);
                ReceivePacket?.Invoke(packet, answer);
            }
        }
    }
}
