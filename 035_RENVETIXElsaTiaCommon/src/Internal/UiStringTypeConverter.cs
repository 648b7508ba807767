/*
 * Lets TypeDescriptor-based code turn strings into UiString and back. A null value becomes
 * UiString.Null, and a string goes through UiString's conversion from string. Any other type is
 * left to the base TypeConverter, which throws NotSupportedException.
 */
using System.ComponentModel;
using System.Globalization;
using System;

namespace RENVETIX.ElsaTia.Common.Internal {
    internal sealed class UiStringTypeConverter : TypeConverter {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if(value == null) {
                return UiString.Null;
            }
            var v = value as string;
            if(v != null) {
                return (UiString)v;
            }
            return base.ConvertFrom(context, culture, value);
        }


        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            // Declares string as a source to match ConvertFrom; null is handled there without
            // being declared.
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            // Only a UiString converted to string yields its Value; every other pair goes to the
            // base.
            if(destinationType == typeof(string) && value is UiString) {
                return ((UiString)value).Value;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }
    }
}
