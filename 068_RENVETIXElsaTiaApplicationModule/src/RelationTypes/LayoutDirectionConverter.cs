/*
 * Turns a relation type's layout direction into its localized display term for a one-way binding.
 */
using System;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
  #region class LayoutDirectionConverter

  public class LayoutDirectionConverter : IValueConverter
  {
    #region implemented abstract members of IValueConverter

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // This default term stays for null, for values that are not a RelationTypeLayoutDirection,
      // and for any direction without its own case, Horizontal included.
      UiString direction = I18N.I18N.UiStrings.LayoutDirectionConverter__Convert__directionTerm.UiString();

      if (value != null)
      {
        // A boxed value is matched by type first, so values of other types never reach the switch.
        if (value is RelationTypeLayoutDirection)
        {
          switch ((RelationTypeLayoutDirection)value)
          {
            case RelationTypeLayoutDirection.HorizontalRightLeft:
              direction = I18N.I18N.UiStrings.LayoutDirectionConverter__Convert__directionTerm2.UiString();
              break;

            case RelationTypeLayoutDirection.Vertical:
              direction = I18N.I18N.UiStrings.LayoutDirectionConverter__Convert__directionTerm3.UiString();
              break;

            case RelationTypeLayoutDirection.VerticalBottomTop:
              direction = I18N.I18N.UiStrings.LayoutDirectionConverter__Convert__directionTerm4.UiString();
              break;
          }
        }
      }

      return direction;
    }

    /// <summary>
    /// Converting back throws, so the binding must not write back.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new System.NotImplementedException();
    }

    #endregion
  }

  #endregion
}
