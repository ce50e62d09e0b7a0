/*
 * Supplies every image the program asks for by name, each drawn on demand by Blank at 16 or 32
 * pixels square. No image data is loaded from a file or stream. Each property getter builds a
 * fresh bitmap on every read, so two reads of the same property return two distinct Bitmap objects
 * that the caller then holds.
 */
namespace XLib.Properties
{
    using System.Drawing;

    /// <summary>
    /// The program's images. The art is not part of the project, so each image is a blank
    /// placeholder of its size: an empty frame.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// A blank framed placeholder image of the size.
        /// </summary>
        static Bitmap Blank(int size)
        {
            // Size is used for both width and height, and the properties below pass only 16 or 32.
            Bitmap b = new Bitmap(size, size);
            // The Graphics object is disposed by the using block before the bitmap is returned, so
            // no drawing surface stays open on the image a caller receives.
            using (Graphics g = Graphics.FromImage(b))
            {
                // DrawRectangle covers width plus one pixels. A size of 16 gives a frame from
                // pixel 1 to pixel 14 on each axis, leaving pixels 0 and 15 untouched, and a size
                // of 32 gives a frame from 1 to 30.
                g.DrawRectangle(Pens.Gray, 1, 1, size - 3, size - 3);
            }
            return b;
        }

        /// <summary>
        /// Each getter calls Blank anew rather than caching a bitmap, so disposing one returned
        /// image does not affect later reads of the same property.
        /// </summary>
        internal static Bitmap Info { get { return Blank(16); } }

        internal static Bitmap Key { get { return Blank(16); } }

        /// <summary>
        /// XLIB32, horz32 and vert32 are the only 32-pixel images; every other property returns a
        /// 16-pixel one.
        /// </summary>
        internal static Bitmap XLIB32 { get { return Blank(32); } }

        internal static Bitmap audio_x_generic1 { get { return Blank(16); } }

        internal static Bitmap document_new { get { return Blank(16); } }

        internal static Bitmap document_new1 { get { return Blank(16); } }

        internal static Bitmap document_open { get { return Blank(16); } }

        internal static Bitmap document_open1 { get { return Blank(16); } }

        internal static Bitmap document_print { get { return Blank(16); } }

        internal static Bitmap document_print1 { get { return Blank(16); } }

        internal static Bitmap document_save { get { return Blank(16); } }

        internal static Bitmap document_save1 { get { return Blank(16); } }

        internal static Bitmap document_save_as { get { return Blank(16); } }

        internal static Bitmap document_save_as1 { get { return Blank(16); } }

        internal static Bitmap edit_cut { get { return Blank(16); } }

        internal static Bitmap exit { get { return Blank(16); } }

        internal static Bitmap format_indent_less1 { get { return Blank(16); } }

        internal static Bitmap format_indent_more1 { get { return Blank(16); } }

        internal static Bitmap formatindentless { get { return Blank(16); } }

        internal static Bitmap formatindentmore { get { return Blank(16); } }

        internal static Bitmap help_browser1 { get { return Blank(16); } }

        internal static Bitmap horz16 { get { return Blank(16); } }

        internal static Bitmap horz32 { get { return Blank(32); } }

        internal static Bitmap media_playback_pause1 { get { return Blank(16); } }

        internal static Bitmap media_playback_start1 { get { return Blank(16); } }

        internal static Bitmap media_playback_stop1 { get { return Blank(16); } }

        internal static Bitmap mediaplaybackstart { get { return Blank(16); } }

        internal static Bitmap mediaplaybackstop { get { return Blank(16); } }

        internal static Bitmap preferences_system { get { return Blank(16); } }

        internal static Bitmap preferences_system1 { get { return Blank(16); } }

        internal static Bitmap table_go { get { return Blank(16); } }

        internal static Bitmap table_save { get { return Blank(16); } }

        internal static Bitmap vert16 { get { return Blank(16); } }

        internal static Bitmap vert32 { get { return Blank(32); } }
    }
}
