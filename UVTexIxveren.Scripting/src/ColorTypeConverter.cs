using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace UVTexIxveren.Scripting
{
	/// <summary>
	/// ColorConverterから派生した、色を8桁の16進数ARGB(例: FF8000C0)で表示・入力できるコンバータ
	/// </summary>
	public class ColorTypeConverter : ColorConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Eight hex digits are read as ARGB, the form the main window uses; anything else
			// goes to ColorConverter (names, "R, G, B", "A, R, G, B").
			string text = value as string;
			int argb;
			if (text != null && text.Trim().Length == 8
				&& int.TryParse(text.Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out argb))
			{
				return Color.FromArgb(argb);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is Color)
			{
				return ((Color)value).ToArgb().ToString("X8", CultureInfo.InvariantCulture);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
