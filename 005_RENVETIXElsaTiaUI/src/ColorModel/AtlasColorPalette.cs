/*
 * Builds fixed palettes of eleven opaque colours from a list of named atlas colours, each
 * optionally passed through a lightening or desaturating function, and returns a colour or frozen
 * brush by integer index, wrapping past the end. Indices for arbitrary items come from a
 * dictionary that gives each new item the next number. The per-session user map is shared by every
 * palette variant, so a user keeps the same position in each of them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ColorModel
{
  public class AtlasColorPalette
  {
    public readonly IReadOnlyList<Color> Colors;
    public readonly IReadOnlyList<Brush> Brushes;

    /// <summary>
    /// The getter picks which RgbColorValue of an atlas colour is used (foreground by default) and
    /// the converter reshapes the result (identity by default); alpha is dropped, since FromRgb
    /// yields opaque colours.
    /// </summary>
    private AtlasColorPalette(Func<Color, Color> colorConverter = null, Func<AtlasColor, RgbColorValue> colorGetter = null)
    {
      colorGetter = colorGetter ?? (col => col.Foreground);

      var colors = AtlasColors.Select(atlasColor =>
      {
        RgbColorValue col = colorGetter(atlasColor);
        return Color.FromRgb(col.Red, col.Green, col.Blue);
      });

      colorConverter = colorConverter ?? (col => col);
      this.Colors = colors.Select(colorConverter).ToList().AsReadOnly();
      this.Brushes = this.Colors.Select(col =>
      {
        var brush = new SolidColorBrush(col);
        // Freezing makes each brush immutable, so the brushes of the static palettes can be shared
        // across threads.
        brush.Freeze();
        return brush;
      }).ToList().AsReadOnly();
    }

    public Color GetColor(int index)
    {
      // Wraps any index into range: with eleven colours, -13 becomes 13 % 11 = 2, the third entry.
      var normalizedIndex = MathExtensions.Abs(index) % this.Colors.Count;
      return this.Colors[normalizedIndex];
    }

    public Brush GetBrush(int index)
    {
      var normalizedIndex = MathExtensions.Abs(index) % this.Brushes.Count;
      return this.Brushes[normalizedIndex];
    }

    public Color GetColor<TItem>(IDictionary<TItem, int> map, TItem item)
    {
      return this.GetColor(this.GetIndex(map, item));
    }

    public Brush GetBrush<TItem>(IDictionary<TItem, int> map, TItem item)
    {
      return this.GetBrush(this.GetIndex(map, item));
    }

    private int GetIndex<TItem>(IDictionary<TItem, int> map, TItem item)
    {
      Contract.RequiresNotNull(map, "map");

      // The lock makes lookup and insertion one step for callers of this palette; the factory
      // supplies map.Count, so items get 0, 1, 2 and so on in order of first appearance.
      lock (this.SyncLock)
        return map.GetOrAddValue(item, na => map.Count);
    }

    /// <summary>Gets a dictionary for &lt;User, Index&gt; mapping. Index is pointing to Brush color array. Use 
    /// method <see cref="AtlasColorPalette"/>.GetBrush(dictionary, user) for getting a corresponding brush.</summary>
    /// <param name="session">current session</param>
    /// <returns>Dictionary &lt;User, Index&gt;</returns>
    public static IDictionary<User, int> GetUserColorMap(Session session)
    {
      Contract.RequiresNotNull(session, "session");

      // The map is kept in the session's custom properties under a private key object, so every
      // call for one session returns the same dictionary.
      return (Dictionary<User, int>)session.CustomProperties.GetOrAddValue(UserColorMapKey, na => new Dictionary<User, int>());
    }

    private readonly object SyncLock = new object();

    private static readonly object UserColorMapKey = new object();

    private static readonly AtlasColor[] AtlasColors = new AtlasColor[]
    {
      AtlasColor.LightBlue, AtlasColor.Brown, AtlasColor.Red, AtlasColor.Yellow,
      AtlasColor.Purple, AtlasColor.Orange, AtlasColor.DarkBlue, AtlasColor.DarkGreen,
      AtlasColor.Pink, AtlasColor.Turquoise, AtlasColor.LightGreen
    };

    public static readonly AtlasColorPalette Normal = new AtlasColorPalette();

    /// <summary>
    /// Lighter moves lightness part of the way towards white: with 0.25, lightness 0.4 becomes
    /// 0.55.
    /// </summary>
    public static readonly AtlasColorPalette SemiLight = new AtlasColorPalette(col => col.Lighter(0.25f));
    public static readonly AtlasColorPalette Light = new AtlasColorPalette(col => col.Lighter(0.5f));

    /// <summary>
    /// Saturation is scaled, so 0.75 turns 0.8 into 0.6; the combined palettes below lighten first,
    /// then desaturate.
    /// </summary>
    public static readonly AtlasColorPalette SemiDesaturated = new AtlasColorPalette(col => col.MultiplySaturation(0.75f));
    public static readonly AtlasColorPalette Desaturated = new AtlasColorPalette(col => col.MultiplySaturation(0.5f));

    public static readonly AtlasColorPalette SemiLightSemiDesaturated = new AtlasColorPalette(col => col.Lighter(0.25f).MultiplySaturation(0.75f));
    public static readonly AtlasColorPalette SemiLightDesaturated = new AtlasColorPalette(col => col.Lighter(0.25f).MultiplySaturation(0.50f));

    public static readonly AtlasColorPalette LightSemiDesaturated = new AtlasColorPalette(col => col.Lighter(0.50f).MultiplySaturation(0.75f));
    public static readonly AtlasColorPalette LightDesaturated = new AtlasColorPalette(col => col.Lighter(0.50f).MultiplySaturation(0.50f));
  }
}
