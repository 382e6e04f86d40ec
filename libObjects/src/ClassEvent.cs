/*
 * Relays notifications to the user interface: each public method raises its matching event with a
 * part string naming the section concerned, and does nothing when no handler is attached. Handlers
 * run synchronously on the caller's thread before the method returns. Only WriteVisible does more
 * than raise its event, recording the written section in WritePart first.
 */
namespace libObjects
{
    public class ClassEvent
    {
        public delegate void FindDeviceD(string part, byte[] indentificator, int type);

        public delegate void FindNoDeviceD(string part, string indentificator);

        public delegate void WriteVisibleD(string part);

        public delegate void BlockFormD(string part);

        public delegate void UnBlockFormD(string part);

        public delegate void AddKeyD(string part, Key key);

        public delegate void AddDeviceD(string part, RDevice device);

        public delegate void CheckPartProgramD(string part);

        public event WriteVisibleD WriteVisibleEvent;

        /// <summary>
        /// Parts of the configuration changed since the last write.
        /// </summary>
        public class ClassWritePart
        {
            public bool General, Device, Key, Modem;
        }

        public ClassWritePart WritePart { get; } = new ClassWritePart();

        /// <summary>
        /// The part string is matched exactly and case-sensitively; Zone sets WritePart.Device
        /// rather than a Zone flag, and any other string sets no flag and raises no event. The flag
        /// is set before the event, so handlers already see it.
        /// </summary>
        public void WriteVisible(string part)
        {
            switch (part)
            {
                case "General":
                    WritePart.General = true;
                    WriteVisibleEvent?.Invoke(part);
                    break;
                case "Zone":
                    WritePart.Device = true;
                    WriteVisibleEvent?.Invoke(part);
                    break;
                case "Key":
                    WritePart.Key = true;
                    WriteVisibleEvent?.Invoke(part);
                    break;
                case "Modem":
                    WritePart.Modem = true;
                    WriteVisibleEvent?.Invoke(part);
                    break;
            }
        }

        public event AddKeyD AddKeyEvent;

        public void AddKey(string part, Key key)
        {
            AddKeyEvent?.Invoke(part, key);
        }


        public event AddDeviceD AddDeviceEvent;

        public void AddDevice(string part, RDevice device)
        {
            AddDeviceEvent?.Invoke(part, device);
        }


        public event FindDeviceD FindDeviceEvent;

        public void FindDevice(string part, byte[] indentificator, int type)
        {
            FindDeviceEvent?.Invoke(part, indentificator, type);
        }


        public event FindNoDeviceD FindNoDeviceEvent;

        public void FindNoDevice(string part, string indentificator)
        {
            FindNoDeviceEvent?.Invoke(part, indentificator);
        }


        public event BlockFormD BlockFormEvent;

        /// <summary>
        /// The part defaults to an empty string, which handlers receive unchanged; UnBlockForm and
        /// CheckPartProgram use the same default.
        /// </summary>
        public void BlockForm(string part = "")
        {
            BlockFormEvent?.Invoke(part);
        }


        public event UnBlockFormD UnBlockFormEvent;

        public void UnBlockForm(string part = "")
        {
            UnBlockFormEvent?.Invoke(part);
        }


        public event CheckPartProgramD CheckPartProgramEvent;

        public void CheckPartProgram(string part = "")
        {
            CheckPartProgramEvent?.Invoke(part);
        }
    }
}
