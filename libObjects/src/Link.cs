/*
 * One link rule of the panel's communicators: the interface it goes through, the monitoring
 * station's address and port, and the test interval.
 */
namespace libObjects
{
    public class Link
    {
        public enum LinkType { PPK, PCPC, PA, PPU, PCPU, AP, Modem, Local }

        public LinkType Interfice { get; set; }

        public Pcn Pcn { get; set; } = new Pcn();

        public int IntervalTime { get; set; }
    }

    /// <summary>
    /// Address of a monitoring station.
    /// </summary>
    public class Pcn
    {
        public string Address { get; set; } = "";

        public int Port { get; set; }
    }
}
