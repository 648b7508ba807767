/*
 * Builds a small coloured user icon bitmap for a multi-binding of a User and a ProjectUiSession.
 * The user's colour comes from the palette given as the binding parameter, looked up in the
 * session's user colour map. GenerateImage renders each distinct colour once, and later requests
 * are served from a per-converter cache.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ColorModel;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
  internal class ColorToUserIconConverter : IMultiValueConverter
  {
    private static readonly Color MissingUserColor = System.Windows.Media.Colors.LightGray;

    /// <summary>
    /// Keyed by colour and filled on first use, with nothing here ever removing entries, so users
    /// with the same colour share one bitmap.
    /// </summary>
    private readonly Dictionary<Color, ImageSource> ColorImageMap = new ();

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      // Anything other than exactly two values yields null, not UnsetValue.
      if (values == null || values.Length != 2)
      {
        return default;
      }

      var user = values[0] as User;
      var projectUiSession = values[1] as ProjectUiSession;

      // If either value is missing, the light grey placeholder icon is returned.
      if (user is null || projectUiSession is null)
      {
        return ColorImageMap
          .GetOrAddValue(MissingUserColor, GenerateImage);
      }

      var options = 
        parameter is AtlasColorPalette paletteParameter ? paletteParameter : AtlasColorPalette.Normal;

      var userColorPalette = AtlasColorPalette.GetUserColorMap(projectUiSession);
      var userColor = options.GetColor(userColorPalette, user);
      return ColorImageMap
        .GetOrAddValue(userColor, GenerateImage);
    }

    public static ImageSource GenerateImage(Color color)
    {
      var userIcon = new UserIconControl();
      userIcon.UpdateDefaultStyle();
      int width = (int)userIcon.Width;
      int height = (int)userIcon.Height;

      userIcon.Background = new SolidColorBrush(color);

      // Measure and Arrange lay out the off-screen control at its styled size, since a control
      // that was never laid out renders empty. At 96 DPI, one pixel equals one device-independent
      // unit.
      userIcon.Measure(new Size(width, height));
      userIcon.Arrange(new Rect(0, 0, width, height));

      var renderTarget = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
      renderTarget.Render(userIcon);
      renderTarget.Freeze();

      return renderTarget;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotImplementedException();
  }
}
