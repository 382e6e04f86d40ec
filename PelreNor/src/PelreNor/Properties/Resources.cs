/*
 * The images the screens name. Each one is a blank, transparent 32 x 32 placeholder, made afresh
 * on every read as a generated resource getter would.
 */
using System.Drawing;

namespace PelreNor.Properties
{
    /// <summary>
    /// Seventeen image properties all delegate to one private helper, so the size or source of
    /// every image changes in Blank alone; the designer files read them by name, such as edit, Ok
    /// and Delete for the device row buttons.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Property names must stay as the designer code spells them, odd casing included, or those
        /// references stop compiling.
        /// </summary>
        internal static Bitmap Add { get { return Blank(); } }

        internal static Bitmap Add_block { get { return Blank(); } }

        internal static Bitmap Cancel { get { return Blank(); } }

        internal static Bitmap cancel_32 { get { return Blank(); } }

        internal static Bitmap Ok { get { return Blank(); } }

        internal static Bitmap cbNo { get { return Blank(); } }

        internal static Bitmap cbYes { get { return Blank(); } }

        internal static Bitmap collapse { get { return Blank(); } }

        internal static Bitmap expande { get { return Blank(); } }

        internal static Bitmap Delete { get { return Blank(); } }

        internal static Bitmap Delete_block { get { return Blank(); } }

        internal static Bitmap edit { get { return Blank(); } }

        internal static Bitmap edit_block { get { return Blank(); } }

        internal static Bitmap fire { get { return Blank(); } }

        internal static Bitmap secure { get { return Blank(); } }

        internal static Bitmap pog { get { return Blank(); } }

        internal static Bitmap refresh32_32 { get { return Blank(); } }

        /// <summary>
        /// Each call returns a new Bitmap, so two reads never share an object, and whoever takes
        /// one owns its disposal.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(32, 32);
        }
    }
}
