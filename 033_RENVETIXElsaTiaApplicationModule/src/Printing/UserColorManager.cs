/*
 * Supplies drawing colors for users in printed output. A user's entry in the session's user color
 * map selects a color from the semi-light palette, and that WPF color is copied channel by channel
 * into a System.Drawing color; a null user gets light gray.
 */
using PWLatteColor = System.Windows.Media.Color;
using PWLateColors = System.Windows.Media.Colors;
using DWLatteColor = System.Windows.Media.Color;
using DWPaintingColor = System.Drawing.Color;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using DWColorPalette = RENVETIX.ElsaTia.UI.ColorModel.AtlasColorPalette;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing
{
  public class UserColorManager
  {
    public UserColorManager(Session session)
    {
      this.Palette = DWColorPalette.SemiLight;
      this.UserColorMap = DWColorPalette.GetUserColorMap(session);
    }

    private DWColorPalette Palette { get; }
    private IDictionary<User, int> UserColorMap { get; }

    public DWPaintingColor GetColor(User user)
    {
      if(user == null)
      {
        return MissingUserColor;
      }
      return GetColor(this.Palette.GetColor(this.UserColorMap, user));
    }
    private static DWPaintingColor GetColor(PWLatteColor medColor)
    {
      return DWPaintingColor.FromArgb(medColor.A, medColor.R, medColor.G, medColor.B);
    }
    /// <summary>
    /// Created once, so every null user maps to the same light gray value.
    /// </summary>
    private static readonly DWPaintingColor MissingUserColor = GetColor(PWLateColors.LightGray);
  }
}
