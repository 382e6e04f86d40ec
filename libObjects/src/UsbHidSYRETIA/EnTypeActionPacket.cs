/*
 * Marks a packet as carrying an identification or a data payload.
 */
namespace UsbHidSYRETIA
{
	public enum EnTypeActionPacket
	{
		Ident = 0x00,
		Data = 0x01,
	}
}
