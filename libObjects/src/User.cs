/*
 * Holds one notification user's phone, password, channel, dialing and event settings as plain
 * properties, and the constructor fills in the defaults.
 */
using System;

namespace libObjects
{
    public class User
    {
        public String _NumberPhone { get; set; }
        public String _Password { get; set; }
        public int _NumberUser { get; set; }
        public int _Canal { get; set; }
        public int _TimeDialing { get; set; }
        public byte[] _Event { get; set; }
        public byte[] _IdLine { get; set; }
        public int _SettingSMS { get; set; }
        public int _IdKey { get; set; }
        public int _NotSendTM { get; set; }
        public int _FailtGSM { get; set; }
        public int _idNumm { get; set; }


        public User(int numberUser)
        {
            this._NumberUser = numberUser;
            this._NumberPhone = "";
            this._TimeDialing = 1;
            this._Password = "";
            this._Canal = 0;
            // The line identifier defaults to five bytes with only the first set to 7.
            this._IdLine = new byte[5];
            this._IdLine[0] = 7;
            this._IdLine[1] = 0;
            this._IdLine[2] = 0;
            this._IdLine[3] = 0;
            this._IdLine[4] = 0;
            // The event block defaults to seven bytes with the first three preset and the
            // remaining four zero.
            this._Event = new byte[7];
            this._Event[0] = 0x35;
            this._Event[1] = 0x3D;
            this._Event[2] = 0x0C;
            this._Event[3] = 00;
            this._Event[4] = 00;
            this._Event[5] = 00;
            this._Event[6] = 00;
        }
    }
}
