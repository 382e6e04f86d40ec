/*
 * Which confirmations are still asked. Each flag starts true and is cleared when the user ticks
 * "don't ask again" in the confirmation dialog.
 */
namespace PelreNor.UserControls.DeviceF
{
    public static class MessagePermission
    {
        /// <summary>
        /// True while deleting a radio device asks for confirmation first.
        /// </summary>
        public static bool DeleteDevice = true;
    }
}
