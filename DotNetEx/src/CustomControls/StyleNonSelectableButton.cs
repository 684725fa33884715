/*
 * A Button whose Selectable style is turned off when it is built, so focus moves past it.
 */
using System.Windows.Forms;

namespace DotNetEx.CustomControls
{
    public class StyleNonSelectableButton : Button
    {
        public StyleNonSelectableButton()
        {
            // フォーカスを当てられないボタンにする
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
