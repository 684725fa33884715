/*
 * Type converters that hand conversion over to the converter for the current runtime type of the
 * property being edited. GetInnerTypeConverter reads that property's value through the descriptor
 * context and asks TypeDescriptor for the converter of the value's type. Each conversion override
 * forwards to that converter, or falls back to the base class when there is no context or the
 * value is null. InnerObjectConverter falls back to TypeConverter and
 * ExpandableInnerObjectConverter to ExpandableObjectConverter, so the second also lets the value
 * expand into sub-properties.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;

namespace UVTexIxveren.Scripting
{
    public class InnerObjectConverter : TypeConverter
    {
        /// <summary>
        /// innerType is set to the runtime type of the edited property's value, or to null when there
        /// is no context, instance, property or value; the returned converter is null in that case.
        /// </summary>
        public static TypeConverter GetInnerTypeConverter(ref Type innerType, ITypeDescriptorContext context)
        {
            // Any missing piece of the context yields null, so the context-free TypeConverter
            // calls, which pass a null context, fall back to the base class.
            if (context == null || context.Instance == null || context.PropertyDescriptor == null)
                innerType = null;
            else
                innerType = context.PropertyDescriptor.GetValue(context.Instance)?.GetType();

            if (innerType != null)
            {
                // This is the converter of the property value, not of the instance that owns the
                // property.
                return TypeDescriptor.GetConverter(innerType);
            }

            return null;
        }

        /// <summary>
        /// The same context is forwarded, so the inner converter sees the outer instance and
        /// property descriptor rather than one describing the value itself.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            Type t = null;
            // The value is read again on each call, so the converter used follows the property if
            // its value is replaced by an object of another type.
            var converter = GetInnerTypeConverter(ref t, context);
            if (converter != null)
                return converter.CanConvertFrom(context, sourceType);
            else
                return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            Type t = null;
            var converter = GetInnerTypeConverter(ref t, context);
            if (converter != null)
                return converter.CanConvertTo(context, destinationType);
            else
                return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            Type t = null;
            var converter = GetInnerTypeConverter(ref t, context);
            if (converter != null)
                return converter.ConvertFrom(context, culture, value);
            else
                return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Type t = null;
            var converter = GetInnerTypeConverter(ref t, context);
            if (converter != null)
                return converter.ConvertTo(context, culture, value, destinationType);
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }
    }


    /// <summary>
    /// Only the four conversion methods are overridden, so the listing of sub-properties is
    /// inherited unchanged from ExpandableObjectConverter.
    /// </summary>
    public class ExpandableInnerObjectConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            Type t = null;
            // Uses the same helper as InnerObjectConverter; only the fallback base class differs.
            var converter = InnerObjectConverter.GetInnerTypeConverter(ref t, context);
            if (converter != null)
                return converter.CanConvertFrom(context, sourceType);
            else
                return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            Type t = null;
            var converter = InnerObjectConverter.GetInnerTypeConverter(ref t, context);
            if (converter != null)
                return converter.CanConvertTo(context, destinationType);
            else
                return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            Type t = null;
            var converter = InnerObjectConverter.GetInnerTypeConverter(ref t, context);
            if (converter != null)
                return converter.ConvertFrom(context, culture, value);
            else
                return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Type t = null;
            var converter = InnerObjectConverter.GetInnerTypeConverter(ref t, context);
            if (converter != null)
                return converter.ConvertTo(context, culture, value, destinationType);
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }

    }

}
