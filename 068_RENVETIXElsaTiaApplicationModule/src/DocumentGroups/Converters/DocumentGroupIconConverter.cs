/*
 * Picks the 16-pixel icon for a document group from two bound flags, for use as a multi-binding
 * converter. The first value says whether selection mode is on and the second whether the group
 * carries a comment. Convert turns the values into an icon name and hands it to IconLoader.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;


namespace RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups.Converters
{
  #region class DocumentGroupIconConverter

  public class DocumentGroupIconConverter : IMultiValueConverter
  {
    #region implemented abstract members of IMultiValueConverter

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      string imageName = GetImageName(values);
      return IconLoader.GetImageSource(RENVETIX.ElsaTia.UI.Resources.Size.Size16, imageName, null);
    }

    /// <summary>
    /// A null array, fewer than two entries or a non-bool in either slot gives the plain document
    /// group icon, so a binding that has not yet delivered its values still shows an image; entries
    /// past the second are ignored.
    /// </summary>
    string GetImageName(object[] values)
    {
      if (values == null)
      {
        return "UI/Entities/DocumentGroup".NlsNeutral();
      }

      if (values.Length < 2)
      {
        return "UI/Entities/DocumentGroup".NlsNeutral();
      }

      // determine selection mode
      if (!(values[0] is System.Boolean))
      {
        return "UI/Entities/DocumentGroup".NlsNeutral();
      }

      if (!(values[1] is System.Boolean))
      {
        return "UI/Entities/DocumentGroup".NlsNeutral();
      }

      bool selectionMode = (bool)values[0];
      bool containsComment = (bool)values[1];

      return GetImageName(selectionMode, containsComment);
    }

    /// <summary>
    /// The icon of a document group: the smart group icons in selection mode, each with a
    /// commented variant.
    /// </summary>
    public static string GetImageName(bool selectionMode, bool containsComment)
    {
      // Example: (true, false) gives SmartDocumentGroup and (false, true) gives
      // DocumentGroup_Commented.
      if (selectionMode)
      {
        return containsComment ? "UI/Entities/SmartDocumentGroup_Commented".NlsNeutral() : "UI/Entities/SmartDocumentGroup".NlsNeutral();
      }

      return containsComment ? "UI/Entities/DocumentGroup_Commented".NlsNeutral() : "UI/Entities/DocumentGroup".NlsNeutral();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      // Converting back throws, so only one-way bindings work.
      throw new System.NotImplementedException();
    }

    #endregion
  }

  #endregion
}
