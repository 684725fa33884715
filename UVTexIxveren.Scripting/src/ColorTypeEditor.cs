/*
 * Lets a property grid edit a Color with the standard color dialog while keeping its alpha. The
 * dialog only yields red, green and blue, so the original A is put back on the chosen color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace UVTexIxveren.Scripting
{
	/// <summary>
	/// ColorEditorから派生した、色のAlpha成分を保持したままColor構造体を編集できるエディタ
	/// </summary>
	public class ColorTypeEditor : ColorEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if ((context != null) && (context.Instance != null))
			{
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle(context);
		}

		public override object EditValue(
				ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (value is System.Drawing.Color)
			{
				Color myValue = (Color)value;
				// Example: a value with A=128, after (255,0,0) is chosen in the dialog, becomes
				// ARGB (128,255,0,0).
				int alpha = myValue.A;
				using (ColorDialog colorDialog = new ColorDialog())
				{
					colorDialog.Color = myValue;
					if (colorDialog.ShowDialog() == DialogResult.Cancel)
					{
						// Cancel hands back the original object unchanged.
						return value;
					}
					return Color.FromArgb(alpha,
												colorDialog.Color.R,
												colorDialog.Color.G,
												colorDialog.Color.B);
				}
			}
			return base.EditValue(context, provider, value);
		}
	}
}
