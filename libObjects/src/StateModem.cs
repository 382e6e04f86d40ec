/*
 * Splits one raw modem status packet into two per-modem records, then gives each record its own
 * half of a second, technical packet. Byte 0 of the status packet is skipped. Modem 1 gets bytes
 * 1–151 and modem 2 gets bytes 152–302. An empty status packet leaves the list empty and the
 * technical packet unread.
 */
namespace libObjects
{
    public class StateModem
    {
        public System.Collections.Generic.List<StateModemItems> StateModems { get; set; } = new System.Collections.Generic.List<StateModemItems>();

        public StateModem(byte[] data, byte[] dataTechno)
        {
            if (data.Length != 0)
            {
                StateModems = new System.Collections.Generic.List<StateModemItems>();

                {
                    byte[] dataone = new byte[151];
                    System.Array.Copy(data, 1, dataone, 0, dataone.Length);
                    StateModems.Add(new StateModemItems(dataone, 1));
                }
                {
                    byte[] datatwo = new byte[151];
                    System.Array.Copy(data, 152, datatwo, 0, datatwo.Length);
                    StateModems.Add(new StateModemItems(datatwo, 2));
                }

                ParseDataTechno(dataTechno);
            }
        }

        /// <summary>
        /// Needs the two records made by the constructor and at least 132 bytes. The first 66 bytes
        /// go to modem 1 and the next 66 to modem 2.
        /// </summary>
        public void ParseDataTechno(byte[] data)
        {
            byte[] dataone = new byte[66];
            System.Array.Copy(data, 0, dataone, 0, dataone.Length);
            StateModems[0].ParseDataTechnoDebug(dataone);
            byte[] datatwo = new byte[66];
            System.Array.Copy(data, dataone.Length, datatwo, 0, datatwo.Length);
            StateModems[1].ParseDataTechnoDebug(datatwo);
        }
    }

}
