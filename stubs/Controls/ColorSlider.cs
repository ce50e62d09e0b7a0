// Stand-in for MB.Controls.ColorSlider (the owner-drawn "ColorSlider" track bar control).
// Built on System.Windows.Forms.TrackBar: Value, Minimum, Maximum, ValueChanged and Scroll are
// the TrackBar's own. The style properties the designer sets are only stored; nothing draws them.
using System.Drawing;
using System.Windows.Forms;

namespace MB.Controls
{
    public class ColorSlider : TrackBar
    {
        public ColorSlider()
        {
            // The designer sets BackColor to Transparent, which a plain TrackBar rejects.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Maximum may be a file length in ticks; drawing one tick mark per unit would be slow.
            TickStyle = TickStyle.None;
            AutoSize = false;
        }

        public Color BarInnerColor { get; set; }
        public Color BarOuterColor { get; set; }
        public Color BarPenColor { get; set; }
        public Color ElapsedInnerColor { get; set; }
        public Color ElapsedOuterColor { get; set; }
        public Size BorderRoundRectSize { get; set; }
        public Size ThumbRoundRectSize { get; set; }
        public int ThumbSize { get; set; }

        // The original declares these as uint; passed through to the TrackBar.
        public new uint LargeChange
        {
            get { return (uint)base.LargeChange; }
            set { base.LargeChange = (int)value; }
        }

        public new uint SmallChange
        {
            get { return (uint)base.SmallChange; }
            set { base.SmallChange = (int)value; }
        }
    }
}
