/*
 * Lets an item value of type object be written as plain text in markup. Parsing wraps a string in
 * an ObjectWrapper. When a page is compiled, the wrapper becomes an InstanceDescriptor that
 * rebuilds it through the constructor taking one object, with the value passed as its text. Every
 * other conversion unwraps the value first and leaves the work to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace Shield.Web.UI.Common
{
    /// <summary>
    /// Lets an item value of type object be declared as text in markup: the text is wrapped in an
    /// <see cref="ObjectWrapper"/>, which a compiled page recreates and the property setter converts.
    /// </summary>
    public class StringToObjectConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only strings are wrapped. Any other source type goes to the base class, which throws
            // NotSupportedException for types it cannot convert.
            if (value is string)
            {
                return new ObjectWrapper(value);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            ObjectWrapper wrapper = value as ObjectWrapper;
            if (wrapper != null)
            {
                if (destinationType == typeof(InstanceDescriptor))
                {
                    // The constructor is looked up by its single object parameter, and the value
                    // is passed as its ToString text. Generated page code therefore rebuilds the
                    // wrapper from a string literal.
                    return new InstanceDescriptor(
                        typeof(ObjectWrapper).GetConstructor(new Type[] { typeof(object) }),
                        new object[] { wrapper.Value.ToString() });
                }

                // Unwrapping here lets the base converter work on the held value itself, so
                // converting to string yields the declared text.
                value = wrapper.Value;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
