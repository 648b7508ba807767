using System;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
  #region class LineStyleNameConverter

  /// <summary>
  /// Turns a relation line style into its display name.
  /// </summary>
  public class LineStyleNameConverter : IValueConverter
  {
    #region implemented abstract members of IValueConverter

    /// <summary>
    /// Solid and dashed lines get their own names; null and any other value get the third.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value is RelationTypeDashStyle style)
      {
        switch (style)
        {
          case RelationTypeDashStyle.Solid:
            return global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.LineStyleNameConverter__Convert.UiString();

          case RelationTypeDashStyle.Dash:
            return global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.LineStyleNameConverter__Convert2.UiString();
        }
      }

      return global::RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings.LineStyleNameConverter__Convert3.UiString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new System.NotImplementedException();
    }

    #endregion
  }

  #endregion
}
