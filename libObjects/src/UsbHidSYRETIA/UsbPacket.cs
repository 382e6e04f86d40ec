/*
 * One packet to or from the panel. On the wire a packet is a 64-byte HID report: report id 0, the
 * packet type, the payload length, then the payload. Configuration packets (ConfigGet, ConfigSet)
 * carry a 4-byte little-endian memory offset before their data; a ConfigGet request carries the
 * number of bytes wanted after the offset, and without it asks for lengthDataPacketRead bytes.
 * The other types carry a command for the panel as their whole payload.
 */
using System;
using libObjects;

namespace UsbHidSYRETIA
{
    public class UsbPacket
    {
        public enum EnTypePacket : byte
        {
            ConfigGet = 0x01,
            ConfigSet = 0x02,
            Pribor = 0x03,
            AdminPasspordVisibleDevice = 0x04,
        }

        public const int LengthReport = 64;

        public EnTypePacket TypePacket { get; set; }

        public byte[] Payload { get; set; }

        public UsbPacket(EnTypePacket typePacket, byte[] payload)
        {
            TypePacket = typePacket;
            Payload = payload;
        }

        /// <summary>
        /// A configuration packet at address: with data it writes them, without it asks for length
        /// bytes.
        /// </summary>
        public UsbPacket(EnTypePacket typePacket, int address, int length, byte[] data)
        {
            TypePacket = typePacket;
            byte[] tail = data ?? new byte[] { (byte)length };
            Payload = new byte[4 + tail.Length];
            Array.Copy(BitConverter.GetBytes(address), 0, Payload, 0, 4);
            Array.Copy(tail, 0, Payload, 4, tail.Length);
        }

        public int Address { get { return BitConverter.ToInt32(Payload, 0); } }

        /// <summary>
        /// The bytes after the offset of a configuration packet.
        /// </summary>
        public byte[] Data
        {
            get
            {
                byte[] data = new byte[Payload.Length - 4];
                Array.Copy(Payload, 4, data, 0, data.Length);
                return data;
            }
        }

        /// <summary>
        /// Bytes a ConfigGet request asks for.
        /// </summary>
        public int LengthRead { get { return Payload.Length > 4 ? Payload[4] : DataPacketProcedures.lengthDataPacketRead; } }

        public byte[] ToReport()
        {
            byte[] report = new byte[LengthReport];
            report[1] = (byte)TypePacket;
            report[2] = (byte)Payload.Length;
            Array.Copy(Payload, 0, report, 3, Payload.Length);
            return report;
        }

        public static UsbPacket FromReport(byte[] report)
        {
            byte[] payload = new byte[Math.Min(report[2], report.Length - 3)];
            Array.Copy(report, 3, payload, 0, payload.Length);
            return new UsbPacket((EnTypePacket)report[1], payload);
        }
    }
}
