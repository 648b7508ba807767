/*
 * Converts an entity to a heading for its comment editor. The mappings passed as the converter
 * parameter are scanned in order, and the first one whose type fits wins. Example: with
 * [Document→A, null→B], a Document gives A and any other value, or null, gives B. A mapping with a
 * null type therefore matches everything and hides any mapping placed after it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.I18N;
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
    class EditEntityCommentHeadingConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Type type = value?.GetType();

            var mappings = parameter as TypeHeadingMapping[];

            // A parameter that is not a TypeHeadingMapping array gives no heading.
            if (mappings == null) return null;

            foreach (var m in mappings) 
            {
                if (m != null) {
                    // There is a 'default entry' with a null type
                    if (m.Type == null) return m.Heading;

                    // IsAssignableFrom also matches subclasses and implementations of the mapped
                    // type.
                    if (type != null && m.Type.IsAssignableFrom(type)) return m.Heading;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
			throw new NotSupportedException();
        }

        #endregion
    }
    
    class TypeHeadingMapping
    {
        public Type Type { get; set; }
        public UiString Heading { get; set; }
    }
}
