/*
 * Maps a relation type's layout direction to a 16-pixel arrow icon from the UI/Misc folder, for a
 * one-way binding.
 */
using System;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
  #region class LayoutDirectionIconConverter

  public class LayoutDirectionIconConverter : IValueConverter
  {
    #region implemented abstract members of IValueConverter

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Horizontal and any unlisted direction fall back to this left-to-right icon.
      string imgName = "ShortLeftRight".NlsNeutral();

      // Null and values of other types give no image at all, whereas unknown directions still get
      // the default icon.
      if (value == null)
      {
        return null;
      }

      if (value is RelationTypeLayoutDirection)
      {
       RelationTypeLayoutDirection ld = (RelationTypeLayoutDirection)value;

        switch (ld)
        {
          case RelationTypeLayoutDirection.HorizontalRightLeft:
            imgName = "ShortRightLeft".NlsNeutral();
            break;
          case RelationTypeLayoutDirection.Vertical:
            imgName = "ShortTopBottom".NlsNeutral();
            break;
          case RelationTypeLayoutDirection.VerticalBottomTop:
            imgName = "ShortBottomTop".NlsNeutral();
            break;
          case RelationTypeLayoutDirection.Horizontal:
            imgName = "ShortLeftRight".NlsNeutral();
            break;
          default:
            break;
        }


        // The folder is prefixed to the short name; for example, Vertical becomes
        // UI/Misc/ShortTopBottom.
        string iconFolder = "UI/Misc/".NlsNeutral();
        string iconPath = iconFolder + imgName;
        
        return IconLoader.GetImageSource(Size.Size16, iconPath, null);
      }
      return null;
    }

    /// <summary>
    /// Converting back throws.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new System.NotImplementedException();
    }

    #endregion
  }

  #endregion
}
