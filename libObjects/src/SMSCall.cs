/*
 * Holds one SMS/call channel: seven flags and a phone number, stored as one flag byte, the ASCII
 * phone and a zero terminator. SetDefault restores the emergency or text defaults, FillObject
 * decodes a stored block and GetBytes encodes one.
 */
using LibrarySYRETIA.Classes;
using System;
using System.Text;

namespace libObjects
{
    public class SMSCall
    {
        public bool IsUse { get; set; }
        public bool EmergencyChannel { get; set; }
        public bool TextView { get; set; }
        public bool Fire { get; set; }
        public bool Fault { get; set; }
        public bool Post { get; set; }
        public bool Other { get; set; }
        public bool Call { get; set; }
        public string Phone { get; set; } = "";

        public void SetDefault(bool emergency)
        {
            this.IsUse = false;
            if (emergency == true)
            {
                this.EmergencyChannel = true;
                this.TextView = false;
                this.Fire = true;
            }
            else
            {
                this.EmergencyChannel = false;
                this.TextView = true;
                this.Fire = false;
            }
            this.Fault = false;
            this.Post = false;
            this.Other = false;
            this.Call = false;
            this.Phone = "";
        }

        /// <summary>
        /// A block starting 1, 0 only marks the channel unused and leaves the other properties as
        /// they were. Otherwise the channel is marked used and bits 0–6 of the first byte give
        /// EmergencyChannel, TextView, Fire, Fault, Post, Other and Call. data needs at least two bytes.
        /// </summary>
        public void FillObject(byte[] data)
        {
            if (data[0] == 1 && data[1] == 0)
            {
                this.IsUse = false;
            }
            else
            {
                this.IsUse = true;
                this.EmergencyChannel = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 0, 1));
                this.TextView = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 1, 1));
                this.Fire = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 2, 1));
                this.Fault = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 3, 1));
                this.Post = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 4, 1));
                this.Other = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 5, 1));
                this.Call = Convert.ToBoolean(BitOperation.GetValueFromByte(data[0], 6, 1));

                // The phone is taken from bytes 1 to Length-2, which drops the final terminator
                // byte: a flag byte followed by '1', '2', 0 gives Phone "12".
                byte[] Buf = new byte[data.Length - 2];
                Array.Copy(data, 1, Buf, 0, Buf.Length);

                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                this.Phone = enc.GetString(Buf);
            }
        }

        /// <summary>
        /// Flags go to bits 0–6 of the first byte in property order, followed by the ASCII phone
        /// and a zero byte, so a phone of "12" gives a four-byte block. An unused channel yields a
        /// single zero byte.
        /// </summary>
        public byte[] GetBytes()
        {
            if (this.IsUse)
            {
                byte[] buff = new byte[1 + this.Phone.Length + 1];

                buff[0] = BitOperation.SetValueToByte(buff[0], this.EmergencyChannel ? 1 : 0, 0);
                buff[0] = BitOperation.SetValueToByte(buff[0], this.TextView ? 1 : 0, 1);
                buff[0] = BitOperation.SetValueToByte(buff[0], this.Fire ? 1 : 0, 2);
                buff[0] = BitOperation.SetValueToByte(buff[0], this.Fault ? 1 : 0, 3);
                buff[0] = BitOperation.SetValueToByte(buff[0], this.Post ? 1 : 0, 4);
                buff[0] = BitOperation.SetValueToByte(buff[0], this.Other ? 1 : 0, 5);
                buff[0] = BitOperation.SetValueToByte(buff[0], this.Call ? 1 : 0, 6);

                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                var phoneBytes = enc.GetBytes(this.Phone);

                Array.Copy(phoneBytes, 0, buff, 1, phoneBytes.Length);
                buff[buff.Length - 1] = 0;

                return buff;
            }
            else
            {
                return new byte[1];
            }
        }
    }
}
