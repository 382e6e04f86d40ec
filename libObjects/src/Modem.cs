/*
 * Holds a modem's settings and its four SMS/call channels, and converts phone numbers between
 * digit strings and arrays of one byte per digit. The constructor fills ListSMSCall with one
 * emergency channel followed by three text channels. FillObject leaves the object unchanged and
 * GetBytes returns a zero-filled 2048-byte block, so the data is carried by the public properties
 * and the phone conversions.
 */
using System;
using System.Collections.Generic;
using LibrarySYRETIA.Classes;


namespace libObjects
{
    public class Modem : ObjBlock
    {
        public enum EnTypeSettingModem
        {
            SurgardLavina = 0,
            Surgard = 1,
            SurgardGorisont = 2,
            NoPulu = 3
        }

        /// <summary>
        /// Backing fields for _typeModem and _countSIM.
        /// </summary>
        private int typeModem;
        private int countSIM;

        public int _typeModem { get => typeModem; set => typeModem = value; }
        
        public int _identParol { get; set; }
        
        public int _identifKomm { get; set; }
        
        public bool _isRead { get; set; }
        
        public int _city { get; set; }
        
        public int _countSIM { get => countSIM; set => countSIM = value; }
        
        public int _GPRSSIM1 { get; set; }
        
        public int _GPRSSIM2 { get; set; }
        
        public int _numModem { get; set; }
        
        public List<SMSCall> ListSMSCall = new List<SMSCall>();


        /// <summary>
        /// The first entry matches what SMSCall.SetDefault(true) sets and the other three match
        /// SetDefault(false); IsUse stays false on all four.
        /// </summary>
        public Modem(int typeModem)
        {
            this.typeModem = typeModem;
            _isRead = false;

            this.ListSMSCall.Add(new SMSCall()
            {
                EmergencyChannel = true,
                TextView = false,
                Fire = true,
                Fault = false,
                Post = false,
                Other = false,
                Call = false
            });
            this.ListSMSCall.Add(new SMSCall()
            {
                EmergencyChannel = false,
                TextView = true,
                Fire = false,
                Fault = false,
                Post = false,
                Other = false,
                Call = false
            });
            this.ListSMSCall.Add(new SMSCall()
            {
                EmergencyChannel = false,
                TextView = true,
                Fire = false,
                Fault = false,
                Post = false,
                Other = false,
                Call = false
            });
            this.ListSMSCall.Add(new SMSCall()
            {
                EmergencyChannel = false,
                TextView = true,
                Fire = false,
                Fault = false,
                Post = false,
                Other = false,
                Call = false
            });
        }

        /// <summary>
        /// Writes each digit character as its numeric value into a fixed 10-byte buffer; for
        /// example, "123" gives 1, 2, 3 followed by seven zeros. A 'я' leaves its position zero,
        /// any other non-digit makes Byte.Parse throw, and strings longer than 10 characters run
        /// past the buffer.
        /// </summary>
        public virtual byte[] convertStringPhoneToArr(string str)
        {
            byte[] buf = new byte[10];

            if (str != "")
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] != 'я')
                    {
                        buf[i] = Byte.Parse(str[i].ToString());
                    }
                }
            }
            return buf;
        }
        /// <summary>
        /// Joins the decimal value of every byte, so zero padding is kept: 1, 2, 3, 0 gives "1230".
        /// An array starting with 0 or 255 is treated as holding no number and gives "".
        /// </summary>
        public virtual string convertArrPhoneToString(byte[] b)
        {
            string str = "";

            if (b.Length != 0)
            {
                if (b[0] != 0 && b[0] != 255)
                {
                    for(int i = 0; i < b.Length; i++)
                    {
                        str += b[i].ToString();
                    }
                }
            }
            return str;
        }
        public override void FillObject(byte[] b, Pribor pribor)
        {
        }

        public override byte[] GetBytes(byte[] b, Pribor pribor)
        {
            return new byte[0x0800];
        }

    }
}
