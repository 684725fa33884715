/*
 * A Panel that double-buffers and paints entirely itself inside WM_PAINT, which reduces flicker.
 */
using System.Windows.Forms;

namespace DotNetEx.CustomControls
{
    public class PaintPanel : Panel
    {
        public PaintPanel()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
