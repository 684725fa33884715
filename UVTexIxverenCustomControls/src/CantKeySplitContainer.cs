using System.Windows.Forms;

namespace UVTexIxveren
{
    /// <summary>
    /// A SplitContainer whose splitter is not moved by the keyboard; arrow keys stay with the
    /// dialog's own handling.
    /// </summary>
    public class CantKeySplitContainer : SplitContainer
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
        }
    }
}
