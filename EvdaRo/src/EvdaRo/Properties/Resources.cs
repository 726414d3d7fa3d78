namespace EvdaRo.Properties
{
    /// <summary>
    /// Images of the drawing manager's menus and buttons. The art is missing: each one is a blank
    /// 16x16 placeholder.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each call makes a new bitmap, so no image is shared; disposing one leaves every other
        /// control's image intact.
        /// </summary>
        private static System.Drawing.Bitmap Blank()
        {
            return new System.Drawing.Bitmap(16, 16);
        }

        /// <summary>
        /// Reading a property twice gives two separate bitmaps; keep the result when one image must
        /// be reused.
        /// </summary>
        internal static System.Drawing.Bitmap Open { get { return Blank(); } }
        internal static System.Drawing.Bitmap save { get { return Blank(); } }
        internal static System.Drawing.Bitmap back { get { return Blank(); } }
        internal static System.Drawing.Bitmap print { get { return Blank(); } }
        internal static System.Drawing.Bitmap multiple { get { return Blank(); } }
        internal static System.Drawing.Bitmap colors { get { return Blank(); } }
        internal static System.Drawing.Bitmap clearcolor { get { return Blank(); } }
        internal static System.Drawing.Bitmap Columns { get { return Blank(); } }
        internal static System.Drawing.Bitmap filter_add { get { return Blank(); } }
        internal static System.Drawing.Bitmap filter_delete { get { return Blank(); } }
        internal static System.Drawing.Bitmap reload { get { return Blank(); } }
        internal static System.Drawing.Bitmap selectall_wa { get { return Blank(); } }
        internal static System.Drawing.Bitmap nodeselectall { get { return Blank(); } }
        internal static System.Drawing.Bitmap nodeselect { get { return Blank(); } }
    }
}
