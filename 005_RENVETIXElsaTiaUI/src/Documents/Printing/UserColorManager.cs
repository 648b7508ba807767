/*
 * Assigns colors to users for printed icons. The session's users are mapped to palette entries
 * once at construction, and the semi-light palette resolves each user through that map.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.ColorModel;
using CoreUser = RENVETIX.ElsaTia.Model.CoreModel.User;

namespace RENVETIX.ElsaTia.UI.Documents.Printing
{
  public class UserColorManager
  {
    private static readonly System.Windows.Media.Color MissingUserColor = System.Windows.Media.Colors.LightGray;

    private AtlasColorPalette Palette { get; }

    private IDictionary<CoreUser, int> UserColorMap { get; }

    public UserColorManager(Session session)
    {
      Palette = AtlasColorPalette.SemiLight;
      UserColorMap = AtlasColorPalette.GetUserColorMap(session);
    }

    /// <summary>
    /// A null user gets light gray instead of going to the palette lookup.
    /// </summary>
    public System.Windows.Media.Color GetColor(CoreUser user)
    {
      if (user == null)
      {
        return MissingUserColor;
      }
      var result = Palette.GetColor(UserColorMap, user);
      return result;
    }

    private static System.Windows.Media.Color GetColor(System.Windows.Media.Color medColor)
    {
      return System.Windows.Media.Color.FromArgb(medColor.A, medColor.R, medColor.G, medColor.B);
    }
  }
}
