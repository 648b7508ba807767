/*
 * Turns a RelationTypeLayoutDirection value into a localized label for a WPF binding. Convert
 * picks one of four UI strings, and ConvertBack refuses to convert back.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.RelationTypes
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using I18N;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.CoreModel;

    public class LayoutDirectionConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The first term is the fallback. It is returned for null, for any value that is not a
            // RelationTypeLayoutDirection, and for enum members the switch does not list.
            UiString direction = UiStrings.LayoutDirectionConverter__Convert__directionTerm.UiString();

            if (value != null)

                if (value is RelationTypeLayoutDirection)
                    switch ((RelationTypeLayoutDirection)value)
                    {
                        // Each listed member maps to its own term: Arrow to term 2, BackwardArrow
                        // to term 3, TwoDirections to term 4.
                        case RelationTypeLayoutDirection.Arrow:
                            direction = UiStrings.LayoutDirectionConverter__Convert__directionTerm2.UiString();
                            break;
                        case RelationTypeLayoutDirection.BackwardArrow:
                            direction = UiStrings.LayoutDirectionConverter__Convert__directionTerm3.UiString();
                            break;
                        case RelationTypeLayoutDirection.TwoDirections:
                            direction = UiStrings.LayoutDirectionConverter__Convert__directionTerm4.UiString();
                            break;
                    }

            return direction;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A binding that tries to write a label back to the source gets this exception, so the
            // converter only suits display.
            throw new NotSupportedException();
        }

        #endregion
    }
}
